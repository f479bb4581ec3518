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

		/// <summary>With IncludeRecurrences a series gives each of its occurrences, up to its end date, and not itself.</summary>
		public IEnumerator GetEnumerator() { return Expand(a => a.GetRecurrencePattern()._dtUntil?.AddDays(1) ?? DateTime.MaxValue.AddDays(-1)).GetEnumerator(); }

		/// <summary>The items, each series (not an occurrence already taken from one) as its occurrences up to this_Last with IncludeRecurrences.</summary>
		private IEnumerable<AppointmentItem> Expand(Func<AppointmentItem, DateTime> this_Last)
		{
			return _List.SelectMany(a => IncludeRecurrences && a.IsRecurring && a.GetRecurrencePattern()._Master == a ? Occurrences(a, this_Last(a)) : new[] { a });
		}

		/// <summary>
		/// Keeps the items that meet every clause [Start] or [End] &gt; or &lt; "date" (dates in the current culture). With
		/// IncludeRecurrences a series gives each of its occurrences that meets them.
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
			return new Items(Expand(a => dtLast).Where(match).ToList()) { IncludeRecurrences = IncludeRecurrences };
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
