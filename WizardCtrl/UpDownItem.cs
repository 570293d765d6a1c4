using System;

namespace WizardCtrl
{
    /// <summary>
    /// One choice of an ObjectUpDown: an output (its OutChannels index and its display row) and
    /// the label shown for it.
    /// </summary>
    public class UpDownItem
    {
        public int PhysicalIndex { get; private set; }
        public int LogicalIndex { get; private set; }
        public String Label { get; private set; }

        public UpDownItem(int physicalIndex, int logicalIndex, String label)
        {
            this.PhysicalIndex = physicalIndex;
            this.LogicalIndex = logicalIndex;
            this.Label = label;
        }
    }
}
