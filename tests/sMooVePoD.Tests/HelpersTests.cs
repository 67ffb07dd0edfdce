/*
 * Checks the path helpers and the list-view column sorter against fixed inputs. Each assertion
 * pins one rule: how relative paths are built, how separators and trailing slashes are normalised,
 * and how number, date and text keys compare in each order.
 */
using System.Windows.Forms;
using Helpers;
using Xunit;

namespace sMooVePoD.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void RelativePathClimbsFromTheSharedRoot()
        {
            // The roots match despite the case difference, so from /a/b one step up leads into c.
            // Paths in the same folder get a ./ prefix. Paths that share only the leading slash
            // come back absolute.
            Assert.Equal("../c/f.txt", PathWrangler.RelativePath("/a/b", "/A/c/f.txt"));
            Assert.Equal("./f.txt", PathWrangler.RelativePath("/a/b/", "/a/b/f.txt"));
            Assert.Equal("/x/f.txt", PathWrangler.RelativePath("/a/b", "/x/f.txt"));
        }

        [Fact]
        public void PathPiecesAsTheirCommentsStateThem()
        {
            // The slash helpers turn backslashes into forward slashes, but PathWithoutFilename
            // keeps them and the trailing separator. A bare name is its own file name and deepest
            // directory, and only the last extension is dropped.
            Assert.Equal("a.mp4", PathWrangler.GetFilename(@"C:\x\a.mp4"));
            Assert.Equal("a.mp4", PathWrangler.GetFilename("a.mp4"));
            Assert.Equal(@"C:\x\", PathWrangler.PathWithoutFilename(@"C:\x\a.mp4"));
            Assert.Equal("C:/x/", PathWrangler.EnsureTrailingSlash(@"C:\x"));
            Assert.Equal("/x/", PathWrangler.EnsureTrailingSlash("/x/"));
            Assert.Equal("C:/x", PathWrangler.RemoveTrailingSlash(@"C:\x\"));
            Assert.Equal("bmp", PathWrangler.GetDeepestDir("/tmp/work/bmp/"));
            Assert.Equal("bmp", PathWrangler.GetDeepestDir("bmp"));
            Assert.Equal("clip.v1", PathWrangler.RemoveExtension("clip.v1.avi"));
        }

        private static int Compare(string sortType, SortOrder order, string x, string y)
        {
            // Builds a one-column item for each string, so the comparison uses the first column's
            // text under the given sort type and order.
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            sorter.SortType = sortType;
            sorter.Order = order;
            return sorter.Compare(new ListViewItem(x), new ListViewItem(y));
        }

        [Fact]
        public void ColumnSorterComparesNumbersDatesAndText()
        {
            // A number sort compares the leading numbers, 10 against 9, where a text sort puts
            // "10" first. Text with no number, or no readable date, compares equal to anything.
            Assert.True(Compare(SortTypes.numberType, SortOrder.Ascending, "10 MB", "9 MB") > 0);
            Assert.True(Compare(SortTypes.stringType, SortOrder.Ascending, "10 MB", "9 MB") < 0);
            Assert.Equal(0, Compare(SortTypes.numberType, SortOrder.Ascending, "none", "9 MB"));
            Assert.True(Compare(SortTypes.dateType, SortOrder.Ascending, "2007-01-02", "2006-12-25") > 0);
            Assert.Equal(0, Compare(SortTypes.dateType, SortOrder.Ascending, "someday", "2006-12-25"));
            // Ordinally "a" follows "B", so a positive result in descending order shows that the
            // text comparison ignores case. With no order set, every pair is equal.
            Assert.True(Compare(SortTypes.stringType, SortOrder.Descending, "a", "B") > 0);
            Assert.Equal(0, Compare(SortTypes.stringType, SortOrder.None, "a", "b"));
        }
    }
}
