/*
 * Converts between FType enum values and their names, parsing one name or listing every name.
 */
using System;

namespace PDF
{
    public class FTypeUtil
    {
        public static FType valueOf(String str)
        {
            return (FType)Enum.Parse(typeof(FType), str);
        }

        public static String[] getFTypes()
        {
            return Enum.GetNames(typeof(FType));
        }
    }
}
