// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): AppointmentItem and its file form.
// In outlook.xml an appointment is <appointment subject start end [location body categories importance busy allday
// reminder]> with <property name value/> children; a series has every="n" (one occurrence each n days from start)
// and until="date", and <exception date="original start" [start end]/> children (without start: deleted occurrence).
using System;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
	public class AppointmentItem
	{
		private readonly Application _App;
		private RecurrencePattern _Pattern;

		internal AppointmentItem(Application this_App) { _App = this_App; }

		public string Subject { get; set; } = "";
		public string Location { get; set; } = "";
		public string Body { get; set; } = "";
		public string Categories { get; set; } = "";
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
		public OlBusyStatus BusyStatus { get; set; } = OlBusyStatus.olBusy;
		public bool AllDayEvent { get; set; }
		public bool ReminderSet { get; set; }
		public UserProperties UserProperties { get; private set; } = new UserProperties();

		public bool IsRecurring { get { return _Pattern != null; } }

		/// <summary>
		/// This stub gives null for a single appointment. Outlook instead returns a new pattern,
		/// which makes the item recurring.
		/// </summary>
		public RecurrencePattern GetRecurrencePattern() { return _Pattern; }

		public void Save()
		{
			if (!_App._Items.Contains(this))
			{
				_App._Items.Add(this);
			}
			_App.Write();
		}

		public void Delete()
		{
			_App._Items.Remove(this);
			_App.Write();
		}

		/// <summary>The same appointment moved to this_Start, with its length kept.</summary>
		internal AppointmentItem Copy(DateTime this_Start, DateTime? this_End = null)
		{
			var a = (AppointmentItem)MemberwiseClone();
			a.End = this_End ?? this_Start + (End - Start);
			a.Start = this_Start;
			return a;
		}

		internal static T Read<T>(XElement this_X, string this_Name, T this_Default)
		{
			var s = (string)this_X.Attribute(this_Name);
			return s == null ? this_Default : (T)(typeof(T).IsEnum ? Enum.Parse(typeof(T), s) : s);
		}

		internal static AppointmentItem Read(Application this_App, XElement this_X)
		{
			var a = new AppointmentItem(this_App)
			{
				Subject = Read(this_X, "subject", ""), Location = Read(this_X, "location", ""), Body = Read(this_X, "body", ""),
				Categories = Read(this_X, "categories", ""), Start = (DateTime)this_X.Attribute("start"), End = (DateTime)this_X.Attribute("end"),
				Importance = Read(this_X, "importance", OlImportance.olImportanceNormal), BusyStatus = Read(this_X, "busy", OlBusyStatus.olBusy),
				AllDayEvent = (bool?)this_X.Attribute("allday") ?? false, ReminderSet = (bool?)this_X.Attribute("reminder") ?? false
			};
			a.UserProperties._List.AddRange(this_X.Elements("property").Select(p => new UserProperty { Name = (string)p.Attribute("name"), Value = (string)p.Attribute("value") }));
			if (this_X.Attribute("every") != null)
			{
				a._Pattern = new RecurrencePattern(a, (int)this_X.Attribute("every"), (DateTime?)this_X.Attribute("until"));
				a._Pattern.Exceptions._List.AddRange(this_X.Elements("exception").Select(x => new Exception((DateTime)x.Attribute("date"),
					x.Attribute("start") == null ? null : a.Copy((DateTime)x.Attribute("start"), (DateTime)x.Attribute("end")))));
			}
			return a;
		}

		internal XElement Write()
		{
			return new XElement("appointment", new XAttribute("subject", Subject), new XAttribute("start", Start), new XAttribute("end", End),
				new XAttribute("location", Location), new XAttribute("body", Body), new XAttribute("categories", Categories),
				new XAttribute("importance", Importance), new XAttribute("busy", BusyStatus), new XAttribute("allday", AllDayEvent), new XAttribute("reminder", ReminderSet),
				UserProperties._List.Select(p => new XElement("property", new XAttribute("name", p.Name), new XAttribute("value", (object)p.Value ?? ""))),
				_Pattern == null ? null : new object[] { new XAttribute("every", _Pattern._iEvery), _Pattern._dtUntil == null ? null : new XAttribute("until", _Pattern._dtUntil),
					_Pattern.Exceptions._List.Select(x => new XElement("exception", new XAttribute("date", x.OriginalDate),
						x.AppointmentItem == null ? null : new[] { new XAttribute("start", x.AppointmentItem.Start), new XAttribute("end", x.AppointmentItem.End) })) });
		}
	}
}
