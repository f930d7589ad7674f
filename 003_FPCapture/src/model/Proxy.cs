using FPCapture.util;

namespace FPCapture.model
{
    /// <summary>
    /// An agent's contact details.
    /// </summary>
    public class Proxy : IDeepCloneable<Proxy>
    {
        public string name { get; set; }
        public string phonenum { get; set; }
        public string id { get; set; }
        public string introducer { get; set; }
        /// <summary>
        /// Copies all four string fields.
        /// </summary>
        public Proxy DeepClone()
        {
            Proxy user = new Proxy();
            user.name = this.name;
            user.phonenum = this.phonenum;
            user.id = this.id;
            user.introducer = this.introducer;
            return user;
        }
    }
}
