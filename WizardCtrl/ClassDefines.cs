namespace WizardCtrl
{
    public class ClassDefines
    {
        /// <summary>
        /// ChannelSetup's verdict on the output numbers: CHANNEL_INDEX when no two positions share
        /// an output, CHANNEL_INDEX_ALREADY_IN_USE when they do.
        /// </summary>
        public enum ConfigurationWarning
        {
            CHANNEL_INDEX = 0,
            CHANNEL_INDEX_ALREADY_IN_USE = 1
        }
    }
}
