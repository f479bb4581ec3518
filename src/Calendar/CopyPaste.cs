/*
 * Copies, cuts and pastes a day's special entry and its events through shared buffers in
 * Globals.My. Copy or cut reads the records of one date into CopySpecial or CopyEvent and records
 * the chosen action. Special_Paste writes the buffered special onto another date itself: it
 * replaces whatever special that date had, and under Cut it deletes the source record. Event copy
 * and cut read the selected day's events, while event paste only switches the action; each then
 * opens frm_CopyPaste modally. Both paste methods do nothing while the buffer list is null, so a
 * paste needs an earlier copy or cut that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    class CopyPaste
    {
        /// <summary>
        /// The copy methods set Copy or Cut on a buffer, and Event_Paste sets Paste just before the
        /// dialog opens.
        /// </summary>
        public enum ENUM_ActionCopyPaste
        {
            None,
            Copy,
            Cut,
            Paste
        }

        public struct STRUCT_CopyPaste_Event
        {
            public ENUM_ActionCopyPaste Action;
            public ENUM_ActionCopyPaste FromAction;
            public IList<cls_OLEDB.Struct_Event> Event;
        }

        public struct STRUCT_CopyPaste_Special
        {
            public ENUM_ActionCopyPaste Action;
            public IList<cls_OLEDB.Struct_Special> Special;
        }

        #region Spécial

        /// <summary>
        /// Loads every special record of this_DateTime into the shared buffer, keyed by eight
        /// characters with no separators: a four-digit year, then a two-digit month and a two-digit
        /// day. The out argument replaces the buffer list even when the read fails, but Action
        /// changes only when the read returns true with a list.
        /// </summary>
        public void Special_CopyCut(DateTime this_DateTime, ENUM_ActionCopyPaste action)
        {
            String strDate;
            Boolean bResult;

            strDate = this_DateTime.Year.ToString("0000") + this_DateTime.Month.ToString("00") + this_DateTime.Day.ToString("00");

            bResult = Globals.My.myOleDB.Special_GetRecords_by_Date(strDate, out Globals.My.CopySpecial.Special);
            if (bResult == true && Globals.My.CopySpecial.Special != null)
            {
                Globals.My.CopySpecial.Action = action;
            }
        }

        public void Special_Paste(DateTime this_DateTime, Boolean this_Refresh = true)
        {
            if (Globals.My.CopySpecial.Special != null)
            {
                String strDate;

                IList<cls_OLEDB.Struct_Special> myCurrentSpecial;
                Boolean bResult;
                int i;

                strDate = this_DateTime.Year.ToString("0000") + this_DateTime.Month.ToString("00") + this_DateTime.Day.ToString("00");

                // Supprime l'événement spécial s'il existe
                bResult = Globals.My.myOleDB.Special_GetRecords_by_Date(strDate, out myCurrentSpecial);
                if (bResult == true && myCurrentSpecial != null)
                {
                    // Deletes every special already on the target date first, so after the paste
                    // that date holds only the pasted record.
                    for (i = 0; i < myCurrentSpecial.Count; i++)
                    {
                        bResult = Globals.My.myOleDB.Special_DeleteRecord(myCurrentSpecial[i]);
                    }
                }

                // Ajoute la nouvelle occurrence
                cls_OLEDB.Struct_Special mySpecial = Globals.My.CopySpecial.Special[0];
                // Only the first buffered record is pasted. It gets a new key from
                // cls_SystemKey.NewKey and the target date as _DateStart, so the added record does
                // not reuse the source record's key.
                mySpecial._SystemKey = cls_SystemKey.NewKey();
                mySpecial._DateStart = strDate;
                bResult = Globals.My.myOleDB.Special_AddRecord(mySpecial);

                if (Globals.My.CopySpecial.Action == ENUM_ActionCopyPaste.Cut)
                {
                    // Supprime la copie
                    mySpecial = Globals.My.CopySpecial.Special[0];
                    // Under Cut, the buffered source record is deleted after the new record has
                    // been added.
                    bResult = Globals.My.myOleDB.Special_DeleteRecord(mySpecial);
                }

                // Passing false skips the week redraw and leaves it to the caller.
                if (this_Refresh == true)
                {
                    // Actualise l'affichage
                    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
                }
            }
        }
        #endregion

        #region Event
        public void Event_CopyCut(ENUM_ActionCopyPaste action)
        {
            Boolean bResult;
            String strDate;

            // Event copy always works on the currently selected day rather than on a passed date,
            // using the same yyyyMMdd key.
            strDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");

            // The out argument replaces CopyEvent.Event whatever the result; Action and the dialog
            // follow only when the read succeeds with a list.
            bResult = Globals.My.myOleDB.Event_GetRecords_by_Date(strDate, out Globals.My.CopyEvent.Event);
            if (bResult == true && Globals.My.CopyEvent.Event != null)
            {
                Globals.My.CopyEvent.Action = action;
                using (Form frm_CopyPaste = new frm_CopyPaste())
                {
                    frm_CopyPaste.ShowDialog();
                }
            }
        }

        public void Event_Paste()
        {
            if (Globals.My.CopyEvent.Event != null)
            {
                // Copy or Cut is overwritten by Paste before the same frm_CopyPaste dialog opens.
                Globals.My.CopyEvent.Action = ENUM_ActionCopyPaste.Paste;
                using (Form frm_CopyPaste = new frm_CopyPaste())
                {
                    frm_CopyPaste.ShowDialog();
                }
            }
        }
        #endregion
    }
}
