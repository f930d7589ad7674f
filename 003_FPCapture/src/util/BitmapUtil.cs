/*
 * Loads images through a process-wide cache that holds up to 5000 entries keyed by full path and
 * evicts the least recently used. LoadImage checks the cache and reads from disk only on a miss.
 * Only successful loads are cached, so a missing file is retried on every call. SaveImage and
 * DeleteImage update the cache together with the file. RUCache stamps each put and get with a
 * counter, and TimedValue pairs each value with its stamp.
 */
using FPCapture.log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace FPCapture.util
{
    public class BitmapUtil
    {
        public static Image LoadImage(string workspace, string path)
        {
            // A null or empty relative path returns null without touching the cache.
            if (String.IsNullOrEmpty(path))
            {
                return null;
            }
            return BitmapUtil.LoadImage(System.IO.Path.Combine(workspace, path));
        }
        public static Image LoadImage(string path)
        {
            // A hit also refreshes the entry's stamp, which protects frequently used images from
            // eviction.
            Image img = BitmapUtil.__imageCache.get(path);
            if (img == null)
            {
                img = BitmapUtil.LoadImageFromFile(path);
                if (img != null)
                {
                    BitmapUtil.__imageCache.put(path, img);
                }
            }
            return img;
        }
        /// <summary>
        /// Caches under the combined path, as LoadImage(workspace, path) does.
        /// </summary>
        public static void SaveImage(System.Drawing.Image img, string workspace, string path)
        {
            string fullPath = System.IO.Path.Combine(workspace, path);
            BitmapUtil.__imageCache.put(fullPath, img);
            img.Save(fullPath, ImageFormat.Bmp);
        }
        public static void DeleteImage(string path)
        {
            // Removing the entry from the cache first makes a later LoadImage go to disk; with the
            // file gone, it returns null.
            BitmapUtil.__imageCache.remove(path);
            File.Delete(path);
        }
        private static Image LoadImageFromFile(string path)
        {
            try
            {
                // The image keeps reading its stream, so the stream stays open: a copy in memory.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (Exception ex)
            {
                Logger.Log(Level.ERROR, ex, "加载图片失败 {0}", path);
                return null;
            }
        }
        private static RUCache<string, Image> __imageCache = new RUCache<string, Image>(5000);
    }
    /// <summary>
    /// Time is a stamp from the cache's own counter, not a clock reading.
    /// </summary>
    public class TimedValue<V>
    {
        public V Value
        {
            get; set;
        }
        public long Time
        {
            get; set;
        }
        public TimedValue(V value, long time)
        {
            this.Value = value;
            this.Time = time;
        }
    }
    public class RUCache<K, V>
    {
        private Dictionary<K, TimedValue<V>> __cached;
        private int __maxSize;
        /// <summary>
        /// Increases by one on every put and every hit, so a higher stamp means more recent use.
        /// </summary>
        private long __time;
        public RUCache(int size)
        {
            this.__cached = new Dictionary<K, TimedValue<V>>();
            this.__maxSize = size;
            this.__time = 0;
        }
        /// <summary>
        /// Replaces any existing value for the key and gives it a fresh stamp. A new key in a full
        /// cache drops the least recently used entry.
        /// </summary>
        public void put(K k, V v)
        {
            lock (this)
            {
                if (this.__cached.ContainsKey(k))
                {
                    this.__cached.Remove(k);
                    this.__cached[k] = new TimedValue<V>(v, this.__time++);
                }
                else
                {
                    // When full, the entry with the oldest stamp makes room.
                    if (this.__cached.Count >= this.__maxSize)
                    {
                        // Example with size 2: put a (stamp 0), put b (1), get a (stamp 2); then
                        // put c finds the cache full and drops b, which has the lowest stamp.
                        // Finding that entry sorts all entries, so eviction cost grows with cache
                        // size.
                        this.__cached.Remove(this.__cached.OrderBy(e => e.Value.Time).First().Key);
                    }
                    this.__cached[k] = new TimedValue<V>(v, this.__time++);
                }
            }
        }
        public V get(K k)
        {
            lock (this)
            {
                if (this.__cached.ContainsKey(k))
                {
                    TimedValue<V> tv = this.__cached[k];
                    tv.Time = this.__time++;
                    return tv.Value;
                }
                // A miss returns default(V), which is null for reference types such as Image.
                return default(V);
            }
        }
        public V remove(K k)
        {
            lock (this)
            {
                if (this.__cached.ContainsKey(k))
                {
                    V v = this.__cached[k].Value;
                    this.__cached.Remove(k);
                    return v;
                }
                return default(V);
            }
        }
    }
}
