/*
 * Builds a record key from the current local time and a new GUID. The key is eight date digits, an
 * underscore, six time digits, an underscore and the GUID's 32 upper-case hexadecimal digits, 48
 * characters in all.
 */
using System;


namespace Telmetec.OLEDB
{
    static class cls_SystemKey
    {
        //
        //
        // 
        public static string NewKey()
        {
            DateTime DtKey = DateTime.Now;
            String stringKey = "";

            stringKey = stringKey + DtKey.Year.ToString("0000")
                          + DtKey.Month.ToString("00")
                          + DtKey.Day.ToString("00");
            stringKey = stringKey + "_" + DtKey.Hour.ToString("00")
                          + DtKey.Minute.ToString("00")
                          + DtKey.Second.ToString("00");
            // The time part has one-second resolution, so the GUID is what tells apart keys made
            // in the same second; the zero-padded timestamp makes keys sort by creation time.
            stringKey = stringKey + "_" + Guid.NewGuid().ToString().Replace("-", "").ToUpper();
            return stringKey;
        }
    }
}       // END NAMESPACE
