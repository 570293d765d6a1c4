using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DeviceConfigurationCtrl;
using Xunit;

namespace DspAmp.Tests
{
    public class ModelTests
    {
        // The output table MainWindow.OfflineDeviceConfig builds for model 1 or 3: its roles and
        // drivers on SetDeviceOutput's rows, bridging, preout and sub-only outputs (for these
        // models it writes the same ones again).
        private static DeviceConfiguration Offline(byte model)
        {
            DeviceConfiguration dc = new DeviceConfiguration();
            dc.DeviceModel = model;
            dc.SetDeviceOutput(model, 0);
            byte[] types = model == 3 ? new byte[] { 43, 51, 41, 49, 44, 52, 72, 80, 0 } : new byte[] { 43, 51, 44, 52, 0, 0, 0, 0, 128 };
            byte[] speakers = model == 3 ? new byte[] { 68, 68, 66, 66, 65, 65, 21, 21, 0 } : new byte[] { 36, 36, 33, 33, 0, 0, 0, 0, 8 };
            for (int i = 0; i < 9; i++)
            {
                OutChannelConfig oc = dc.DeviceIO.OutChannels[i];
                oc.ChannelType = types[i];
                oc.LoudspeakerType = speakers[i];
            }
            return dc;
        }

        [Fact]
        public void SavedFileLoadsEqualAndOneEditMakesItDiffer()
        {
            DeviceConfiguration saved = Offline(3);
            saved.Level[1, 4] = 0.5f;
            saved.ChannelXo[0, 2].LpParams[3] = 0x12345678;
            saved.ChannelEq[1, 7].Pinpoints[5] = new Pinpoint(3.0, -4.5, 12, 0);
            saved.FrontDeeq[6].Synthesis[60] = 2.25;
            saved.HardwarePresets[2].PresetName = "Road";

            // File > Load and Memories > Load from file read with the setup-file binder.
            BinaryFormatter formatter = new BinaryFormatter { Binder = new SetupFileBinder() };
            MemoryStream file = new MemoryStream();
            new BinaryFormatter().Serialize(file, saved);
            file.Position = 0;
            DeviceConfiguration loaded = (DeviceConfiguration)formatter.Deserialize(file);
            Assert.True(Equals(saved, loaded));
            // A file that holds anything but a setup is refused before an object of it is made.
            MemoryStream other = new MemoryStream();
            new BinaryFormatter().Serialize(other, new System.Collections.ArrayList { "Road" });
            other.Position = 0;
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => formatter.Deserialize(other));
            // Memories > Load from file takes a file of the running program's Major.Minor.
            System.Version program = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version ?? new System.Version(0, 0);
            Assert.Equal(new[] { program.Major, program.Minor }, loaded.SoftwareVersion);

            // The exit prompt compares the edited configuration with a copy of the baseline.
            // Choosing another output to edit is no change.
            DeviceConfiguration baseline = DeviceConfiguration.CreateCopyFrom(loaded);
            loaded.Channel = 5;
            Assert.True(Equals(baseline, loaded));
            loaded.ChannelEq[1, 7].Pinpoints[5].Position.Y = -4.0;
            Assert.False(Equals(baseline, loaded));
        }

        [Fact]
        public void CopyMemoryAToBIsADeepCopy()
        {
            DeviceConfiguration dc = Offline(3);
            dc.DelayReferencePosition[0] = 2;
            dc.ChannelDl[0, 3].AbsoluteDelay = 40;

            dc.CopyMemory(0, 1);
            Assert.Equal(2, dc.DelayReferencePosition[1]);
            Assert.Equal(40, dc.ChannelDl[1, 3].AbsoluteDelay);

            dc.ChannelXo[1, 3].LpParams[0] = 7;
            dc.ChannelDl[1, 3].AbsoluteDelay = 41;
            dc.ChannelEq[1, 3].Pinpoints[0].Position.Y = 6.0;
            Assert.Equal(0u, dc.ChannelXo[0, 3].LpParams[0]);
            Assert.Equal(40, dc.ChannelDl[0, 3].AbsoluteDelay);
            Assert.Equal(0.0, dc.ChannelEq[0, 3].Pinpoints[0].Position.Y);
        }

        [Fact]
        public void LoadMemoryFromFileNeedsTheSameTopology()
        {
            DeviceConfiguration dc = Offline(3);
            DeviceConfiguration file = Offline(3);
            file.ChannelXo[1, 5].HpFr = 33;
            file.Level[1, 5] = 0.75f;

            Assert.True(dc.VerifyDeviceConfigurationCompatibility(file));
            Assert.False(dc.VerifyDeviceConfigurationCompatibility(Offline(1)));

            dc.CopyMemoryFromFile(1, 0, file);
            Assert.Equal(33, dc.ChannelXo[0, 5].HpFr);
            Assert.Equal(0.75f, dc.Level[0, 5]);
            Assert.Equal(0, dc.ChannelXo[1, 5].HpFr);
        }

        [Fact]
        public void TwinsAndBandChainsOfTheNineOutputModel()
        {
            DeviceConfiguration dc = Offline(3);

            int[] twins = { 1, 0, 3, 2, 5, 4, 7, 6, -1 };
            for (int i = 0; i < 9; i++)
                Assert.Equal(twins[i], dc.Get_LR_ChannelIndex(i));

            // From the woofer up: 4 (44) -> 2 (41) -> 0 (43) on the left.
            Assert.Equal(new[] { 4, 2, 0 }, dc.Get_Front_ChannelsIndexes(2));
            // A rear output gets its side's front chain, which does not contain it.
            Assert.Equal(new[] { 4, 2, 0 }, dc.Get_Front_ChannelsIndexes(6));
            Assert.Empty(dc.Get_Front_ChannelsIndexes(8));
        }

        [Fact]
        public void Word32PutsTheLeastSignificantByteInB0()
        {
            Defines.WORD32 word = new Defines.WORD32();
            word.fval = 1.1f;
            Assert.Equal(0x3F8CCCCDu, word.uval);
            Assert.Equal(new byte[] { 0xCD, 0xCC, 0x8C, 0x3F }, new[] { word.b0, word.b1, word.b2, word.b3 });
        }
    }
}
