using System;

namespace WizardCtrl
{
    /// <summary>
    /// A wizard message: Index is the page that sends it, MsgId the step and Data its payload
    /// (byte[], bool or int, as the page's protocol says).
    /// </summary>
    public class WizardEventArgs : EventArgs
    {
        public int Index { get; private set; }
        public int MsgId { get; private set; }
        public object Data { get; private set; }

        public WizardEventArgs(int index, int msgId, object data)
        {
            this.Index = index;
            this.MsgId = msgId;
            this.Data = data;
        }
    }
}
