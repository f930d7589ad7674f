/*
 * DeepClone copies all four string fields into a new instance; since strings are immutable, the
 * copy shares nothing that can change.
 */
using FPCapture.util;

namespace FPCapture.model
{
    public class Proxy : IDeepCloneable<Proxy>
    {
        public string name { get; set; }
        public string phonenum { get; set; }
        public string id { get; set; }
        public string introducer { get; set; }
        public Proxy DeepClone()
        {
            Proxy proxy = new Proxy();
            proxy.name = this.name;
            proxy.phonenum = this.phonenum;
            proxy.id = this.id;
            proxy.introducer = this.introducer;
            return proxy;
        }
    }
}
