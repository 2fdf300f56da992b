// Stand-in for the Silverlight test page: does the browser plug-in's part, creating the App that
// the manifest names and handing it to the host.
System.Windows.PluginHost.Run(new DynamicMutipleRowHeaderSilverlighGrid.App());
