using System;

namespace CarConfigCtrl
{
    /// <summary>
    /// Output category codes, the low byte of OutChannelConfig.ChannelType. Only the bits in
    /// CT_CATEGORY_MASK choose where a channel is drawn; the values match the masks that
    /// ChannelConfig.UpdateDrawing tests.
    /// </summary>
    public enum CHANNEL_TYPE
    {
        CT_FRONTLEFT = 0x28,
        CT_FRONTRIGHT = 0x30,
        CT_REARLEFT = 0x48,
        CT_REARRIGHT = 0x50,
        CT_CENTER = 0x60,
        CT_SUBWOOFER = 0x80,
        CT_SUBWOOFERLEFT = 0x88,
        CT_SUBWOOFERRIGHT = 0x90,
        CT_CATEGORY_MASK = 0xF8
    }

    /// <summary>
    /// Listening seat used as the delay reference. The values are the raw numbers stored per
    /// preset in DeviceConfiguration.DelayReferencePosition.
    /// </summary>
    public enum REFERENCE_POSITION
    {
        RP_FRONTLEFT = 0,
        RP_FRONTCENTER = 1,
        RP_FRONTRIGHT = 2,
        RP_REARCENTER = 3
    }
}
