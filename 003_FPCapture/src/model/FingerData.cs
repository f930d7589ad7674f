/*
 * Serializable record for one finger: its index, a type string, two integers, and that finger's
 * image records.
 */
using System;
using System.Collections.Generic;

namespace FPCapture.model
{
    [Serializable]
    public class FingerData
    {
        
        public int finger_index { get; set; }

        public String type { get; set; }

        public int rc { get; set; }

        public int remark { get; set; }
        
        public List<FPData> fpDatas { get; set; }

    }
}
