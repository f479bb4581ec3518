// Stand-in for the Google Calendar v3 client (Google.Apis.Calendar.v3 and .Data): the events of a calendar are kept in
// calendar_<id>.xml in the sign-in store's folder; "primary" always exists, another calendar once its file exists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;

namespace Google.Apis.Calendar.v3
{
	public class CalendarService
	{
		public static class Scope
		{
			public const string Calendar = "https://www.googleapis.com/auth/calendar";
		}

		public CalendarService(BaseClientService.Initializer initializer)
		{
			Events = new EventsResource(initializer.HttpClientInitializer._sFolder);
			Calendars = new CalendarsResource(initializer.HttpClientInitializer._sFolder);
		}

		public EventsResource Events { get; }
		public CalendarsResource Calendars { get; }

		internal static string File(string this_Folder, string this_CalendarId) { return Path.Combine(this_Folder, "calendar_" + this_CalendarId + ".xml"); }

		internal static List<Event> Load(string this_File)
		{
			if (!System.IO.File.Exists(this_File))
			{
				return new List<Event>();
			}
			using (var r = System.IO.File.OpenRead(this_File))
			{
				return (List<Event>)new XmlSerializer(typeof(List<Event>)).Deserialize(r);
			}
		}

		internal static void Save(string this_File, List<Event> this_Events)
		{
			using (var w = System.IO.File.Create(this_File))
			{
				new XmlSerializer(typeof(List<Event>)).Serialize(w, this_Events);
			}
		}
	}

	public class CalendarsResource
	{
		private readonly string _sFolder;

		internal CalendarsResource(string this_Folder) { _sFolder = this_Folder; }

		public GetRequest Get(string calendarId) { return new GetRequest { _sFolder = _sFolder, _sId = calendarId }; }

		public class GetRequest
		{
			internal string _sFolder, _sId;

			public Data.Calendar Execute()
			{
				if (_sId != "primary" && !File.Exists(CalendarService.File(_sFolder, _sId)))
				{
					throw new InvalidOperationException("Calendrier introuvable : " + _sId);
				}
				return new Data.Calendar { Id = _sId };
			}
		}
	}

	public class EventsResource
	{
		private readonly string _sFolder;

		internal EventsResource(string this_Folder) { _sFolder = this_Folder; }

		public ListRequest List(string calendarId) { return new ListRequest { _sFile = CalendarService.File(_sFolder, calendarId) }; }

		public InsertRequest Insert(Event body, string calendarId) { return new InsertRequest { _sFile = CalendarService.File(_sFolder, calendarId), _Event = body }; }

		public DeleteRequest Delete(string calendarId, string eventId) { return new DeleteRequest { _sFile = CalendarService.File(_sFolder, calendarId), _sId = eventId }; }

		/// <summary>The events ending after TimeMin and starting before TimeMax, by start, at most MaxResults (250 by default).
		/// The stand-in keeps single events only, so SingleEvents changes nothing.</summary>
		public class ListRequest
		{
			internal string _sFile;

			public DateTime? TimeMin { get; set; }
			public DateTime? TimeMax { get; set; }
			public bool? SingleEvents { get; set; }
			public int? MaxResults { get; set; }

			public Events Execute()
			{
				// This always sorts by start, unlike the real API, which gives an unspecified
				// order unless OrderBy is set.
				return new Events { Items = CalendarService.Load(_sFile).Where(e => !(e.End.When() <= TimeMin) && !(e.Start.When() >= TimeMax))
				                                                        .OrderBy(e => e.Start.When()).Take(MaxResults ?? 250).ToList() };
			}
		}

		public class InsertRequest
		{
			internal string _sFile;
			internal Event _Event;

			public Event Execute()
			{
				var events = CalendarService.Load(_sFile);
				_Event.Id = Guid.NewGuid().ToString("N");
				events.Add(_Event);
				CalendarService.Save(_sFile, events);
				return _Event;
			}
		}

		public class DeleteRequest
		{
			internal string _sFile, _sId;

			public string Execute()
			{
				var events = CalendarService.Load(_sFile);
				if (events.RemoveAll(e => e.Id == _sId) == 0)
				{
					// This throws InvalidOperationException, where the real client throws
					// GoogleApiException for an unknown event.
					throw new InvalidOperationException("Evénement introuvable : " + _sId);
				}
				CalendarService.Save(_sFile, events);
				return "";
			}
		}
	}
}

namespace Google.Apis.Calendar.v3.Data
{
	public class Calendar
	{
		public string Id { get; set; }
	}

	public class Events
	{
		public IList<Event> Items { get; set; }
	}

	public class Event
	{
		public string Id { get; set; }
		public string Summary { get; set; }
		public EventDateTime Start { get; set; }
		public EventDateTime End { get; set; }
	}

	/// <summary>Date ("yyyy-MM-dd") for an all-day event, else DateTime.</summary>
	public class EventDateTime
	{
		public string Date { get; set; }
		public System.DateTime? DateTime { get; set; }

		internal System.DateTime When() { return DateTime ?? System.DateTime.Parse(Date, System.Globalization.CultureInfo.InvariantCulture); }
	}
}
