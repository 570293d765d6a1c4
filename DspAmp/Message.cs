/*
 * Encodes amplifier settings and queries as fixed-size USB command packets and decodes the
 * replies. Each method fills the shared usbdev.WR_PACKET and sends it. Index 0 holds an opcode.
 * Index 1 holds a marker: 0xff for every request sent with ReadRequest and 0x00 for most sent with
 * WriteRequest, so opcodes 0x0B and 0x94 serve both reading and writing. Arguments follow from
 * index 2, usually with 0xff padding, and replies are parsed from usbdev.RD_PACKET starting at
 * index 1. Both static fields must be assigned before any call, and since every method reuses the
 * same two buffers, one exchange must finish before another begins. Except for Ping, every method
 * that finds usbdev set calls wnd_main.StopPing before touching the buffers and StartPing on each
 * way out, and query methods report false only when an exchange with an attached device fails.
 */
using DeviceConfigurationCtrl;
using System;
using System.Text;
using USBCommLib;
using System.Windows.Threading;

namespace DspAmp
{
    static class Message
    {
        /// <summary>
        /// Device handle shared by every method; when it is null nothing is sent and any out values
        /// get fixed defaults. Its WR_PACKET and RD_PACKET buffers are reused by every exchange, so
        /// their contents change on each call.
        /// </summary>
        public static USBDevice usbdev;
        /// <summary>
        /// Window whose StopPing and StartPing bracket each exchange. It must be set whenever
        /// usbdev is set, and MsgDspRead and MsgDspWrite call StartPing even when usbdev is null,
        /// so those two need it assigned regardless.
        /// </summary>
        public static MainWindow wnd_main;
        /// <summary>
        /// CrossoverEventArgs.MessageType of an L-R link change from the filter settings panel
        /// (FilterSettingsCtrl.CrossoverEventArgs.MSG_LR_LINK_XO).
        /// </summary>
        public const int MSG_LR_LINK_XO = 1;

        /// <summary>
        /// Sends opcode 0x79 with the channel at index 2 and the value at index 3; the value is
        /// passed through unchanged, so the caller chooses its encoding.
        /// </summary>
        public static void MsgChannelMute(byte ch, byte val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                // A handle can exist for a detached device; then no packet is built, but StartPing
                // below still runs, so the ping is resumed whenever it was stopped here.
                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x79;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = ch;
                    usbdev.WR_PACKET[3] = val;
                    // Padding with 0xff from index 4 to the end keeps bytes from the previous
                    // message out of this packet.
                    for (int i = 4; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }
                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Same layout as MsgChannelMute with opcode 0x78: channel at index 2, value at index 3,
        /// 0xff from index 4 on.
        /// </summary>
        public static void MsgChannelSolo(byte ch, byte val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x78;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = ch;
                    usbdev.WR_PACKET[3] = val;
                    for (int i = 4; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x7E with preset pr at index 2, channel at index 3 and the four bytes of
        /// the float level at indexes 4 to 7, then 0xff padding from index 8.
        /// </summary>
        public static void MsgChannelLevel(byte pr, byte ch, float val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    // The code sets fval and then reads b0 to b3, using WORD32 to expose the
                    // float's bytes rather than converting the number.
                    Defines.WORD32 data = new Defines.WORD32();
                    data.fval = val;
                    usbdev.WR_PACKET[0] = 0x7E;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = pr;
                    usbdev.WR_PACKET[3] = ch;
                    // The float bytes go out b3 first, the reverse of the b0-first order used for
                    // the EQ, crossover and pinpoint fields; changing this order changes what the
                    // device receives for the level.
                    usbdev.WR_PACKET[4] = data.b3;
                    usbdev.WR_PACKET[5] = data.b2;
                    usbdev.WR_PACKET[6] = data.b1;
                    usbdev.WR_PACKET[7] = data.b0;
                    for (int i = 8; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x50 with the four float bytes at indexes 2 to 5, b3 first as in
        /// MsgChannelLevel, and 0xff from index 6.
        /// </summary>
        public static void MsgMasterVolume(float val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    Defines.WORD32 data = new Defines.WORD32();
                    data.fval = val;
                    usbdev.WR_PACKET[0] = 0x50;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = data.b3;
                    usbdev.WR_PACKET[3] = data.b2;
                    usbdev.WR_PACKET[4] = data.b1;
                    usbdev.WR_PACKET[5] = data.b0;
                    for (int i = 6; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Same encoding as MsgMasterVolume but with opcode 0x0D: float bytes at indexes 2 to 5 in
        /// b3-to-b0 order, padding from index 6.
        /// </summary>
        public static void MsgSubwooferVolume(float val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    Defines.WORD32 data = new Defines.WORD32();
                    data.fval = val;
                    usbdev.WR_PACKET[0] = 0x0D;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = data.b3;
                    usbdev.WR_PACKET[3] = data.b2;
                    usbdev.WR_PACKET[4] = data.b1;
                    usbdev.WR_PACKET[5] = data.b0;
                    for (int i = 6; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends a channel's biquad set in two packets with opcode 0x73. The first holds filters 0,
        /// 2, 4 and so on, the second filters 1, 3, 5 and so on, 12 bytes per filter (P1, P2, P3 as
        /// four bytes each) from index 4. Filters must hold at least two entries. With 10 filters
        /// each packet carries 5 filters, 60 bytes, filling indexes 4 to 63, so the packet must be
        /// at least 64 bytes long.
        /// </summary>
        public static void MsgEq(byte pr, byte ch, BiquadParams[] filters, byte bypass)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    // first 6 coefficients
                    int i;
                    byte cmd1, cmd2;
                    Defines.WORD32 data = new Defines.WORD32();

                    usbdev.WR_PACKET[0] = 0x73;
                    usbdev.WR_PACKET[1] = 0x00;
                    // Index 2 selects the half: bit 0x10 is clear here for the even filters and
                    // set in the second packet. pr is ORed in, so it must stay below 0x10 to keep
                    // that bit meaningful.
                    cmd1 = (byte)(0x00 | pr);
                    usbdev.WR_PACKET[2] = cmd1;
                    // Only bypass == 1 sets bit 0x10 in the channel byte; any other value,
                    // including 2 or 0xff, leaves it clear. The channel must stay below 0x10 for
                    // the same reason as pr.
                    if (bypass == 1)
                        cmd2 = (byte)(0x10 | ch);
                    else
                        cmd2 = (byte)(0x00 | ch);
                    usbdev.WR_PACKET[3] = cmd2;
                    i = 4;
                    // Filter 0 is written first, and the loop below then appends filters 2, 4 and
                    // so on, so packet 1 carries only even-indexed filters.
                    data.uval = filters[0].P1;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = filters[0].P2;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = filters[0].P3;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    // Steps by 2 from index 2: with 6 filters this writes filters 2 and 4, leaving
                    // i at 4 + 3 * 12 = 40.
                    for (int j = 2; j < filters.Length; j += 2)
                    {
                        data.uval = filters[j].P1;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = filters[j].P2;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = filters[j].P3;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                    }

                    // The first packet must go out before the buffer is reused for the odd
                    // filters.
                    usbdev.WriteRequest(true);

                    // second 6 coefficients
                    cmd1 = (byte)(0x10 | pr);
                    // Bytes 0, 1 and 3 are still in WR_PACKET from the first packet, so only index
                    // 2 changes, now with bit 0x10 set.
                    usbdev.WR_PACKET[2] = cmd1;
                    // Restarts at index 4 so the odd filters overwrite the even ones byte for
                    // byte.
                    i = 4;
                    data.uval = filters[1].P1;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = filters[1].P2;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = filters[1].P3;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    // Starts at 3 and steps by 2: with 6 filters this writes filters 3 and 5 after
                    // filter 1, the same 36 bytes as the first packet.
                    for (int j = 3; j < filters.Length; j += 2)
                    {
                        data.uval = filters[j].P1;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = filters[j].P2;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = filters[j].P3;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                    }

                    // Sends the odd half; no reply is read for either packet.
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends 10 pinpoints in two packets with opcode 0x76, 5 per packet, and adds the L-R link
        /// flag to the second. Pinpoints must hold at least 10 entries.
        /// </summary>
        public static void MsgEqInfo(byte pr, byte ch, Pinpoint[] pinpoints, int EQLinkLR)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    byte page;
                    Defines.WORD32 data = new Defines.WORD32();

                    usbdev.WR_PACKET[0] = 0x76;
                    usbdev.WR_PACKET[1] = 0x00;
                    // Index 2 carries the page number, 0 then 1; preset and channel are rewritten
                    // at indexes 3 and 4 on each page.
                    for (page = 0; page <= 1; page++)
                    {
                        usbdev.WR_PACKET[2] = page;
                        usbdev.WR_PACKET[3] = pr;
                        usbdev.WR_PACKET[4] = ch;
                        i = 5;
                        // Each pinpoint takes 10 bytes: X and Y as floats, then bandwidth and type
                        // as single bytes. Entry page * 5 + j maps page 1, j 2 to pinpoint 7, and
                        // five pinpoints leave i at 5 + 50 = 55.
                        for (int j = 0; j < 5; j++)
                        {
                            // Position.X is cast to float before its bytes are taken, here in
                            // b0-to-b3 order.
                            data.fval = (float)pinpoints[page * 5 + j].Position.X;
                            usbdev.WR_PACKET[i++] = data.b0;
                            usbdev.WR_PACKET[i++] = data.b1;
                            usbdev.WR_PACKET[i++] = data.b2;
                            usbdev.WR_PACKET[i++] = data.b3;
                            data.fval = (float)pinpoints[page * 5 + j].Position.Y;
                            usbdev.WR_PACKET[i++] = data.b0;
                            usbdev.WR_PACKET[i++] = data.b1;
                            usbdev.WR_PACKET[i++] = data.b2;
                            usbdev.WR_PACKET[i++] = data.b3;
                            usbdev.WR_PACKET[i++] = pinpoints[page * 5 + j].Bandwidth;
                            usbdev.WR_PACKET[i++] = (byte)pinpoints[page * 5 + j].PinpointType;
                        }
                        // Only page 1 carries EQLinkLR, cast to a byte at index 55, so its padding
                        // starts at 56 while page 0's starts at 55.
                        if (page == 1)
                        {
                            usbdev.WR_PACKET[i++] = (byte)EQLinkLR;
                        }
                        // Pads up to PACKET_SIZE, so on page 0 index 55, where page 1 puts the
                        // link flag, holds 0xff.
                        for (int j = i; j < usbdev.PACKET_SIZE; j++)
                            usbdev.WR_PACKET[j] = 0xff;
                        usbdev.WriteRequest(true);
                    }
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends one crossover packet with opcode 0x74: preset and channel at indexes 2 and 3,
        /// eight setting bytes at 4 to 11, six low-pass words at 12 to 35 and six high-pass words
        /// at 36 to 59. LpParams and HpParams must each hold at least six entries.
        /// </summary>
        public static void MsgXo(byte pr, byte ch, XOSettings settings)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD32 data = new Defines.WORD32();

                    usbdev.WR_PACKET[0] = 0x74;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = pr;
                    usbdev.WR_PACKET[3] = ch;
                    i = 4;
                    // Each setting is cast to a single byte in a fixed order; inserting a field
                    // here shifts every offset after it, including the parameter words.
                    usbdev.WR_PACKET[i++] = (byte)settings.FilterType;
                    usbdev.WR_PACKET[i++] = (byte)settings.FilterModel;
                    usbdev.WR_PACKET[i++] = (byte)settings.LpFr;
                    usbdev.WR_PACKET[i++] = (byte)settings.LpSl;
                    usbdev.WR_PACKET[i++] = (byte)settings.HpFr;
                    usbdev.WR_PACKET[i++] = (byte)settings.HpSl;
                    // InvertPhase goes out as 1 for true and 0 for false.
                    usbdev.WR_PACKET[i++] = (byte)(settings.InvertPhase ? 1 : 0);
                    usbdev.WR_PACKET[i++] = (byte)settings.XOLinkLR;
                    // Low-pass parameters 0 to 5 follow as four bytes each, b0 first, occupying
                    // indexes 12 to 35.
                    data.uval = settings.LpParams[0];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.LpParams[1];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.LpParams[2];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.LpParams[3];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.LpParams[4];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.LpParams[5];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    // High-pass parameters follow immediately at indexes 36 to 59, leaving i at
                    // 60.
                    data.uval = settings.HpParams[0];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.HpParams[1];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.HpParams[2];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.HpParams[3];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.HpParams[4];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = settings.HpParams[5];
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    // Everything fits in one packet, so the crossover is sent with a single write.
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends delay settings with opcode 0x75: preset and channel at 2 and 3, three 16-bit
        /// values at 4 to 9, the 32-bit Delay at 10 to 13 and 0xff from 14.
        /// </summary>
        public static void MsgDl(byte pr, byte ch, DLSettings settings)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    Defines.WORD32 data = new Defines.WORD32();
                    Defines.WORD16 data16 = new Defines.WORD16();

                    usbdev.WR_PACKET[0] = 0x75;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = pr;
                    usbdev.WR_PACKET[3] = ch;

                    // Only the first two bytes of the field's BitConverter representation are
                    // sent; for a wider type on a little-endian machine those are its low 16 bits.
                    data16.uval = BitConverter.ToUInt16(BitConverter.GetBytes(settings.AbsoluteDelay), 0);
                    usbdev.WR_PACKET[4] = data16.b0;
                    usbdev.WR_PACKET[5] = data16.b1;
                    data16.uval = BitConverter.ToUInt16(BitConverter.GetBytes(settings.RelativeDelay), 0);
                    usbdev.WR_PACKET[6] = data16.b0;
                    usbdev.WR_PACKET[7] = data16.b1;
                    data16.uval = BitConverter.ToUInt16(BitConverter.GetBytes(settings.FineDelaySettings), 0);
                    usbdev.WR_PACKET[8] = data16.b0;
                    usbdev.WR_PACKET[9] = data16.b1;

                    // Delay is stored through uval and sent b0 first.
                    data.uval = settings.Delay;
                    usbdev.WR_PACKET[10] = data.b0;
                    usbdev.WR_PACKET[11] = data.b1;
                    usbdev.WR_PACKET[12] = data.b2;
                    usbdev.WR_PACKET[13] = data.b3;
                    for (int j = 14; j < usbdev.PACKET_SIZE; j++)
                        usbdev.WR_PACKET[j] = 0xff;

                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends the 8 filters of FrontDeeq curve fr in two pages. Page 0 carries filters 0, 2, 4 and
        /// 6, and page 1 carries 1, 3, 5 and 7, with 12 bytes per filter from index 4. Filters must
        /// hold at least 8 entries.
        /// </summary>
        public static void MsgFl(byte fr, DESettings settings)
        {
            // One WORD32 is reused for every parameter on both pages, and each value overwrites it
            // before its bytes are copied.
            Defines.WORD32 data = new Defines.WORD32();

            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    byte page;

                    usbdev.WR_PACKET[0] = 0x86;
                    usbdev.WR_PACKET[1] = 0x00;
                    // Bytes 0 and 1 are set once; each page rewrites index 2 with the page number
                    // and index 3 with fr.
                    for (page = 0; page <= 1; page++)
                    {
                        usbdev.WR_PACKET[2] = page;
                        usbdev.WR_PACKET[3] = fr;
                        i = 4;
                        data.uval = settings.Filters[page].P1;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = settings.Filters[page].P2;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        data.uval = settings.Filters[page].P3;
                        usbdev.WR_PACKET[i++] = data.b0;
                        usbdev.WR_PACKET[i++] = data.b1;
                        usbdev.WR_PACKET[i++] = data.b2;
                        usbdev.WR_PACKET[i++] = data.b3;
                        // page + 2 continues the run after Filters[page]: page 0 writes 2, 4 and
                        // 6, page 1 writes 3, 5 and 7, so each page ends with i at 4 + 4 * 12 =
                        // 52.
                        for (int j = page + 2; j < 8; j += 2)
                        {
                            data.uval = settings.Filters[j].P1;
                            usbdev.WR_PACKET[i++] = data.b0;
                            usbdev.WR_PACKET[i++] = data.b1;
                            usbdev.WR_PACKET[i++] = data.b2;
                            usbdev.WR_PACKET[i++] = data.b3;
                            data.uval = settings.Filters[j].P2;
                            usbdev.WR_PACKET[i++] = data.b0;
                            usbdev.WR_PACKET[i++] = data.b1;
                            usbdev.WR_PACKET[i++] = data.b2;
                            usbdev.WR_PACKET[i++] = data.b3;
                            data.uval = settings.Filters[j].P3;
                            usbdev.WR_PACKET[i++] = data.b0;
                            usbdev.WR_PACKET[i++] = data.b1;
                            usbdev.WR_PACKET[i++] = data.b2;
                            usbdev.WR_PACKET[i++] = data.b3;
                        }

                        // Pads from index 52 to PACKET_SIZE before each page is sent.
                        for (int j = i; j < usbdev.PACKET_SIZE; j++)
                            usbdev.WR_PACKET[j] = 0xff;

                        usbdev.WriteRequest(true);
                    }
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x92 with the single status byte at index 2 and 0xff from index 3.
        /// </summary>
        public static void MsgFlStat(byte stat)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x92;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = stat;
                    for (int i = 3; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }

        /// <summary>
        /// Reads device measurements with opcode 0x61: four 16-bit words from reply indexes 1 to 8
        /// into ntc, cur, vbf and mut, then two floats from 9 to 12 and 13 to 16 into cur1 and att.
        /// On a failed read every word is 65535, both floats are 0, and false is returned; with no
        /// device the outputs are the same but true is returned.
        /// </summary>
        public static bool MsgAdConverters(out ushort ntc, out ushort cur, out ushort vbf, out ushort mut, out float cur1, out float att)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD16 data = new Defines.WORD16();
                    Defines.WORD32 data32 = new Defines.WORD32();

                    usbdev.WR_PACKET[0] = 0x61;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;

                    // A nonzero ReadRequest result counts as failure; the reply buffer is then
                    // ignored, and StartPing must still run before this early return.
                    if (usbdev.ReadRequest(true) != 0)
                    {
                        ntc = 65535;
                        cur = 65535;
                        vbf = 65535;
                        mut = 65535;
                        cur1 = 0;
                        att = 0;
                        wnd_main.StartPing();
                        return false;
                    }

                    // Reply bytes are set into WORD16 as b0 then b1 and read back as uval, the
                    // reverse of how the write methods split a value.
                    data.b0 = usbdev.RD_PACKET[1];
                    data.b1 = usbdev.RD_PACKET[2];
                    ntc = data.uval;

                    data.b0 = usbdev.RD_PACKET[3];
                    data.b1 = usbdev.RD_PACKET[4];
                    cur = data.uval;

                    data.b0 = usbdev.RD_PACKET[5];
                    data.b1 = usbdev.RD_PACKET[6];
                    vbf = data.uval;

                    data.b0 = usbdev.RD_PACKET[7];
                    data.b1 = usbdev.RD_PACKET[8];
                    mut = data.uval;

                    // The two float outputs are rebuilt byte by byte through WORD32 and read as
                    // fval, so no numeric conversion takes place.
                    data32.b0 = usbdev.RD_PACKET[9];
                    data32.b1 = usbdev.RD_PACKET[10];
                    data32.b2 = usbdev.RD_PACKET[11];
                    data32.b3 = usbdev.RD_PACKET[12];
                    cur1 = data32.fval;

                    data32.b0 = usbdev.RD_PACKET[13];
                    data32.b1 = usbdev.RD_PACKET[14];
                    data32.b2 = usbdev.RD_PACKET[15];
                    data32.b3 = usbdev.RD_PACKET[16];
                    att = data32.fval;

                    data32.b0 = usbdev.RD_PACKET[17];
                    data32.b1 = usbdev.RD_PACKET[18];
                    data32.b2 = usbdev.RD_PACKET[19];
                    data32.b3 = usbdev.RD_PACKET[20];

                    wnd_main.StartPing();
                    return true;
                }

                wnd_main.StartPing();
            }

            // Reached when usbdev is null or the device is detached; the same fixed values as a
            // failed read are returned, but with true.
            ntc = 65535;
            cur = 65535;
            vbf = 65535;
            mut = 65535;
            cur1 = 0;
            att = 0;
            return true;
        }
        /// <summary>
        /// Sends current and voltage control settings with opcode 0xC7: an enable byte at 2, two
        /// 16-bit words at 3 to 6, an enable byte at 7, three 16-bit words at 8 to 13, then 0xff
        /// from 14.
        /// </summary>
        public static void MsgOemSettings(byte c_ctrl_en, int c_avg, int c_curr_thr,
                                          byte v_ctrl_en, int v_avg, int v_curr_thr, int v_volt_thr)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD16 data16 = new Defines.WORD16();

                    usbdev.WR_PACKET[0] = 0xC7;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = c_ctrl_en;
                    // Casting int to ushort keeps only the low 16 bits: 70000 becomes 4464 and -1
                    // becomes 65535, so values outside 0 to 65535 arrive altered.
                    data16.uval = (ushort)c_avg;
                    usbdev.WR_PACKET[3] = data16.b0;
                    usbdev.WR_PACKET[4] = data16.b1;
                    data16.uval = (ushort)c_curr_thr;
                    usbdev.WR_PACKET[5] = data16.b0;
                    usbdev.WR_PACKET[6] = data16.b1;
                    usbdev.WR_PACKET[7] = v_ctrl_en;
                    data16.uval = (ushort)v_avg;
                    usbdev.WR_PACKET[8] = data16.b0;
                    usbdev.WR_PACKET[9] = data16.b1;
                    data16.uval = (ushort)v_curr_thr;
                    usbdev.WR_PACKET[10] = data16.b0;
                    usbdev.WR_PACKET[11] = data16.b1;
                    data16.uval = (ushort)v_volt_thr;
                    usbdev.WR_PACKET[12] = data16.b0;
                    usbdev.WR_PACKET[13] = data16.b1;

                    for (i = 14; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x55 with the enable byte at index 2 and 0xff from index 3.
        /// </summary>
        public static void MsgAudioMute(byte enable)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x55;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = enable;
                    for (int i = 3; i < usbdev.WR_PACKET.Length; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Selects a preset with opcode 0x7D sent as a read request; only the ReadRequest status
        /// decides the result, and the reply bytes are not inspected.
        /// </summary>
        public static bool MsgPreset(byte preset)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x7D;
                    usbdev.WR_PACKET[1] = 0xff;
                    usbdev.WR_PACKET[2] = preset;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            // With no device object, or a detached device, true is returned without anything being
            // sent.
            return true;
        }
        /// <summary>
        /// Selects the source with opcode 0x7A; like MsgPreset, it succeeds when ReadRequest
        /// returns 0 and returns true when there is no device.
        /// </summary>
        public static bool MsgSource(byte source)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x7A;
                    usbdev.WR_PACKET[1] = 0xff;
                    usbdev.WR_PACKET[2] = source;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            return true;
        }
        /// <summary>
        /// Copies settings[0] to settings[12] to indexes 2 to 14 of opcode 0xc6, so settings must
        /// hold at least 13 bytes; extra entries are ignored.
        /// </summary>
        public static void MsgMiscSettings(byte[] settings)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xc6;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = settings[0];
                    usbdev.WR_PACKET[3] = settings[1];
                    usbdev.WR_PACKET[4] = settings[2];
                    usbdev.WR_PACKET[5] = settings[3];
                    usbdev.WR_PACKET[6] = settings[4];
                    usbdev.WR_PACKET[7] = settings[5];
                    usbdev.WR_PACKET[8] = settings[6];
                    usbdev.WR_PACKET[9] = settings[7];
                    usbdev.WR_PACKET[10] = settings[8];
                    usbdev.WR_PACKET[11] = settings[9];
                    usbdev.WR_PACKET[12] = settings[10];
                    usbdev.WR_PACKET[13] = settings[11];
                    usbdev.WR_PACKET[14] = settings[12];
                    for (int i = 15; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Copies six channel bytes to indexes 2 to 7 of opcode 0xa7; channels needs at least six
        /// entries.
        /// </summary>
        public static void MsgMixerIn(byte[] channels)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xa7;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = channels[0];
                    usbdev.WR_PACKET[3] = channels[1];
                    usbdev.WR_PACKET[4] = channels[2];
                    usbdev.WR_PACKET[5] = channels[3];
                    usbdev.WR_PACKET[6] = channels[4];
                    usbdev.WR_PACKET[7] = channels[5];
                    for (int i = 8; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends six channel bytes at indexes 2 to 7 and subcomp at index 8 with opcode 0xAB;
        /// channels needs at least six entries.
        /// </summary>
        public static void MsgAnalysisSetup(byte[] channels, byte subcomp)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xAB;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = channels[0];
                    usbdev.WR_PACKET[3] = channels[1];
                    usbdev.WR_PACKET[4] = channels[2];
                    usbdev.WR_PACKET[5] = channels[3];
                    usbdev.WR_PACKET[6] = channels[4];
                    usbdev.WR_PACKET[7] = channels[5];
                    usbdev.WR_PACKET[8] = subcomp;
                    for (int i = 9; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends two bass filter sections with opcode 0x8F from index 2, each 22 bytes: the
        /// filter's P1 to P3, the pinpoint's X and Y as floats, then its bandwidth and type bytes.
        /// Filters and Pinpoints must each hold at least two entries.
        /// </summary>
        public static void MsgBb(BBSettings bb_data)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD32 data = new Defines.WORD32();

                    usbdev.WR_PACKET[0] = 0x8F;
                    usbdev.WR_PACKET[1] = 0x00;
                    // Unlike the preset and channel messages, this one has no addressing bytes, so
                    // data starts right at index 2.
                    i = 2;
                    data.uval = bb_data.Filters[0].P1;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = bb_data.Filters[0].P2;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = bb_data.Filters[0].P3;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    // Pinpoint coordinates are converted to float and sent b0 first, matching
                    // MsgEqInfo.
                    data.fval = (float)bb_data.Pinpoints[0].Position.X;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.fval = (float)bb_data.Pinpoints[0].Position.Y;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    usbdev.WR_PACKET[i++] = bb_data.Pinpoints[0].Bandwidth;
                    usbdev.WR_PACKET[i++] = (byte)bb_data.Pinpoints[0].PinpointType;

                    // The second section starts at index 24 and ends with i at 46.
                    data.uval = bb_data.Filters[1].P1;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = bb_data.Filters[1].P2;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.uval = bb_data.Filters[1].P3;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.fval = (float)bb_data.Pinpoints[1].Position.X;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    data.fval = (float)bb_data.Pinpoints[1].Position.Y;
                    usbdev.WR_PACKET[i++] = data.b0;
                    usbdev.WR_PACKET[i++] = data.b1;
                    usbdev.WR_PACKET[i++] = data.b2;
                    usbdev.WR_PACKET[i++] = data.b3;
                    usbdev.WR_PACKET[i++] = bb_data.Pinpoints[1].Bandwidth;
                    usbdev.WR_PACKET[i++] = (byte)bb_data.Pinpoints[1].PinpointType;

                    // Pads from index 46 to PACKET_SIZE.
                    for (int j = i; j < usbdev.PACKET_SIZE; j++)
                        usbdev.WR_PACKET[j] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }            
        }
        /// <summary>
        /// Sends opcode 0x81 with the status byte at index 2 and 0xff from index 3.
        /// </summary>
        public static void MsgBassBoost(byte status)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x81;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = status;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x5d with the status byte at index 2 and 0xff from index 3.
        /// </summary>
        public static void MsgWorkingMode(byte status)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x5d;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = status;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x96 with preset at index 2 and position at index 3.
        /// </summary>
        public static void MsgDelayReferencePosition(byte preset, byte position)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x96;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = preset;
                    usbdev.WR_PACKET[3] = position;
                    for (int i = 4; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0xC9 with no arguments as a read request; true means ReadRequest returned
        /// 0, and the result is also true when no device is present.
        /// </summary>
        public static bool MsgFinalize()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xC9;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            return true;
        }
        /// <summary>
        /// Sends opcode 0x0C with no arguments and reads no reply.
        /// </summary>
        public static void MsgRunBootloader()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x0C;
                    usbdev.WR_PACKET[1] = 0x00;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Reads 14 serial number bytes with opcode 0x0B and marker 0xff; the same opcode with
        /// marker 0x00 writes them in MsgWriteSerialNumber.
        /// </summary>
        public static bool MsgReadSerialNumber(out byte[] sn)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x0B;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        sn = new byte[14];
                        // Copies reply indexes 1 to 14, skipping index 0.
                        for (int i = 0; i < 14; i++)
                            sn[i] = usbdev.RD_PACKET[i + 1];
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        sn = null;
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            // With no device the result is true but sn is null, so callers must check sn even
            // after a true result.
            sn = null;
            return true;
        }
        /// <summary>
        /// Writes sn[0] to sn[13] at indexes 2 to 15; sn must hold at least 14 bytes, and any
        /// beyond that are ignored.
        /// </summary>
        public static void MsgWriteSerialNumber(byte[] sn)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x0B;
                    usbdev.WR_PACKET[1] = 0x00;
                    for (int i = 2; i < 16; i++)
                        usbdev.WR_PACKET[i] = sn[i - 2];
                    for (int i = 16; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Reads a 16-bit calibration value with opcode 0x94 and marker 0xff; reply indexes 1 and 2
        /// are its b0 and b1. A failed read gives 0 and false, and no device gives 0 and true.
        /// </summary>
        public static bool MsgReadCalibrationData(out ushort calibration_value)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD16 data = new Defines.WORD16();

                    usbdev.WR_PACKET[0] = 0x94;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;

                    if (usbdev.ReadRequest(true) == 0)
                    {
                        data.b0 = usbdev.RD_PACKET[1];
                        data.b1 = usbdev.RD_PACKET[2];
                        calibration_value = data.uval;
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        calibration_value = 0;
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            calibration_value = 0;
            return true;
        }
        /// <summary>
        /// Writes the calibration value b0 first at indexes 2 and 3, under the same opcode 0x94
        /// with marker 0x00.
        /// </summary>
        public static void MsgWriteCalibrationData(ushort calibration_value)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    Defines.WORD16 data = new Defines.WORD16();

                    usbdev.WR_PACKET[0] = 0x94;
                    usbdev.WR_PACKET[1] = 0x00;
                    data.uval = calibration_value;
                    usbdev.WR_PACKET[2] = data.b0;
                    usbdev.WR_PACKET[3] = data.b1;
                    for (i = 4; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Sends opcode 0x39 as a read request and copies reply indexes 1 and 2; drc is null when
        /// the read fails or no device is present.
        /// </summary>
        public static bool MsgReadDrcVersion(out byte[] drc)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x39;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        drc = new byte[2];
                        for (int i = 0; i < 2; i++)
                            drc[i] = usbdev.RD_PACKET[i + 1];
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        drc = null;
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            drc = null;
            return true;
        }

        /// <summary>
        /// Sends the same 0x39 request as MsgReadDrcVersion but copies 38 bytes, reply indexes 1 to
        /// 38, so the reply buffer must hold at least 39 bytes.
        /// </summary>
        public static bool MsgReadIdlVersion(out byte[] idl)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x39;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        idl = new byte[38];
                        for (int i = 0; i < 38; i++)
                            idl[i] = usbdev.RD_PACKET[i + 1];
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        idl = null;
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            idl = null;
            return true;
        }
        /// <summary>
        /// Sends opcode 0xD6 as a read request; success depends only on the ReadRequest status.
        /// </summary>
        public static bool MsgResetFactoryDefault()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xD6;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            return true;
        }

        /// <summary>
        /// Sends opcode 0xC2 with the channel at index 2 and the value at index 3.
        /// </summary>
        public static void MsgSensitivity(byte ch, byte val)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xC2;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = ch;
                    usbdev.WR_PACKET[3] = val;
                    for (int i = 4; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }
        /// <summary>
        /// Returns six levels in dB. Each one is 20*log10 of a fixed-point value converted by
        /// Utils.UInt2Float_32. With no device, or when the read fails, every value is negative
        /// infinity, the dB value of zero amplitude.
        /// </summary>
        public static void GetInputClip(out float[] rms_values)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xC3;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    // The read status is kept so the loop still runs and fills all six values; on
                    // a failed read each one becomes negative infinity.
                    bool read_ok = (usbdev.ReadRequest(true) == 0);
                    Defines.WORD32 data = new Defines.WORD32();
                    rms_values = new float[6];
                    // Value i comes from reply indexes 4 * i + 1 to 4 * i + 4: value 0 from 1 to
                    // 4, value 5 from 21 to 24.
                    for (int i = 0; i < 6; i++)
                    {
                        data.b0 = usbdev.RD_PACKET[i * 4 + 1];
                        data.b1 = usbdev.RD_PACKET[i * 4 + 2];
                        data.b2 = usbdev.RD_PACKET[i * 4 + 3];
                        data.b3 = usbdev.RD_PACKET[i * 4 + 4];
                        // For example, a converted amplitude of 0.5 gives 20 * log10(0.5), about
                        // -6.02 dB, and 1.0 gives 0 dB.
                        rms_values[i] = read_ok ? 20.0F * (float)Math.Log10(Utils.UInt2Float_32(1, 31, data.uval)) : float.NegativeInfinity;
                    }
                }
                else
                {
                    rms_values = new float[6];
                    rms_values[0] = float.NegativeInfinity;
                    rms_values[1] = float.NegativeInfinity;
                    rms_values[2] = float.NegativeInfinity;
                    rms_values[3] = float.NegativeInfinity;
                    rms_values[4] = float.NegativeInfinity;
                    rms_values[5] = float.NegativeInfinity;
                }

                wnd_main.StartPing();
            }
            else
            {
                rms_values = new float[6];
                rms_values[0] = float.NegativeInfinity;
                rms_values[1] = float.NegativeInfinity;
                rms_values[2] = float.NegativeInfinity;
                rms_values[3] = float.NegativeInfinity;
                rms_values[4] = float.NegativeInfinity;
                rms_values[5] = float.NegativeInfinity;
            }
        }
        /// <summary>
        /// Reads a 32-bit region value with opcode 0x8E from reply indexes 1 to 4, b0 first. Every
        /// failure path, including no device, gives 0xFF.
        /// </summary>
        public static void GetLimiterRegion(out uint region)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x8E;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    Defines.WORD32 data = new Defines.WORD32();
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        data.b0 = usbdev.RD_PACKET[1];
                        data.b1 = usbdev.RD_PACKET[2];
                        data.b2 = usbdev.RD_PACKET[3];
                        data.b3 = usbdev.RD_PACKET[4];
                        region = data.uval;
                    }
                    else
                    {
                        region = 0xFF;
                    }
                }
                else
                {
                    region = 0xFF;
                }

                wnd_main.StartPing();
            }
            else
            {
                region = 0xFF;
            }
        }

        /// <summary>
        /// Sends opcode 0xc5 with curve index fr at index 2 and 0xff from index 3.
        /// </summary>
        public static void MsgDeeqCurveRouter(byte fr)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xc5;
                    usbdev.WR_PACKET[1] = 0x00;
                    usbdev.WR_PACKET[2] = fr;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }

        /// <summary>
        /// Fills 61 signed meter bytes from RD_PACKET[2] to [62], after a presence byte at index 1,
        /// so the read buffer must hold at least 63 bytes. With no device, or when the read fails,
        /// the presence and every value are zero.
        /// </summary>
        public static void GetDeeqCurveMeter(out byte signal_presence, out sbyte[] meter)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xc4;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    // read_ok decides whether reply bytes or zeros are used, so a failed read
                    // still yields a full 61-entry array.
                    bool read_ok = (usbdev.ReadRequest(true) == 0);
                    meter = new sbyte[61];
                    signal_presence = read_ok ? usbdev.RD_PACKET[1] : (byte)0;
                    // Each byte is reinterpreted as signed: 0xF6 (246) becomes -10, while 0x00 to
                    // 0x7F keep their value.
                    for (int i = 0; i < 61; i++)
                        meter[i] = read_ok ? (sbyte)usbdev.RD_PACKET[i + 2] : (sbyte)0;
                }
                else
                {
                    signal_presence = 0;
                    meter = new sbyte[61];
                    for (int i = 0; i < 61; i++)
                        meter[i] = 0;
                }

                wnd_main.StartPing();
            }
            else
            {
                signal_presence = 0;
                meter = new sbyte[61];
                for (int i = 0; i < 61; i++)
                    meter[i] = 0;
            }
        }

        /// <summary>
        /// Sends opcode 0x83 as a read request with no arguments; only the ReadRequest status is
        /// reported.
        /// </summary>
        public static bool MsgEncoderPosition()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x83;
                    usbdev.WR_PACKET[1] = 0xff;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            return true;
        }

        /// <summary>
        /// Sends opcode 0xD9 with index at position 2 as a read request; the reply content is not
        /// read.
        /// </summary>
        public static bool MsgLoadHwPreset(byte index)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0xD9;
                    usbdev.WR_PACKET[1] = 0xff;
                    usbdev.WR_PACKET[2] = index;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        return false;
                    }
                }

                wnd_main.StartPing();
            }

            return true;
        }

        /// <summary>
        /// Sends opcode 0x35 with every other byte set to 0xff, including index 1, and reads no
        /// reply.
        /// </summary>
        public static void MsgDrcPcBye()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x35;
                    for (int i = 1; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }

        /*! Reserves memory in the memory map
          * \param  index Block index (0 - delay, 1 - input mixer["input mixer" region], 2 - DEEQ["other" region])
          * \param  rgn1_addr Address of the "input mixer" region start
          * \param  rgn1_last_addr Address of the "input mixer" region end
          * \param  rgn2_addr Address of the "other" region start
          * \param  rgn2_last_addr Address of the "other" region end
          * \param  size Block size in words
          * \param  pointer Pointer to the DRC message contents
          */
        public static bool MsgMemoryReport(byte index, out uint rgn1_addr, out uint rgn1_last_addr, out uint rgn2_addr, out uint rgn2_last_addr, out byte size, out uint pointer)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x89;
                    usbdev.WR_PACKET[1] = 0xff;
                    usbdev.WR_PACKET[2] = index;
                    for (int i = 3; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        Defines.WORD32 data32 = new Defines.WORD32();
                        // The reply holds rgn1_addr at 1 to 4, rgn1_last_addr at 5 to 8, rgn2_addr
                        // at 9 to 12, rgn2_last_addr at 13 to 16, size at 17 and pointer at 18 to
                        // 21, each word b0 first.
                        data32.b0 = usbdev.RD_PACKET[1];
                        data32.b1 = usbdev.RD_PACKET[2];
                        data32.b2 = usbdev.RD_PACKET[3];
                        data32.b3 = usbdev.RD_PACKET[4];
                        rgn1_addr = data32.uval;
                        data32.b0 = usbdev.RD_PACKET[5];
                        data32.b1 = usbdev.RD_PACKET[6];
                        data32.b2 = usbdev.RD_PACKET[7];
                        data32.b3 = usbdev.RD_PACKET[8];
                        rgn1_last_addr = data32.uval;
                        data32.b0 = usbdev.RD_PACKET[9];
                        data32.b1 = usbdev.RD_PACKET[10];
                        data32.b2 = usbdev.RD_PACKET[11];
                        data32.b3 = usbdev.RD_PACKET[12];
                        rgn2_addr = data32.uval;
                        data32.b0 = usbdev.RD_PACKET[13];
                        data32.b1 = usbdev.RD_PACKET[14];
                        data32.b2 = usbdev.RD_PACKET[15];
                        data32.b3 = usbdev.RD_PACKET[16];
                        rgn2_last_addr = data32.uval;
                        size = usbdev.RD_PACKET[17];
                        data32.b0 = usbdev.RD_PACKET[18];
                        data32.b1 = usbdev.RD_PACKET[19];
                        data32.b2 = usbdev.RD_PACKET[20];
                        data32.b3 = usbdev.RD_PACKET[21];
                        pointer = data32.uval;
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        wnd_main.StartPing();
                        size = 0;
                        // On a failed read, every address and the pointer are 0xffffffff, size is
                        // 0, and false is returned.
                        pointer = rgn2_last_addr = rgn2_addr = rgn1_last_addr = rgn1_addr = 0xffffffff;
                        return false;
                    }
                }

                wnd_main.StartPing();
            }
            // No device gives the same 0xffffffff and 0 outputs but returns true.
            size = 0;
            pointer = rgn2_last_addr = rgn2_addr =rgn1_last_addr =rgn1_addr =0xffffffff;
            return true;
        }

        /*! Resets the device */
        public static void MsgDeviceReset()
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    // Opcode 0x08 is followed by 0xff in every other byte; there is no marker byte
                    // apart from the padding.
                    usbdev.WR_PACKET[0] = 0x08;
                    for (int i = 1; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }

                wnd_main.StartPing();
            }
        }

        /// <summary>
        /// Reads a 32-bit word at DSP address addr with opcode 0x88; res takes reply index 1 and
        /// data takes reply indexes 2 to 5. A failed read sets res to 1 and data to 0.
        /// </summary>
        public static bool MsgDspRead(uint addr, out int res, out uint data)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    Defines.WORD32 data32 = new Defines.WORD32();
                    usbdev.WR_PACKET[0] = 0x88;
                    usbdev.WR_PACKET[1] = 0xff;
                    // The address is sent b0 first at indexes 2 to 5.
                    data32.uval = addr;
                    usbdev.WR_PACKET[2] = data32.b0;
                    usbdev.WR_PACKET[3] = data32.b1;
                    usbdev.WR_PACKET[4] = data32.b2;
                    usbdev.WR_PACKET[5] = data32.b3;
                    for (int i = 6; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if(usbdev.ReadRequest(true)==0)
                    {
                        res = usbdev.RD_PACKET[1];
                        data32.b0 = usbdev.RD_PACKET[2];
                        data32.b1 = usbdev.RD_PACKET[3];
                        data32.b2 = usbdev.RD_PACKET[4];
                        data32.b3 = usbdev.RD_PACKET[5];
                        data = data32.uval;
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        res = 1;
                        data = 0;
                        wnd_main.StartPing();
                        return false;
                    }
                }

            }
            // Reached when usbdev is null or the device is detached; StartPing runs here even when
            // no StopPing was called, and true is returned with res 1.
            res = 1;
            data = 0;
            wnd_main.StartPing();
            return true;
        }

        /// <summary>
        /// Writes data to DSP address addr with opcode 0x87: the address at indexes 2 to 5 and data
        /// at 6 to 9, both b0 first. res is reply index 1, or 1 on failure or with no device.
        /// </summary>
        public static bool MsgDspWrite(uint addr, uint data, out int res)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    Defines.WORD32 data32 = new Defines.WORD32();
                    usbdev.WR_PACKET[0] = 0x87;
                    usbdev.WR_PACKET[1] = 0xff;
                    data32.uval = addr;
                    usbdev.WR_PACKET[2] = data32.b0;
                    usbdev.WR_PACKET[3] = data32.b1;
                    usbdev.WR_PACKET[4] = data32.b2;
                    usbdev.WR_PACKET[5] = data32.b3;
                    data32.uval = data;
                    usbdev.WR_PACKET[6] = data32.b0;
                    usbdev.WR_PACKET[7] = data32.b1;
                    usbdev.WR_PACKET[8] = data32.b2;
                    usbdev.WR_PACKET[9] = data32.b3;
                    for (int i = 10; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    if (usbdev.ReadRequest(true) == 0)
                    {
                        res = usbdev.RD_PACKET[1];
                        wnd_main.StartPing();
                        return true;
                    }
                    else
                    {
                        res = 1;
                        wnd_main.StartPing();
                        return false;
                    }
                }

            }
            // As in MsgDspRead, this path also runs when usbdev is null, so wnd_main must already
            // be set.
            res = 1;
            wnd_main.StartPing();
            return true;
        }

        /// <summary>
        /// Sends opcode 0x99 without calling StopPing or StartPing and reads no reply; nothing
        /// happens when no device is attached.
        /// </summary>
        public static void Ping()
        {
            if (usbdev != null)
            {
                if (usbdev.IsDeviceAttached)
                {
                    usbdev.WR_PACKET[0] = 0x99;
                    usbdev.WR_PACKET[1] = 0x00;
                    for (int i = 2; i < usbdev.PACKET_SIZE; i++)
                        usbdev.WR_PACKET[i] = 0xff;
                    usbdev.WriteRequest(true);
                }
            }
        }
        /// <summary>
        /// Dumps flash bytes addr1 to addr2 inclusive, one 0x91 read request per address, taking
        /// each byte from reply index 1. addr1 must not exceed addr2. If a read fails, false is
        /// returned and dump keeps the bytes read so far, with zeros after them.
        /// </summary>
        public static bool MsgFlashDump(uint addr1, uint addr2, out byte[] dump)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    uint addr;
                    Defines.WORD32 data32 = new Defines.WORD32();
                    // The range is inclusive: addr1 0x100 and addr2 0x10F give 16 requests and a
                    // 16-byte array.
                    dump = new byte[addr2 - addr1 + 1];
                    for (i = 0; i < addr2 - addr1 + 1; i++)
                    {
                        addr = (uint)(addr1 + i);
                        usbdev.WR_PACKET[0] = 0x91;
                        usbdev.WR_PACKET[1] = 0xff;
                        data32.uval = addr;
                        usbdev.WR_PACKET[2] = data32.b0;
                        usbdev.WR_PACKET[3] = data32.b1;
                        usbdev.WR_PACKET[4] = data32.b2;
                        usbdev.WR_PACKET[5] = data32.b3;
                        for (int ki = 6; ki < usbdev.PACKET_SIZE; ki++)
                            usbdev.WR_PACKET[ki] = 0xff;
                        if (usbdev.ReadRequest(true) == 0)
                        {
                            dump[i] = usbdev.RD_PACKET[1];
                        }
                        else
                        {
                            wnd_main.StartPing();
                            return false;
                        }
                    }
                    wnd_main.StartPing();
                    return true;
                }

                wnd_main.StartPing();
            }

            dump = null;
            return true;
        }
        /// <summary>
        /// Dumps EEPROM bytes addr1 to addr2 inclusive, one 0x93 request per address, sending the
        /// 16-bit address b0 first at indexes 2 and 3.
        /// </summary>
        public static bool MsgEepromDump(ushort addr1, ushort addr2, out byte[] dump)
        {
            if (usbdev != null)
            {
                wnd_main.StopPing();

                if (usbdev.IsDeviceAttached)
                {
                    int i;
                    ushort addr;
                    Defines.WORD16 data16 = new Defines.WORD16();
                    // The ushort operands are promoted to int, so addr1 0 and addr2 0xFFFF give a
                    // 65536-byte array. addr2 must not be below addr1, because a negative length
                    // makes the allocation throw.
                    dump = new byte[addr2 - addr1 + 1];
                    for (i = 0; i < addr2 - addr1 + 1; i++)
                    {
                        addr = (ushort)(addr1 + i);
                        usbdev.WR_PACKET[0] = 0x93;
                        usbdev.WR_PACKET[1] = 0xff;
                        data16.uval = addr;
                        usbdev.WR_PACKET[2] = data16.b0;
                        usbdev.WR_PACKET[3] = data16.b1;
                        for (int ki = 4; ki < usbdev.PACKET_SIZE; ki++)
                            usbdev.WR_PACKET[ki] = 0xff;
                        // A byte counts only if the read succeeds and reply index 1 is 0; the
                        // value is at index 2. On failure false is returned with dump partly
                        // filled.
                        if ((usbdev.ReadRequest(true) == 0) && (usbdev.RD_PACKET[1] == 0))
                        {
                            dump[i] = usbdev.RD_PACKET[2];
                        }
                        else
                        {
                            wnd_main.StartPing();
                            return false;
                        }
                    }
                    wnd_main.StartPing();
                    return true;
                }

                wnd_main.StartPing();
            }

            dump = null;
            return true;
        }
    }
}
