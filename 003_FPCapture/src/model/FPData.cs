/*
 * Serializable record of one fingerprint image, keyed by its source bitmap path, with point lists
 * and an integer list.
 */
using System.Collections.Generic;
using System;
using System.Drawing;

namespace FPCapture.model
{    
    [Serializable]
    public class FPData
    {
        public String src_bmp_path { get; set; }
        public List<Point> cores { get; set; }
        public List<Point> triangles { get; set; }
        public List<int> rcs { get; set; }
    }
}
