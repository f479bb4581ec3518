using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;

namespace Telmetec.Google
{
	/// <summary>
	/// A Google calendar for the synchronisation: reads, deletes and adds the events of a range of days (yyyyMMdd, last
	/// day included). A failure sets HasError and ErrorMessage instead of throwing.
	/// </summary>
	public class cls_GoogleCalendarV3
	{
		#region ### Fields ###

		private CalendarService _Service;
		private string _sCalendarId;

		#endregion

		#region ### Properties ###

		public bool HasError { get; private set; }
		public string ErrorMessage { get; private set; }
		public global::Google.Apis.Calendar.v3.Data.Calendar CurrentCalendar { get; private set; }
		public bool IsConnected { get { return CurrentCalendar != null; } }

		#endregion

		/// <summary>
		/// Signs in as this_User with data\json\this_Secrets.json (the sign-in is kept in data\json) and opens the calendar
		/// this_CalendarId ("" for the main one), as application this_AppName.
		/// </summary>
		public cls_GoogleCalendarV3(string this_User, string this_CalendarId, string this_AppName, string this_Secrets)
		{
			_sCalendarId = string.IsNullOrEmpty(this_CalendarId) ? "primary" : this_CalendarId;
			try
			{
				string sFolder = Globals.My.App.Path("json");
				UserCredential credential;
				using (var stream = new FileStream(Path.Combine(sFolder, this_Secrets + ".json"), FileMode.Open, FileAccess.Read))
				{
					credential = GoogleWebAuthorizationBroker.AuthorizeAsync(GoogleClientSecrets.FromStream(stream).Secrets, new[] { CalendarService.Scope.Calendar },
					                                                         this_User, CancellationToken.None, new FileDataStore(sFolder, true)).Result;
				}
				_Service = new CalendarService(new BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = this_AppName });
				CurrentCalendar = _Service.Calendars.Get(_sCalendarId).Execute();
			}
			catch (Exception ex)
			{
				Set_Error(ex);
			}
		}

		#region ### Events ###

		public IList<Event> GetEvents_by_Dates(string this_Start, string this_End)
		{
			try
			{
				var request = _Service.Events.List(_sCalendarId);
				request.TimeMin = To_Date(this_Start);
				request.TimeMax = To_Date(this_End).AddDays(1);
				request.SingleEvents = true;
				request.MaxResults = 2500;
				return request.Execute().Items;
			}
			catch (Exception ex)
			{
				Set_Error(ex);
				return null;
			}
		}

		public void DeleteEvents_by_Dates(string this_Start, string this_End)
		{
			IList<Event> events = GetEvents_by_Dates(this_Start, this_End);
			try
			{
				foreach (Event e in events ?? new Event[0])
				{
					_Service.Events.Delete(_sCalendarId, e.Id).Execute();
				}
			}
			catch (Exception ex)
			{
				Set_Error(ex);
			}
		}

		public void AddEvent(string this_Summary, string this_Start, string this_End, bool this_AllDay)
		{
			try
			{
				var e = new Event { Summary = this_Summary, Start = new EventDateTime(), End = new EventDateTime() };
				// Google's end is exclusive: the day after the last one.
				if (this_AllDay)
				{
					e.Start.Date = To_Date(this_Start).ToString("yyyy-MM-dd");
					e.End.Date = To_Date(this_End).AddDays(1).ToString("yyyy-MM-dd");
				}
				else
				{
					e.Start.DateTime = To_Date(this_Start);
					e.End.DateTime = To_Date(this_End).AddDays(1);
				}
				_Service.Events.Insert(e, _sCalendarId).Execute();
			}
			catch (Exception ex)
			{
				Set_Error(ex);
			}
		}

		#endregion

		private static DateTime To_Date(string this_yyyyMMdd) { return DateTime.ParseExact(this_yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture); }

		private void Set_Error(Exception this_Ex)
		{
			// The first error is kept: a failed sign-in is not hidden by the calls made without a connection.
			HasError = true;
			ErrorMessage = ErrorMessage ?? "Google Calendar : " + this_Ex.GetBaseException().Message;
		}
	}
}
