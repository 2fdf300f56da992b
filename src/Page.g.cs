// What the XAML build step generates for Page.xaml.
namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public partial class Page : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/DynamicMutipleRowHeaderSilverlighGrid;component/Page.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
        }
    }
}
