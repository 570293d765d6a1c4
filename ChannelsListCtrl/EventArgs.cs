/*
 * ObjEventArgs carries any payload, starting as a new object instead of null; HelpEventArgs
 * carries a code string.
 */
using System;

namespace ChannelsListCtrl
{
    public class ObjEventArgs : EventArgs
    {
        public object value;

        public ObjEventArgs()
            : base()
        {
            value = new object();
        }
    }

    public class HelpEventArgs : EventArgs
    {
        public String Code;
        public HelpEventArgs(String code)
        {
            this.Code = code;
        }
    }
}
