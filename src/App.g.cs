// What the XAML build step generates for App.xaml.
namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public partial class App : System.Windows.Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/DynamicMutipleRowHeaderSilverlighGrid;component/App.xaml", System.UriKind.Relative));
        }
    }
}
