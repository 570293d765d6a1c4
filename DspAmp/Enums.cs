using System;

namespace DspAmp
{
    /// <summary>
    /// DSP input selected with Message.MsgSource. The normal sources are 0 master, 1 optical and
    /// 2 aux; WIZARD feeds the DSP from the wizard's measurement generator.
    /// </summary>
    enum SOURCE_TYPE : byte
    {
        WIZARD = 3
    }

    /// <summary>
    /// Model numbers as the offline menu and the update check use them.
    /// </summary>
    static class Device
    {
        public const byte AP8 = 3;
        public const byte AP5 = 2;
        public const byte AP4 = 1;
    }

    /// <summary>
    /// OEM customization ids reported by usbdev.CUSTOMIZATION; customer-specific Settings items
    /// carry one of them in their Tag.
    /// </summary>
    static class AP_ENUMS
    {
        public const int CUSTOMIZATION_INSTYLE_AG = 1;
        public const int CUSTOMIZATION_FORD_AG = 2;
        public const int CUSTOMIZATION_INSTYLE_R = 3;
    }

    /// <summary>
    /// Results of WebClient.AutoCheckUpdate (0 no update, -2/-3 errors).
    /// </summary>
    enum WEB_STATUS
    {
        WEB_HAS_UPDATES = 1
    }

    /// <summary>
    /// The button of a WndMessageBox: Ok is the first, Cancel the third of a three-button one.
    /// </summary>
    enum MessageBoxResult
    {
        Ok = MessageBoxResult_Id.MESSAGE_BOX_1,
        Cancel = MessageBoxResult_Id.MESSAGE_BOX_3
    }

    /// <summary>
    /// WndMessageBox.MessageBoxResult: no button, or the number of the button pressed.
    /// </summary>
    enum MessageBoxResult_Id
    {
        MESSAGE_BOX_NONE = 0,
        MESSAGE_BOX_1 = 1,
        MESSAGE_BOX_2 = 2,
        MESSAGE_BOX_3 = 3
    }

    enum ErrorId
    {
        ERR_NOERROR = 0
    }

    /// <summary>
    /// Input bus codes of DeviceIO.InChannels[].ChannelType. The position codes are those of the
    /// outputs (front left 0x28, front right 0x30, rear left 0x48, rear right 0x50, center 0x60,
    /// subwoofer 0x80 and its left/right 0x88/0x90); the front high- and low-level inputs add a
    /// subtype in the low bits, and the two aux bus links and an unused input have codes of their own.
    /// </summary>
    enum INTERNAL_BUSES : byte
    {
        NONE = 0x00,
        BLnk01 = 0x01,
        BLnk02 = 0x02,
        FL = 0x28,
        FL_H = 0x29,
        FL_L = 0x2A,
        FR = 0x30,
        FR_H = 0x31,
        FR_L = 0x32,
        RL = 0x48,
        RR = 0x50,
        SB01 = 0x60,
        SB = 0x80,
        SL = 0x88,
        SR = 0x90
    }

    /// <summary>
    /// The settings kept in config.xml.
    /// </summary>
    class XmlConfig
    {
        public string manufacturer;
        public string language;
        public string check_for_updates_on_startup;
    }
}
