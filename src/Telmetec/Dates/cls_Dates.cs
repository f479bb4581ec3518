using System;
using System.Globalization;

namespace Telmetec.Dates
{
    /// <summary>
    /// Dates du programme : les dates sont des chaînes "yyyyMMdd"; les noms des jours et des mois
    /// sont ceux de la culture courante, pour que Convert.ToDateTime les relise.
    /// </summary>
    public static class cls_Dates
    {
        #region ### Public Methods ###

        /// <summary>
        /// Met une date "yyyyMMdd" au format donné : YYYY, MM, MMM, MMMM, DD, DDDD; les autres
        /// caractères sont copiés. Rend "" pour une date illisible.
        /// </summary>
        public static string Format_Date2String(string this_Date, string this_Format, bool this_FirstUpper = false)
        {
            DateTime dt;
            if (this_Date == null || !DateTime.TryParseExact(this_Date, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return "";
            }

            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            var sb = new System.Text.StringBuilder();
            int i = 0;
            while (i < this_Format.Length)
            {
                string sRest = this_Format.Substring(i);
                if (sRest.StartsWith("YYYY")) { sb.Append(dt.Year.ToString("0000")); i += 4; }
                else if (sRest.StartsWith("MMMM")) { sb.Append(dtfi.GetMonthName(dt.Month)); i += 4; }
                else if (sRest.StartsWith("MMM")) { sb.Append(dtfi.GetAbbreviatedMonthName(dt.Month)); i += 3; }
                else if (sRest.StartsWith("MM")) { sb.Append(dt.Month.ToString("00")); i += 2; }
                else if (sRest.StartsWith("DDDD")) { sb.Append(dtfi.GetDayName(dt.DayOfWeek)); i += 4; }
                else if (sRest.StartsWith("DD")) { sb.Append(dt.Day.ToString("00")); i += 2; }
                else { sb.Append(this_Format[i]); i++; }
            }
            return FirstUpper(sb.ToString(), this_FirstUpper);
        }

        public static string Nom_du_Jour(DayOfWeek this_Day, bool this_FirstUpper)
        {
            return FirstUpper(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(this_Day), this_FirstUpper);
        }

        public static string Nom_du_Mois(int this_Month, bool this_FirstUpper)
        {
            return FirstUpper(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(this_Month), this_FirstUpper);
        }

        /// <summary>
        /// Nombre de jours du mois de la date "yyyyMMdd".
        /// </summary>
        public static int Date_Get_Last_Day_Of_Month(string this_Date)
        {
            return DateTime.DaysInMonth(Convert.ToInt32(this_Date.Substring(0, 4)), Convert.ToInt32(this_Date.Substring(4, 2)));
        }

        /// <summary>
        /// Lundi = 1 ... Dimanche = 7.
        /// </summary>
        public static int Indice_du_Jour(DayOfWeek this_Day)
        {
            return this_Day == DayOfWeek.Sunday ? 7 : (int)this_Day;
        }

        public static bool Bissextil(int this_Year)
        {
            return DateTime.IsLeapYear(this_Year);
        }

        #endregion

        #region ### Private Methods ###

        private static string FirstUpper(string this_Text, bool this_FirstUpper)
        {
            if (!this_FirstUpper || this_Text.Length == 0)
            {
                return this_Text;
            }
            return this_Text.Substring(0, 1).ToUpper() + this_Text.Substring(1);
        }

        #endregion
    }
}
