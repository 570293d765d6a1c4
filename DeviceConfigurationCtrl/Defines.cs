using System;
using System.Runtime.InteropServices;

namespace Defines
{
    /// <summary>
    /// A 32-bit word seen as a uint, a float or four bytes. b0 is the least significant byte
    /// (the overlay follows the little-endian memory order of the PC).
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct WORD32
    {
        [FieldOffset(0)] public uint uval;
        [FieldOffset(0)] public float fval;
        [FieldOffset(0)] public byte b0;
        [FieldOffset(1)] public byte b1;
        [FieldOffset(2)] public byte b2;
        [FieldOffset(3)] public byte b3;
    }

    /// <summary>
    /// A 16-bit word seen as a ushort or two bytes; b0 is the least significant byte.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct WORD16
    {
        [FieldOffset(0)] public ushort uval;
        [FieldOffset(0)] public byte b0;
        [FieldOffset(1)] public byte b1;
    }

    /// <summary>
    /// Bootloader commands, echoed back by the device as notifications. They share one switch
    /// with Notifications, so every value of both enums is a distinct byte.
    /// </summary>
    public enum BL_Commands : byte
    {
        CMD_BL_ERASEFLASH = 0xA1,
        CMD_BL_WRITE_FLASH = 0xA2,
        CMD_BL_PROGRAMVERIFY = 0xA3,
        CMD_BL_START_APP = 0xA4
    }

    /// <summary>
    /// Notifications the device sends on its own.
    /// </summary>
    public enum Notifications : byte
    {
        NOT_DL_DELAY_UPDATE = 0xB1,
        NOT_MX_DSP_RESET = 0xB2
    }

    /// <summary>
    /// Raw model number held in DeviceConfiguration.DeviceModel.
    /// </summary>
    public enum DeviceModel : byte
    {
        MAXX = 1,
        HD = 2,
        MINI = 3
    }

    /// <summary>
    /// De-equalizer (flattener) state. 255 is used apart from these as "reset".
    /// </summary>
    public enum FLAT_STATUS : byte
    {
        FLAT_DISABLED = 0,
        FLAT_ENABLED = 1
    }

    /// <summary>
    /// The two memories: PRE is memory A (row 0), POST is memory B (row 1).
    /// </summary>
    public enum PRESETS
    {
        PRE = 0,
        POST = 1
    }

    /// <summary>
    /// Output role codes. Bit 0x08 is left and 0x10 right (mask 24 = has an L/R twin), 0x20 front,
    /// 0x40 rear, 0x60 centre, 0x80 subwoofer. The low three bits name the band of a side:
    /// 0 the whole side (or a crossover over it), 1 mid (MF), 2 mid/high crossover, 3 high (HF),
    /// 4 low (LF). The CT_ names are the wizard's page names for the same codes.
    /// </summary>
    public enum CHANNEL_TYPE : byte
    {
        CT_NONE = 0x00,
        CT_FRONTLEFT = 0x28,
        CT_FRONTLEFT_REAR = 0x2A,
        CT_FRONTLEFT_TOP = 0x2C,
        CT_FRONTRIGHT = 0x30,
        CT_FRONTRIGHT_REAR = 0x32,
        CT_FRONTRIGHT_TOP = 0x34,
        CT_REARLEFT = 0x48,
        CT_REARRIGHT = 0x50,
        CT_FRONTCENTER = 0x60,
        CT_SUBWOOFER = 0x80,
        CT_SUBWOOFER_L = 0x88,
        CT_SUBWOOFER_R = 0x90,

        CHANNEL_TYPE_DOLBY_PLIIX_LF = 0x28,
        CHANNEL_TYPE_DOLBY_L_MF = 0x29,
        CHANNEL_TYPE_DOLBY_PLII_LFCX = 0x2A,
        CHANNEL_TYPE_DOLBY_L_HF = 0x2B,
        CHANNEL_TYPE_DOLBY_L_LF = 0x2C,
        CHANNEL_TYPE_DOLBY_PLIIX_RF = 0x30,
        CHANNEL_TYPE_DOLBY_R_MF = 0x31,
        CHANNEL_TYPE_DOLBY_PLII_RFCX = 0x32,
        CHANNEL_TYPE_DOLBY_R_HF = 0x33,
        CHANNEL_TYPE_DOLBY_R_LF = 0x34,
        CHANNEL_TYPE_DOLBY_S_LF = 0x48,
        CHANNEL_TYPE_DOLBY_LB_HF = 0x4B,
        CHANNEL_TYPE_DOLBY_LB_LF = 0x4C,
        CHANNEL_TYPE_DOLBY_S_RF = 0x50,
        CHANNEL_TYPE_DOLBY_RB_HF = 0x53,
        CHANNEL_TYPE_DOLBY_RB_LF = 0x54,
        CHANNEL_TYPE_DOLBY_C_LF = 0x60,
        CHANNEL_TYPE_DOLBY_CRS = 0x63,
        CHANNEL_TYPE_DOLBY_C = 0x64,
        CHANNEL_TYPE_DOLBY_SUB = 0x80,
        CHANNEL_TYPE_DOLBY_SBL = 0x88,
        CHANNEL_TYPE_DOLBY_SBR = 0x90
    }

    /// <summary>
    /// Driver set of an output: 0x01 woofer (full range), 0x02 mid, 0x04 tweeter, 0x08 subwoofer,
    /// 0x10 drivers linked by a passive crossover (0x13 woofer+mid, 0x15 woofer+tweeter, 0x16
    /// mid+tweeter, 0x17 all three), 0x20 two-way antiphase bridged, 0x40 three-way antiphase.
    /// </summary>
    public enum LOUDSPEAKER_TYPE : byte
    {
        LT_WOOFER = 0x01,
        LT_MID = 0x02,
        LT_TWEETER = 0x04,
        LT_SUBWOOFER = 0x08,
        LT_CROSSOVER = 0x10,

        LOUDSPEAKER_TYPE_UNSPECIFIED = 0x00,
        LOUDSPEAKER_TYPE_FULLRANGE = 0x01,
        LOUDSPEAKER_TYPE_MIDRANGE = 0x02,
        LOUDSPEAKER_TYPE_TWEETER = 0x04,
        LOUDSPEAKER_TYPE_SUBWOOFER = 0x08,
        LOUDSPEAKER_TYPE_2WAY = 0x02,
        LOUDSPEAKER_TYPE_3WAY = 0x05,
        LOUDSPEAKER_TYPE_LINKED_CROSSOVER = 0x10,
        LOUDSPEAKER_TYPE_HF_LINKED_CROSSOVER = 0x11,
        LOUDSPEAKER_TYPE_MF_LINKED_CROSSOVER = 0x14,
        LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED = 0x20,
        LOUDSPEAKER_TYPE_ANTIPHASE_3WAY = 0x40
    }

    /// <summary>
    /// Amplifier models of the wizard's output page, numbered as DeviceConfiguration.DeviceModel.
    /// </summary>
    public enum DEVICEMODELS : byte
    {
        INVALID = 0,
        HAYABUSA4 = 1,
        HAYABUSA5 = 2,
        HAYABUSA7 = 3
    }

    /// <summary>
    /// External amplifier choice, the mode DeviceConfiguration.SetDeviceOutput takes (0 none,
    /// 1 AP1D, 2 AP4D, 3 AP4D and AP1D).
    /// AP49bit and AP59bit are the "internal only" entries of the two smaller models.
    /// </summary>
    public enum EXTERNAL_AMPLIFIERS : byte
    {
        AP49bit = 0,
        AP59bit = 0,
        AP1D = 1,
        AP4D = 2,
        AP41D = 3
    }
}
