/*
 * Keeps analysis results in two lists: finger records keyed by finger_index and image records
 * keyed by src_bmp_path. Each Get scans its list and returns the first match or null. Each Set
 * creates the list on first write, removes the old record found by Get, and appends the new one,
 * so a replaced record moves to the end.
 */
using System;
using System.Collections.Generic;

namespace FPCapture.model
{
    [Serializable]
    public class AnalyzeData
    {
        public List<FingerData> fingers { get; set; }
        public List<FPData> fpDatas { get; set; }

        public FingerData GetFingerData(int index)
        {
            if (this.fingers == null)
            {
                return null;
            }
            foreach (FingerData data in this.fingers)
            {
                if (data.finger_index == index)
                {
                    return data;
                }
            }
            return null;
        }
        public void SetFingerData(FingerData data)
        {
            FingerData olddata = this.GetFingerData(data.finger_index);
            if (this.fingers == null)
            {
                this.fingers = new List<FingerData>();
            }
            if (olddata != null)
            {
                this.fingers.Remove(olddata);
            }
            this.fingers.Add(data);
        }
        public FPData GetFPData(string src_bmp_path)
        {
            if (src_bmp_path == null || this.fpDatas == null)
            {
                return null;
            }
            foreach (FPData data in this.fpDatas)
            {
                if (src_bmp_path.Equals(data.src_bmp_path))
                {
                    return data;
                }
            }
            return null;
        }
        /// <summary>
        /// The old record is looked up by the argument, but later GetFPData calls match the stored
        /// fpData's own src_bmp_path, so the two should agree.
        /// </summary>
        public void SetFPData(string src_bmp_path, FPData fpData)
        {
            FPData data = this.GetFPData(src_bmp_path);
            if (this.fpDatas == null)
            {
                this.fpDatas = new List<FPData>();
            }
            if (data != null) 
            {
                this.fpDatas.Remove(data); 
            }
            this.fpDatas.Add(fpData);
        }
    }
}
