// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): RecurrencePattern, Exceptions, Exception.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public class RecurrencePattern
	{
		internal readonly AppointmentItem _Master;
		internal readonly int _iEvery;
		internal readonly DateTime? _dtUntil;

		internal RecurrencePattern(AppointmentItem this_Master, int this_Every, DateTime? this_Until)
		{
			_Master = this_Master;
			_iEvery = this_Every;
			_dtUntil = this_Until;
		}

		public Exceptions Exceptions { get; } = new Exceptions();

		/// <summary>The occurrence starting exactly at StartDate; throws when the series has none there.</summary>
		public AppointmentItem GetOccurrence(DateTime StartDate)
		{
			int iDays = (StartDate.Date - _Master.Start.Date).Days;
			if (StartDate.TimeOfDay != _Master.Start.TimeOfDay || iDays < 0 || iDays % _iEvery != 0 || StartDate.Date > _dtUntil
			    || Exceptions._List.Any(x => x.OriginalDate == StartDate))
			{
				throw new COMException("Aucune occurrence de la série ne commence le " + StartDate);
			}
			return _Master.Copy(StartDate);
		}
	}

	public class Exceptions : IEnumerable
	{
		internal readonly List<Exception> _List = new List<Exception>();

		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
	}

	/// <summary>An occurrence of a series that was moved (AppointmentItem) or deleted (AppointmentItem null).</summary>
	public class Exception
	{
		internal Exception(DateTime this_OriginalDate, AppointmentItem this_Item)
		{
			OriginalDate = this_OriginalDate;
			AppointmentItem = this_Item;
		}

		public DateTime OriginalDate { get; }
		public AppointmentItem AppointmentItem { get; }
	}
}
