using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WizardCtrl
{
    /// <summary>
    /// Up/down selector over a list of outputs. The list is filled by its owner; CurrentIndex is
    /// the selected entry (-1 none). OnSelectedItemChanged is raised only when the user steps
    /// with the buttons, not when the owner sets CurrentIndex.
    /// </summary>
    public partial class ObjectUpDown : UserControl
    {
        public delegate void OnSelectedItemChangedHandler(object sender, EventArgs e);
        public event OnSelectedItemChangedHandler OnSelectedItemChanged;

        private List<UpDownItem> object_list = new List<UpDownItem>();
        private int current_index = -1;

        public ObjectUpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The choices. After changing the list, set CurrentIndex to show the new selection.
        /// </summary>
        public List<UpDownItem> ObjectList
        {
            get { return object_list; }
        }

        /// <summary>
        /// Index of the selected entry in ObjectList. A value outside the list selects nothing
        /// (-1).
        /// </summary>
        public int CurrentIndex
        {
            get { return current_index; }
            set
            {
                if (value >= 0 && value < object_list.Count)
                    current_index = value;
                else
                    current_index = -1;
                TxtItem.Text = (current_index != -1) ? object_list[current_index].Label : String.Empty;
            }
        }

        /// <summary>
        /// Display row (OutChannelConfig.ChannelIndex) of the selected output, -1 when none.
        /// </summary>
        public int CurrentLogicalIndex
        {
            get { return IsValid() ? object_list[current_index].LogicalIndex : -1; }
        }

        /// <summary>
        /// OutChannels index of the selected output, -1 when none.
        /// </summary>
        public int CurrentPhysicalIndex
        {
            get { return IsValid() ? object_list[current_index].PhysicalIndex : -1; }
        }

        /// <summary>
        /// The owner may change ObjectList after selecting, so the index is checked on each read.
        /// </summary>
        private bool IsValid()
        {
            return current_index >= 0 && current_index < object_list.Count;
        }

        /// <summary>
        /// Steps through the list, wrapping at both ends. With nothing selected, up selects the
        /// first entry and down the last.
        /// </summary>
        private void Step(int delta)
        {
            if (object_list.Count == 0)
                return;

            if (!IsValid())
                CurrentIndex = (delta > 0) ? 0 : object_list.Count - 1;
            else
                CurrentIndex = (current_index + delta + object_list.Count) % object_list.Count;

            if (OnSelectedItemChanged != null)
                OnSelectedItemChanged(this, EventArgs.Empty);
        }

        private void BtnUp_Click(object sender, RoutedEventArgs e)
        {
            Step(1);
        }

        private void BtnDown_Click(object sender, RoutedEventArgs e)
        {
            Step(-1);
        }
    }
}
