using System;

namespace Telmetec.Flags
{
    public static class cls_Flags
    {
        /// <summary>
        /// Vrai quand tous les bits de this_Flag sont dans this_Value.
        /// </summary>
        public static bool IsSet(this Enum this_Value, Enum this_Flag)
        {
            long lFlag = Convert.ToInt64(this_Flag);
            return (Convert.ToInt64(this_Value) & lFlag) == lFlag;
        }
    }
}
