// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): Items and its Restrict filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
	public class Items : IEnumerable
	{
		private readonly List<AppointmentItem> _List;

		internal Items(List<AppointmentItem> this_List) { _List = this_List; }

		public bool IncludeRecurrences { get; set; }

		public int Count { get { return _List.Count; } }

		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }

		/// <summary>
		/// Keeps the items that meet every clause [Start] or [End] &gt; or &lt; "date" (dates in the current culture). With
		/// IncludeRecurrences a series is kept, once, when one of its occurrences meets them.
		/// </summary>
		public Items Restrict(string Filter)
		{
			var clauses = Regex.Matches(Filter, @"\[(Start|End)\]\s*([<>])\s*""([^""]*)""").Cast<Match>()
			                   .Select(m => new { Start = m.Groups[1].Value == "Start", After = m.Groups[2].Value == ">", Date = DateTime.Parse(m.Groups[3].Value) }).ToList();
			if (clauses.Count == 0)
			{
				throw new COMException("Condition incorrecte : " + Filter);
			}
			Func<AppointmentItem, bool> match = a => clauses.All(c => Math.Sign((c.Start ? a.Start : a.End).CompareTo(c.Date)) == (c.After ? 1 : -1));
			DateTime dtLast = clauses.Max(c => c.Date);
			return new Items(_List.Where(a => (IncludeRecurrences && a.IsRecurring ? Occurrences(a, dtLast) : new[] { a }).Any(match)).ToList()) { IncludeRecurrences = IncludeRecurrences };
		}

		private static IEnumerable<AppointmentItem> Occurrences(AppointmentItem this_Item, DateTime this_Last)
		{
			RecurrencePattern rp = this_Item.GetRecurrencePattern();
			foreach (Exception x in rp.Exceptions)
			{
				if (x.AppointmentItem != null)
				{
					yield return x.AppointmentItem;
				}
			}
			for (DateTime d = this_Item.Start; d <= this_Last; d = d.AddDays(1))
			{
				AppointmentItem o = null;
				try { o = rp.GetOccurrence(d); } catch (COMException) { }
				if (o != null)
				{
					yield return o;
				}
			}
		}
	}
}
