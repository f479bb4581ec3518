/*
 * Checks that Calendar_Get_Items fills a CheckedListBox from an appointments XML file written
 * beside the binaries. A recurring appointment must be listed once per occurrence.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Calendar.Tests
{
    public class HostsTests
    {
        [Fact]
        public void Calendar_Get_Items_lists_the_appointments_and_a_series_once_per_day_it_occurs()
        {
            // A weekly series on 4, 11 (deleted), 18 and 25 March, and one single appointment.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outlook.xml");
            File.WriteAllText(file, "<outlook><appointment subject='Dentiste' start='2024-03-05T09:00:00' end='2024-03-05T10:00:00' />"
                + "<appointment subject='Cours' start='2024-03-04T18:00:00' end='2024-03-04T19:00:00' every='7' until='2024-03-25'>"
                + "<exception date='2024-03-11T18:00:00' /></appointment></outlook>");
            var list = new CheckedListBox();
            Telmetec.Outlook.cls_Outlook.Calendar_Get_Items(ref list);
            File.Delete(file);
            // One single appointment, plus the weekly series on 4, 18 and 25 March with its
            // exception on the 11th left out: 4 items.
            Assert.Equal(4, list.Items.Count);
        }
    }
}
