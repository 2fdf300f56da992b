/*
 * Holds one header title with its grid position and span; DynamicHeaders creates each cell at 1x1,
 * grows the spans while merging and sets Row and Col when building its output.
 */
namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public class DynamicHeaderCell
    {
        string _header;
        int _row_span;
        int _col_span;
        int _row;
        int _col;

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public int RowSpan
        {
            get { return _row_span; }
            set { _row_span = value; }
        }

        public int ColSpan
        {
            get { return _col_span; }
            set { _col_span = value; }
        }
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        /// <summary>
        /// Row and Col stay 0 until ParseHeader assigns the slot where the merged cell starts.
        /// </summary>
        public DynamicHeaderCell(string header)
        {
            RowSpan = 1;
            ColSpan = 1;
            Row = 0;
            Col = 0;
            this.Header = header;
        }
        


    }
}
