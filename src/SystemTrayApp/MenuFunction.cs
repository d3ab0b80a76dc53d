/*
 * Serializable menu entry holding a title, URL, description and expiry, all stored as strings.
 */
using System;
using System.Windows.Forms;

namespace SystemTrayApp
{
    [Serializable]
    public class MenuFunction
    {
        public string title { set; get; }
        public string url { get; set; }
        public string description { get; set; }
		public string expire { get; set; }
    }
}
