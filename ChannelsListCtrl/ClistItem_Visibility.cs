namespace ChannelsListCtrl
{
    public partial class ChannelsList
    {
        /// <summary>
        /// Values of the ChannelSelection entries that callers compare with.
        /// </summary>
        public static class ClistItem_Visibility
        {
            /// <summary>
            /// A row added to the selection with Ctrl (SetChannelSelection with multiple set). The
            /// single selection (1) is the edited channel itself, which callers read through
            /// GetSelectedChannel.
            /// </summary>
            public const int ClistItem_VisSelected = 2;
        }
    }
}
