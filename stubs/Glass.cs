// Part of the sensor stand-ins (see README): the sensor's glass is a folder, and an image file put
// there is a finger placed on the sensor. Taking the finger loads the image and removes the file.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace ZKStubs
{
    public static class Glass
    {
        /// <summary>
        /// Returns the oldest image on the glass, or null when there is none or it cannot be read
        /// yet (a file still being written is tried again on the next poll).
        /// </summary>
        public static Bitmap Take(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string file = Directory.GetFiles(dir).OrderBy(File.GetLastWriteTimeUtc).FirstOrDefault();
            if (file == null)
            {
                return null;
            }
            try
            {
                Bitmap bmp;
                using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                using (var img = Image.FromStream(stream))
                {
                    bmp = new Bitmap(img);
                }
                File.Delete(file);
                return bmp;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
