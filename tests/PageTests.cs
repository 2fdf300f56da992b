/*
 * Runs the whole application through PluginHost and checks the text it prints: startup puts Page
 * with LayoutRoot as content, layout builds a two-row header, the DataGrid and a footer whose
 * columns follow the measured widths, and a startup error reaches the page as script.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DynamicMutipleRowHeaderSilverlighGrid;
using Xunit;

// Each test runs App as the test page does; they share the console, so they run one at a time.
public class PageTests
{
    /// <summary>
    /// Captures standard output for the whole run, startup through layout passes to exit; output
    /// stays redirected afterwards.
    /// </summary>
    static string Show(App app)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        PluginHost.Run(app);
        return output.ToString();
    }

    [Fact]
    public void StartShowsThePageInLayoutRoot()
    {
        var app = new App();

        string shown = Show(app);

        var page = Assert.IsType<Page>(app.RootVisual);
        Assert.Same(page.FindName("LayoutRoot"), page.Content);
        Assert.StartsWith("Grid rows: Auto Auto Auto Auto; columns: ", shown);
    }

    [Fact]
    public void FirstLayoutPassBuildsHeaderGridAndFooter()
    {
        var app = new App();
        string[] shown = Show(app).Split(Environment.NewLine);
        var root = (Grid)((Page)app.RootVisual).Content;
        var data = root.Children.OfType<DataGrid>().Single();

        Assert.Equal(4, root.RowDefinitions.Count);
        // Each root column takes the width measured for the matching DataGrid column, so header
        // and footer cells line up with the data.
        Assert.Equal(data.Columns.Select(c => c.ActualWidth), root.ColumnDefinitions.Select(c => c.Width.Value));
        Assert.Contains("TextBlock row 0 col 8 span 1x5: 其中", shown);
        Assert.Contains("TextBlock row 0 col 0 span 2x1: 序号", shown);
        Assert.Contains("Border row 0 col 17 span 2x1: border 1,1,1,0", shown);
        Assert.StartsWith("DataGrid row 2 col 0 span 1x18: headers None: 序号 | 井号", shown[1]);
        Assert.Equal(new[] { "编制人", "审核人", "校对人", "总第 1 页" }, Enumerable.Range(0, 4)
            .Select(col => shown.Single(l => l.StartsWith($"TextBlock row 3 col {col} span 1x1: ")).Split(": ")[1]));

        int count = root.Children.Count;
        // A further pass must change nothing: the LayoutUpdated handlers have to leave a built
        // tree alone rather than add cells again.
        Assert.False(PluginHost.Layout(app));
        Assert.Equal(count, root.Children.Count);
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePageThroughTheDispatcher()
    {
        var app = new App();
        var script = new StringWriter();
        Console.SetError(script);
        app.Startup += (s, e) => throw new InvalidOperationException("boom");
        // Handled is already true here, so an earlier handler set it; the empty error stream shows
        // the report waits on the dispatcher, which Run drains after the handlers return.
        app.UnhandledException += (s, e) =>
        {
            Assert.True(e.Handled);
            Assert.Equal("", script.ToString());
        };

        Show(app);

        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application boom", script.ToString());
    }
}
