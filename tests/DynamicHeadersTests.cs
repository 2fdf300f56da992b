/*
 * Checks how DynamicHeaders splits a comma-separated list of pipe-separated label paths into
 * header rows: a label with no lower level spans the rows below, and equal labels merge only in
 * adjacent columns.
 */
using System.Linq;
using DynamicMutipleRowHeaderSilverlighGrid;
using Xunit;

public class DynamicHeadersTests
{
    [Fact]
    public void SampleHeaderGivesTwoRowsWithMergedCells()
    {
        var rows = new DynamicHeaders(SalseData.GetSalseDataHeader()).ParseHeader();

        Assert.Equal(2, rows.Count);
        Assert.Equal(14, rows[0].RowHeaderCells.Count);
        var group = rows[0].RowHeaderCells.Single(c => c.Header == "其中");
        Assert.Equal((0, 8, 1, 5), (group.Row, group.Col, group.RowSpan, group.ColSpan));
        Assert.All(rows[0].RowHeaderCells.Where(c => c != group), c => Assert.Equal((2, 1), (c.RowSpan, c.ColSpan)));
        Assert.Equal(new[] { 8, 9, 10, 11, 12 }, rows[1].RowHeaderCells.Select(c => c.Col));
        Assert.All(rows[1].RowHeaderCells, c => Assert.Equal((1, 1, 1), (c.Row, c.RowSpan, c.ColSpan)));
    }

    static string Cells(RowHeader row)
    {
        return string.Join(" ", row.RowHeaderCells.Select(c => $"{c.Header}@{c.Col}:{c.RowSpan}x{c.ColSpan}"));
    }

    [Fact]
    public void EqualLabelsMergeOnlyWhenSideBySide()
    {
        // The two A cells stay apart because B sits between them; B has no second level, so it
        // spans 2 rows and row 1 has no cell at column 1.
        var rows = new DynamicHeaders("A|x,B,A|y").ParseHeader();
        Assert.Equal("A@0:1x1 B@1:2x1 A@2:1x1", Cells(rows[0]));
        Assert.Equal("x@0:1x1 y@2:1x1", Cells(rows[1]));

        rows = new DynamicHeaders("a|x,b,a|x").ParseHeader();
        Assert.Equal("x@0:1x1 x@2:1x1", Cells(rows[1]));

        // Feb at columns 1 and 2 stays two cells though side by side, under different upper cells
        // Q1 and Q2.
        rows = new DynamicHeaders("Q1|Jan,Q1|Feb,Q2|Feb,Q2|Mar").ParseHeader();
        Assert.Equal("Q1@0:1x2 Q2@2:1x2", Cells(rows[0]));
        Assert.Equal("Jan@0:1x1 Feb@1:1x1 Feb@2:1x1 Mar@3:1x1", Cells(rows[1]));
    }
}
