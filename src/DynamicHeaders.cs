/*
 * Turns a comma-separated list of '|'-stacked column titles into merged cells for a multi-row
 * header. The constructor splits the text into one DynamicHeader per column and sizes a
 * rows-by-columns table by the deepest column. ParseHeader fills that table, merges equal
 * neighbours along each row, stretches cells down over empty slots below them, and returns the
 * surviving cells row by row with their start positions. Each call builds fresh cells from the
 * parsed columns, so repeated calls give the same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public class DynamicHeaders
    {
        List<DynamicHeader> Headers;
        int _HeaderRows;
        int _HeaderCols;

        public DynamicHeaders(string Header)
        {
            Headers = new List<DynamicHeader>();
            // Split always yields at least one part, so Headers is never empty and Max below has a
            // value; an empty string gives one column of depth 1.
            foreach (string hd in Header.Split(','))
            {
                Headers.Add(new DynamicHeader(hd));
            }
            _HeaderCols = Headers.Count;
            _HeaderRows = Headers.Max(H => H.HeaderDepth);
            ParseHeader();
        }
        /// <summary>
        /// 将列头表示的结构转换为rowHeader结构，从而知道该headers占据grid几行几列
        /// </summary>
        /// <returns></returns>
        public List<RowHeader> ParseHeader()
        {
            // Slots below a shallow column's last title stay null; null means either nothing there
            // or a slot absorbed by a merged cell.
            Array HeaderData = Array.CreateInstance(typeof(DynamicHeaderCell), _HeaderRows, _HeaderCols);
            for (int col = 0; col < Headers.Count; col++)
            {
                DynamicHeader dh = Headers[col];
                for (int row = 0; row < dh.Headers.Length; row++)
                {
                    string Header = dh.Headers[row];
                    HeaderData.SetValue(new DynamicHeaderCell(Header), row, col);
                }
            }
            //横向合并
            for (int row = 0; row < _HeaderRows; row++)
            {
                for (int col = 0; col < _HeaderCols; col++)
                {
                    
                    DynamicHeaderCell mcell = (DynamicHeaderCell)HeaderData.GetValue(row, col);
                    if (mcell == null)
                        continue;
                    // Only the run of equal text directly to the right is absorbed; it stops at
                    // the first other text or empty slot, and where the row above starts another cell.
                    for (int nextcol = col + 1; nextcol < _HeaderCols; nextcol++)
                    {
                        DynamicHeaderCell nextcell = (DynamicHeaderCell)HeaderData.GetValue(row, nextcol);
                        if (nextcell == null || (row > 0 && HeaderData.GetValue(row - 1, nextcol) != null))
                            break;
                        if (mcell.Header.Equals(nextcell.Header))
                        {
                            // With the sample header, the five equal row-0 titles in columns 8-12
                            // become one cell at column 8 with ColSpan 5, and columns 9-12 of row
                            // 0 become null.
                            mcell.ColSpan++;
                            HeaderData.SetValue(null, row, nextcol);
                        }  
                        else
                            break;
                    }
                }
            }
            //纵向合并
            for (int col = 0; col < _HeaderCols; col++)
            {
                for (int row = 0; row < _HeaderRows; row++)
                {
                    DynamicHeaderCell mcell = (DynamicHeaderCell)HeaderData.GetValue(row, col);
                    if (mcell == null)
                        continue;
                    for (int nextrow = row + 1; nextrow < _HeaderRows; nextrow++)
                    {
                        DynamicHeaderCell nextcell = (DynamicHeaderCell)HeaderData.GetValue(nextrow, col);
                        // Only empty slots are absorbed, so a one-title column in a two-row header
                        // gets RowSpan 2, while a row-0 cell with its own title below keeps
                        // RowSpan 1.
                        if (nextcell == null)
                        {
                            mcell.RowSpan++;
                            HeaderData.SetValue(null, nextrow, col);
                        }
                        else
                            break;
                    }
                }
            }
            //生成输出
            List<RowHeader> RowHeaders = new List<RowHeader>();
            for (int row = 0; row < _HeaderRows; row++)
            {
                RowHeader rh = new RowHeader();
                for (int col = 0; col < _HeaderCols; col++)
                {
                    DynamicHeaderCell cell = (DynamicHeaderCell)HeaderData.GetValue(row, col);
                    if (cell == null) continue;
                    // Each row's list holds only the cells that start in that row, left to right;
                    // with the sample header row 0 gets 15 cells and row 1 gets 5.
                    cell.Row = row;
                    cell.Col = col;
                    rh.RowHeaderCells.Add(cell);
                }
                RowHeaders.Add(rh);
            }
            return RowHeaders;
            
        }
    }
}
