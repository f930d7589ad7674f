/*
 * Checks a required string and throws EmptyStrException with the caller's message when it is null,
 * empty or only whitespace, such as "  ".
 */
using System;

namespace FPCapture.util
{
    public class EmptyStrException : Exception
    {
        public EmptyStrException(string message) : base(message)
        {
        }
    }
    public class StringUtil
    {
        public static void checkNullOrEmpty(string str, string errormessage)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str))
            {
                throw new EmptyStrException(errormessage);
            }
        }
    }
}
