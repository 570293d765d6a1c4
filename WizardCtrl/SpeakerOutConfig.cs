namespace WizardCtrl
{
    /// <summary>
    /// The speaker layout of the wizard, one slot per speaker position (ChannelSetup.NCHSOUT).
    /// SpeakerSetup fills the types and bridge flags, ChannelSetup the chosen outputs. A slot
    /// that is not filled reads as CT_NONE with output -1.
    /// </summary>
    public class SpeakerOutConfig
    {
        public Defines.CHANNEL_TYPE[] ChannelType;
        public Defines.LOUDSPEAKER_TYPE[] LoudspeakerType;
        public bool[] IsBridged;
        public int[] ChannelIndex;
        public int[] PhysicalIndex;

        public SpeakerOutConfig()
        {
            ChannelType = new Defines.CHANNEL_TYPE[ChannelSetup.NCHSOUT];
            LoudspeakerType = new Defines.LOUDSPEAKER_TYPE[ChannelSetup.NCHSOUT];
            IsBridged = new bool[ChannelSetup.NCHSOUT];
            ChannelIndex = new int[ChannelSetup.NCHSOUT];
            PhysicalIndex = new int[ChannelSetup.NCHSOUT];
            for (int i = 0; i < ChannelSetup.NCHSOUT; i++)
            {
                ChannelType[i] = Defines.CHANNEL_TYPE.CT_NONE;
                ChannelIndex[i] = -1;
                PhysicalIndex[i] = -1;
            }
        }
    }
}
