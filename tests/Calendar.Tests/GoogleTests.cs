/*
 * Checks cls_GoogleCalendarV3 against its credentials file. With client_secrets.json and
 * calendar_primary.xml deleted, AddEvent must fail with an error naming the missing file. With a
 * minimal secrets file holding only a client id, it must add events, return those of a date range
 * and delete a range.
 */
using System;
using System.IO;
using System.Linq;
using Telmetec.Google;
using Xunit;

namespace Calendar.Tests
{
    public class GoogleTests
    {
        [Fact]
        public void GoogleCalendar_adds_reads_back_and_deletes_the_events_of_a_range()
        {
            TestApp.Init();
            string secrets = Path.Combine(Globals.My.App.Path("json"), "client_secrets.json");
            File.Delete(secrets);
            File.Delete(Path.Combine(Globals.My.App.Path("json"), "calendar_primary.xml"));
            var google = new cls_GoogleCalendarV3("TORBERO", "", "", "client_secrets");
            google.AddEvent("Congé", "20240305", "20240305", true);
            // The failure comes back through HasError and ErrorMessage without an exception, and
            // IsConnected stays false.
            Assert.True(google.HasError && !google.IsConnected && google.ErrorMessage.Contains("client_secrets.json"));

            File.WriteAllText(secrets, "{\"installed\":{\"client_id\":\"calendar.apps.googleusercontent.com\"}}");
            google = new cls_GoogleCalendarV3("TORBERO", "", "", "client_secrets");
            google.AddEvent("Congé", "20240305", "20240305", true);
            google.AddEvent("Formation", "20240311", "20240311", true);
            Assert.Equal(new[] { "Congé" }, google.GetEvents_by_Dates("20240301", "20240305").Select(e => e.Summary));
            // Deleting 1 to 10 March removes Congé on the 5th but keeps Formation on the 11th.
            google.DeleteEvents_by_Dates("20240301", "20240310");
            Assert.Equal(new[] { "Formation" }, google.GetEvents_by_Dates("20240301", "20240331").Select(e => e.Summary));
            Assert.False(google.HasError);
        }
    }
}
