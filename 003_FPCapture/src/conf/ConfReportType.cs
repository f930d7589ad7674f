/*
 * Holds a fixed, ordered table of report-type keys and display labels, built once by the static
 * constructor. The table is split into two parallel arrays, where keys[i] belongs to values[i].
 * Lookups go in either direction by linear search and return -1 or null when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace FPCapture.conf
{
    public class ConfReportType
    {

        /// <summary>
        /// A list rather than a dictionary, so the arrays keep the order of the put calls.
        /// </summary>
        private static readonly List<KeyValuePair<String, String>> prop = new List<KeyValuePair<string, string>>();
        private static readonly String[] keys;
        private static readonly String[] values;
        private static void put(String key, String value)
        {
            prop.Add(new KeyValuePair<String, string>(key, value));
        }
        static ConfReportType()
        {
            put("full", "WZ: 完整版报告");
            put("jh", "JH: 68精华版");
            put("et", "ET: 6-12岁儿童版");
            put("gaokao", "GK: 高考版报告");
            put("career", "ZY: 职业版报告");
            put("learn", "XX: 学习版报告");
            put("stt", "XX-LX: 学习类型分析报告");
            put("8i", "ZN-8: 八大智能分析报告");
            put("10f", "ZH-10: 十指综合分析报告");
            put("4f", "RG-4: 先天综合人格分析报告");
            put("2f", "RG-2: 先天人格分析报告");
            put("xqb", "XQB: 兴趣班版报告");
            put("public", "GY: 公益版报告");
            put("college", "GY-DX: 大学生公益版报告");
            put("cd", "CD: 采集数据");
            // Both arrays have the same length and share indexes, and every lookup below depends
            // on that pairing.
            keys = new String[prop.Count];
            values = new String[prop.Count];
            for (int i = 0; i < prop.Count; i++)
            {
                keys[i] = prop[i].Key;
                values[i] = prop[i].Value;
            }
        }
        /// <summary>
        /// Returns the shared array itself, not a copy, so a caller's writes to it change every
        /// later lookup.
        /// </summary>
        public static String[] GetKeys()
        {
            return keys;
        }

        public static String[] GetValues()
        {
            return values;
        }

        /// <summary>
        /// Uses string.Equals, which is ordinal and case-sensitive: "jh" gives 1, while "JH" or
        /// null gives -1. If a key appeared twice, the first match would win.
        /// </summary>
        public static int KeyIndex(String key)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i].Equals(key))
                {
                    return i;
                }
            }
            return -1;
        }

        public static int ValueIndex(String value)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i].Equals(value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a key to its label through the shared index; for example, "full" gives values[0].
        /// An unknown key returns null.
        /// </summary>
        public static String GetValue(String key)
        {
            int index = KeyIndex(key);
            if (index == -1)
            {
                return null;
            }
            return values[index];
        }

        public static String GetKey(String value)
        {
            int index = ValueIndex(value);
            if (index == -1)
            {
                return null;
            }
            return keys[index];
        }
    }
}
