/*
 * Holds the header cells that start in one row of the header, in column order, as returned by
 * ParseHeader.
 */
using System.Collections.Generic;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public class RowHeader
    {
        List<DynamicHeaderCell> _RowHeaderCells;

        public List<DynamicHeaderCell> RowHeaderCells
        {
            get { return _RowHeaderCells; }
            set { _RowHeaderCells = value; }
        }
        public RowHeader()
        {
            RowHeaderCells = new List<DynamicHeaderCell>();
        }
    }
}
