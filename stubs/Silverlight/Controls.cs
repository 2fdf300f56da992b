// Stand-in for the Silverlight runtime: System.Windows.Controls and System.Windows.Data, only the
// members that the application calls.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        /// <summary>
        /// A plain list accepts an element that already has a parent, unlike Silverlight's
        /// UIElementCollection, which throws.
        /// </summary>
        public List<UIElement> Children { get; } = new List<UIElement>();

        public static void SetRow(UIElement element, int value) { element.Row = value; }
        public static void SetColumn(UIElement element, int value) { element.Column = value; }
        public static void SetRowSpan(UIElement element, int value) { element.RowSpan = value; }
        public static void SetColumnSpan(UIElement element, int value) { element.ColumnSpan = value; }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public class Border : FrameworkElement
    {
        public Thickness BorderThickness { get; set; }
        public Brush BorderBrush { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class DataGrid : FrameworkElement
    {
        public bool AutoGenerateColumns { get; set; }
        public List<DataGridColumn> Columns { get; } = new List<DataGridColumn>();
        public IEnumerable ItemsSource { get; set; }
        public DataGridHeadersVisibility HeadersVisibility { get; set; } = DataGridHeadersVisibility.Column;
        public Brush BorderBrush { get; set; }
    }

    public enum DataGridHeadersVisibility { None, Column }

    public class DataGridColumn
    {
        public object Header { get; set; }
        public bool IsReadOnly { get; set; }
        public DataGridLength Width { get; set; }
        /// <summary>
        /// Stays 0 until PluginHost.Layout sets it to 8 per character of the widest text, unlike
        /// Silverlight, which measures the rendered cells.
        /// </summary>
        public double ActualWidth { get; internal set; }
    }

    public class DataGridTextColumn : DataGridColumn
    {
        public Binding Binding { get; set; }
    }

    /// <summary>
    /// A column width; the default value, the only one the application makes, is auto width.
    /// </summary>
    public struct DataGridLength { }
}

namespace System.Windows.Data
{
    public class Binding
    {
        internal readonly string Path;

        public Binding(string path)
        {
            Path = path;
        }
    }
}
