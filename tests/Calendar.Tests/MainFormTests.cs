/*
 * After TestApp.Init, checks the main window title and adds an event for today straight to the
 * database. It then redraws the weeks around now. The event must be the only picture in today's
 * cell, drawn with an image and the event prefix.
 */
using System;
using System.Linq;
using Telmetec.OLEDB;
using Xunit;

namespace Calendar.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Started_it_opens_the_database_draws_the_month_and_an_event_in_its_day_cell()
        {
            TestApp.Init();
            TestApp.Run(() =>
            {
                Assert.Equal("Calendar 2013 - [Calendar]", Globals.My.frmMain.Text);
                string sToday = DateTime.Now.ToString("yyyyMMdd");
                // If the insert returns false, the database's ExceptionError becomes the failure
                // message.
                Assert.True(Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
                {
                    _SystemKey = cls_SystemKey.NewKey(), _Code = "E", _DateStart = sToday, _DateEnd = sToday,
                    _TimeStart = "", _TimeEnd = "", _Objet = "Dentiste", _Info = "", _Alarm = "", _Style = ""
                }), Globals.My.myOleDB.ExceptionError);
                Globals.My.myDrawDates.Draw_Dates_Weeks(DateTime.Now);

                var today = Globals.My.listDays.Single(d => d.myDate.Date == DateTime.Today);
                // Single: no other event may be drawn on today's date.
                var pic = today.myShapeItems.Controls.OfType<System.Windows.Forms.PictureBox>().Single();
                Assert.StartsWith(Globals.My.cCode_NewControl_Event, pic.Name);
                Assert.NotNull(pic.Image);
                // 42 day cells, six rows of seven.
                Assert.Equal(42, Globals.My.listDays.Count);
            });
        }
    }
}
