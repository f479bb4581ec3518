/*
 * Checks three small helpers directly, with no form shown: the system key generator, the column
 * comparer that can sort a ListView column as dates, and the sorter that takes its column from
 * ByColumn and its direction from the list that owns the compared items.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Calendar.Tests
{
    public class BuildTests
    {
        [Fact]
        public void NewKey_is_a_timestamp_then_a_guid_and_never_repeats()
        {
            string k1 = Telmetec.OLEDB.cls_SystemKey.NewKey();
            string k2 = Telmetec.OLEDB.cls_SystemKey.NewKey();
            // The key is eight digits, an underscore, six digits, an underscore, then 32
            // upper-case hexadecimal digits, and the first eight digits must be today's date as
            // yyyyMMdd.
            Assert.Matches(new Regex("^[0-9]{8}_[0-9]{6}_[0-9A-F]{32}$"), k1);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), k1.Substring(0, 8));
            Assert.NotEqual(k1, k2);
        }

        [Fact]
        public void ListViewItemComparer_orders_a_date_column_by_date_not_by_text()
        {
            var early = new ListViewItem(new[] { "b", "02/01/2013" });
            var late = new ListViewItem(new[] { "a", "10/12/2012" });
            var byDate = new ListViewItemComparer(1, "date");
            var byText = new ListViewItemComparer(1);
            // Read as text, "02/..." sorts before "10/...". The date comparer is checked only
            // against the sign that Convert.ToDateTime gives under the current culture, so the
            // test holds whether that culture reads the day or the month first.
            Assert.True(byText.Compare(early, late) < 0);
            Assert.Equal(Math.Sign(DateTime.Compare(Convert.ToDateTime("02/01/2013"), Convert.ToDateTime("10/12/2012"))),
                Math.Sign(byDate.Compare(early, late)));
        }

        [Fact]
        public void ListViewSorter_follows_the_clicked_column_and_the_list_order()
        {
            var lv = new ListView { Sorting = SortOrder.Ascending };
            var x = lv.Items.Add(new ListViewItem(new[] { "a", "2" }));
            var y = lv.Items.Add(new ListViewItem(new[] { "b", "1" }));
            var sorter = new ListViewSorter { ByColumn = 1 };
            // asc is the ascending result for column 1 ("2" against "1"). The sorter is never
            // given the list, so the flip below shows it reads Sorting from the items' own
            // ListView.
            int asc = sorter.Compare(x, y);
            lv.Sorting = SortOrder.Descending;
            Assert.Equal(-asc, sorter.Compare(x, y));
            // LastSort records the column the last comparison used.
            Assert.Equal(1, sorter.LastSort);
            // An argument that is not a ListViewItem compares as equal instead of throwing.
            Assert.Equal(0, sorter.Compare("not an item", y));
        }
    }
}
