/*
 * Works out the moon's phase for a date and returns a matching image from the application's
 * resources. Phase turns the date into a day number and reduces it to a position within the moon's
 * cycle. It yields a resource name from Lune_00 to Lune_29. Show loads that image, and Croissant
 * maps a few of those numbers to named phases.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

using Telmetec;

namespace Telmetec.Lune
{
    public class cls_Lune
    {
        public enum ENUM_Lune
        {
            Nouvelle=0,
            Début=1,
            Pleine=2,
            Fin=3,
            Autre=4
        }
        //
        // xPanel de la lune
        //
        public static xControls.xPanel xpaLune = null;
        //
        public static Image Show(DateTime this_Date)
        {
            string sPhase = Phase(this_Date);
            return _Image(sPhase);
        }
        //
        // Ou en est la lune par rapport à cette date
        //
        public static ENUM_Lune Croissant(DateTime this_Date)
        {
            // Phase numbers not listed below stay Autre.
            ENUM_Lune i= ENUM_Lune.Autre;
            string sPhase = Phase(this_Date);
            switch (sPhase.Replace("Lune_", ""))
            {
                case "00":
                case "29":
                    i = ENUM_Lune.Nouvelle;
                    break;
                case "07":
                    i = ENUM_Lune.Début;
                    break;
                case "14":
                case "15":
                    i = ENUM_Lune.Pleine;
                    break;
                case "22":
                    i = ENUM_Lune.Fin;
                    break;
                default:
                    break;
            }
            return i;
        }
        //
        private static string Phase(DateTime this_Date)
        {
            int iJulianDay, iDay, iMonth, iYear, iB, iE, iN;
            double iC, iCycle;

            // Computes the Julian Day
            iDay = this_Date.Day;
            iMonth = this_Date.Month;
            iYear = this_Date.Year;

            // Integer division makes (12 - month)/10 equal 1 only for January and February, so
            // those count in the previous year. The month shift then puts March at 0, January at
            // 10 and February at 11.
            iYear = (iYear - (12 - iMonth) / 10);
            iMonth = iMonth + 9;
            if (iMonth >= 12)
                iMonth = iMonth - 12;

            iC = Convert.ToDouble(iYear) + Convert.ToDouble(4712);
            iC = Convert.ToDouble(365.25) * iC;
            iB = (int)iC;
            
            iC = Convert.ToDouble(iMonth) * Convert.ToDouble(30.6);
            iC = iC + Convert.ToDouble(0.5);
            iE = (int)iC;

            // iN is a century correction. For a year value of 2000: 20 + 49 = 69, times 0.75 =
            // 51.75, minus 38 = 13.75, which truncates to 13.
            iC = Convert.ToDouble(iYear) / Convert.ToDouble(100);
            iC = iC + Convert.ToDouble(49);
            iC = iC * Convert.ToDouble(0.75);
            iC = iC - Convert.ToDouble(38);
            iN = (int)iC;

            iJulianDay = iB + iE + iDay + 59;
            if (iJulianDay > 2299160)
            {
                // Gregorian calendar
                iJulianDay = iJulianDay - iN;
            }

            // Only the fractional part is kept as the position within the current cycle. Dates
            // before the reference give a negative fraction, and the following line lifts it back
            // into 0..1.
            iC = Convert.ToDouble(iJulianDay) - Convert.ToDouble(2451550.1);
            iC = iC / Convert.ToDouble(29.53058868);
            iCycle = iC;
            iCycle = iCycle - (int)iCycle;

            if (iCycle < 0.0) iCycle = iCycle + 1;
            iC = iCycle * Convert.ToDouble(29.53);

            // The fraction is scaled by 29.53 and truncated, so i runs from 0 to 29 and is padded
            // to two digits.
            int i = (int)iC;
            return String.Format("Lune_" + i.ToString("00"));
        }
        //
        private static Image _Image(string this_Image)
        {
            Image img;
            try
            {
                ResourceManager _Resource = Calendar.Properties.Resources.ResourceManager;
                // GetObject returns null for an unknown name, so Show can return null as well as
                // an image.
                img = (Image)_Resource.GetObject(this_Image);
                _Resource = null;
            }
            catch (Exception ex)
            {
                img = null;
            }
            return img;
        }
    }           // END CLASS
}               // END NAMESPACE
