/*
 * Shows a DataGrid with its own headers hidden, a custom multi-row header above it and a footer
 * row below, all laid out in LayoutRoot. InitUI parses the header text, creates one read-only text
 * column per column-header entry, binds the sample rows and adds Headers.Count + 2 auto-height
 * rows. Header cells can only be sized once the DataGrid has measured its columns. The first
 * LayoutUpdated therefore copies each column's ActualWidth into a LayoutRoot column, places the
 * header and footer cells, and moves the DataGrid into the row between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public partial class Page : UserControl
    {
        DataGrid grdData = new DataGrid() {AutoGenerateColumns = false };
        List<RowHeader> Headers = null;
        bool bGridInitialized = false;

        public Page()
        {
            InitializeComponent();
            InitUI();
            
        }
        private void InitUI()
        {
            //init header
            DynamicHeaders dHeader = new DynamicHeaders(SalseData.GetSalseDataHeader());
            Headers = dHeader.ParseHeader();

            //init datagrid header and content
            grdData.LayoutUpdated += new EventHandler(grdData_LayoutUpdated);
            string[] ColumnHeaders = SalseData.GetSalseDataColumnHeader().Split(',');
            foreach (string strHd in ColumnHeaders)
            {
                string[] Hd = strHd.Split('|');
                // Each entry must be "title|binding path"; an entry without '|' makes Hd[1] throw.
                grdData.Columns.Add(new DataGridTextColumn() { Header = Hd[0], Binding = new Binding(Hd[1]), IsReadOnly = true, Width = new DataGridLength()});
            }
            grdData.ItemsSource = SalseData.GetSalseData();

            // Rows 0 to Headers.Count-1 hold header cells, row Headers.Count holds the DataGrid
            // and the last row holds the footer; with two header rows that is rows 0-1, then 2,
            // then 3.
            for (int i = 0; i < Headers.Count + 2; i++)
            {
                LayoutRoot.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0, GridUnitType.Auto) });
            }
            LayoutRoot.Children.Add(grdData);

        }

        void grdData_LayoutUpdated(object sender, EventArgs e)
        {
            // LayoutUpdated fires repeatedly, and the flag keeps the columns and cells from being
            // added more than once.
            if (bGridInitialized) return;
            //增加列
            for (int i = 0; i < grdData.Columns.Count; i++)
            {
                DataGridColumn col = grdData.Columns[i];
                LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(col.ActualWidth) });
            }
            //增加表头
            for (int row = 0; row < Headers.Count; row++)
            {
                for (int col = 0; col < Headers[row].RowHeaderCells.Count; col++)
                {
                    var hcell = Headers[row].RowHeaderCells[col];
                    AddHeaderTextBlock(LayoutRoot, hcell.Header, hcell.Row, hcell.Col, hcell.RowSpan, hcell.ColSpan);
                }
            }
            //添加footer
            string[] footer = SalseData.GetSalseDataFooter().Split('|');
            for (int i = 0; i < footer.Length; i++)
                AddHeaderTextBlock(LayoutRoot, footer[i], Headers.Count + 1, i, 1, 1);
            //修改grid数据位置
            Grid.SetRow(grdData, Headers.Count);
            Grid.SetColumnSpan(grdData, grdData.Columns.Count);
            //隐藏表头
            grdData.HeadersVisibility = DataGridHeadersVisibility.None;
            
            bGridInitialized = true;
        }
        private void AddHeaderTextBlock(Grid container, string header, int Row, int Col, int RowSpan, int ColSpan)
        {
            // Clamps spans so header cells never reach the DataGrid row. A footer call at Row =
            // Headers.Count + 1 gives Headers.Count - Row = -1, so RowSpan 1 becomes -1 and is
            // then reset to 1.
            if (RowSpan > Headers.Count - Row)
                RowSpan = Headers.Count - Row;
            if (RowSpan <= 0)
                RowSpan = 1;
            //黑色框框

            //外部border
            Border header_b = new Border();
            // Header cells draw top and left edges and footer cells draw left and bottom edges,
            // plus a right edge when the cell ends at the last column, so neighbours share single
            // lines.
            if (Col + ColSpan == grdData.Columns.Count && Row != Headers.Count + 1)
                header_b.BorderThickness = new Thickness(1, 1, 1, 0);
            else if (Row != Headers.Count + 1)
                header_b.BorderThickness = new Thickness(1, 1, 0, 0);
            else if (Col + ColSpan == grdData.Columns.Count && Row == Headers.Count + 1)
                header_b.BorderThickness = new Thickness(1, 0, 1, 1);
            else
                header_b.BorderThickness = new Thickness(1, 0, 0, 1);
            header_b.BorderBrush = grdData.BorderBrush;
            TextBlock tbh = new TextBlock();
            tbh.Text = header;
            tbh.HorizontalAlignment = HorizontalAlignment.Center;
            tbh.VerticalAlignment = VerticalAlignment.Center;

            container.Children.Add(header_b);
            Grid.SetRow(header_b, Row);
            Grid.SetColumn(header_b, Col);
            Grid.SetRowSpan(header_b, RowSpan);
            Grid.SetColumnSpan(header_b, ColSpan);
            // The TextBlock is added after its Border in the same cells, so it renders on top of
            // it.
            container.Children.Add(tbh);
            Grid.SetRow(tbh, Row);
            Grid.SetColumn(tbh, Col);
            Grid.SetRowSpan(tbh, RowSpan);
            Grid.SetColumnSpan(tbh, ColSpan);
        }

    }
}
