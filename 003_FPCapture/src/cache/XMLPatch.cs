/*
 * Rewrites an object read from XML as a JSON file beside the XML file and reports whether the
 * write succeeded.
 */
using FPCapture.io;
using FPCapture.log;
using FPCapture.util;
using System;

namespace FPCapture.cache
{
    class XMLPatch
    {
        public static bool patch(Object obj, String xmlpath)
        {
            // Drops the last four characters and appends .json, so "u1.xml" becomes "u1.json".
            String jsonpath = xmlpath.Substring(0, xmlpath.Length - 4) + ".json";
            try
            {
                Writer.WriteJsonObject(obj, jsonpath);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e, "patch error");
                PathUtil.Delete(jsonpath);
            }
            return false;
        }
    }
}
