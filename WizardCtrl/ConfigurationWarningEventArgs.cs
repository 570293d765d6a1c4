using System;

namespace WizardCtrl
{
    /// <summary>
    /// Verdict of a wizard page on its layout. SpeakerSetup raises it with a ConfigState (WARN
    /// when the outputs are enough, ERROR when not); ChannelSetup raises it with a
    /// ClassDefines.ConfigurationWarning value cast to int.
    /// </summary>
    public class ConfigurationWarningEventArgs : EventArgs
    {
        public enum ConfigState
        {
            WARN = 0,
            ERROR = 1
        }

        public ConfigState State { get; private set; }
        public int Warning { get; private set; }

        public ConfigurationWarningEventArgs(int warning)
        {
            this.Warning = warning;
        }

        public ConfigurationWarningEventArgs(ConfigState state)
        {
            this.State = state;
        }
    }
}
