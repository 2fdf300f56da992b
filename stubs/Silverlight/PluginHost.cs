// Stand-in for the Silverlight browser plug-in's host: it starts the application, lays out and
// shows its RootVisual as text on standard output, and routes its errors.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;

namespace System.Windows
{
    public static class PluginHost
    {
        const double CharWidth = 8;

        public static void Run(Application app)
        {
            app.Run(app.OnStartup);
            while (Layout(app)) { }
            Console.Write(Show(app.RootVisual));
            app.Run(app.OnExit);
        }

        /// <summary>
        /// One layout pass: every DataGrid column (all are auto width) is measured from its
        /// widest text, then every element raises LayoutUpdated. True when the handlers changed
        /// the tree.
        /// </summary>
        public static bool Layout(Application app)
        {
            string before = Show(app.RootVisual);
            List<UIElement> tree = Tree(app.RootVisual).ToList();
            foreach (DataGrid grid in tree.OfType<DataGrid>())
                foreach (DataGridTextColumn column in grid.Columns)
                    column.ActualWidth = CharWidth * grid.ItemsSource.Cast<object>().Select(item => Read(item, column.Binding))
                        .Append(column.Header.ToString()).Max(text => text.Length);
            foreach (FrameworkElement element in tree.OfType<FrameworkElement>())
                app.Run(element.OnLayoutUpdated);
            return Show(app.RootVisual) != before;
        }

        static IEnumerable<UIElement> Tree(UIElement element)
        {
            IEnumerable<UIElement> children = element is UserControl control ? new[] { control.Content }
                : element is Grid grid ? grid.Children : Enumerable.Empty<UIElement>();
            return new[] { element }.Concat(children.SelectMany(Tree));
        }

        /// <summary>
        /// What a binding shows for an item: a path that the item doesn't have reads as empty.
        /// </summary>
        static string Read(object item, Binding binding)
        {
            return item.GetType().GetProperty(binding.Path)?.GetValue(item)?.ToString() ?? "";
        }

        static string Show(UIElement root)
        {
            var text = new StringBuilder();
            foreach (UIElement element in Tree(root))
            {
                if (element is Grid grid)
                    text.AppendLine("Grid rows: " + string.Join(" ", grid.RowDefinitions.Select(r => r.Height))
                        + "; columns: " + string.Join(" ", grid.ColumnDefinitions.Select(c => c.Width)));
                else if (!(element is UserControl))
                    text.AppendLine($"{element.GetType().Name} row {element.Row} col {element.Column} span {element.RowSpan}x{element.ColumnSpan}: " + element switch
                    {
                        TextBlock block => block.Text,
                        Border border => "border " + border.BorderThickness,
                        DataGrid data => "headers " + data.HeadersVisibility + ": " + string.Join(" | ", data.Columns.Select(c => c.Header))
                            + string.Concat(data.ItemsSource.Cast<object>().Select(item =>
                                "\n  " + string.Join(" | ", data.Columns.OfType<DataGridTextColumn>().Select(c => Read(item, c.Binding))))),
                        _ => ""
                    });
            }
            return text.ToString();
        }
    }
}
