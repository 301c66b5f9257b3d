/*
 * Exercises DeviceManager against one simulated frame whose master board and four camera boards
 * keep their state for the whole process. Most tests open the first enumerated device with
 * OpenFirst and work on camera board 2. They reach its image processor commands by id through Get
 * and Set, which look up each command's info before running it. Capture sets start row, exposure
 * and edges before it captures and processes, so image-dependent results are taken under the same
 * conditions. Tests that leave a board changed restore it or check only values they wrote
 * themselves.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Gardenor.Device;
using Xunit;

namespace Gardenor.Device.Tests
{
    /// <summary>
    /// DeviceManager's jobs against the Briteria.dll stand-in (one simulated frame: master at 128,
    /// camera boards 1..4). The frame is shared by the process, so each test reads back what it
    /// wrote itself.
    /// </summary>
    public class DeviceManagerTests
    {
        /// <summary>
        /// The camera board most tests work on.
        /// </summary>
        private static readonly DeviceID Camera = (DeviceID)2;

        public DeviceManagerTests()
        {
            Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
        }

        private static DeviceManager OpenFirst()
        {
            DeviceManager dm = DeviceManager.Create();
            dm.Open(DeviceManager.EnumDevices()[0]);
            return dm;
        }

        private static byte[] Get(DeviceManager dm, byte commandId)
        {
            byte[] data;
            // Each call fetches the command's info from the board first, then runs it.
            dm.ImageProcessorGetCommand(Camera, dm.GetImageProcessorCommandInfo(Camera, commandId), out data, null);
            return data;
        }

        private static void Set(DeviceManager dm, byte commandId, params byte[] data)
        {
            dm.ImageProcessorSetCommand(Camera, dm.GetImageProcessorCommandInfo(Camera, commandId), data, null);
        }

        /// <summary>
        /// Captures and processes with the band in view, bright, between edges 60 and 600.
        /// </summary>
        private static void Capture(DeviceManager dm)
        {
            // Start row 224 as a little-endian ushort (224, 0), the same command that
            // CapturedImageFollowsExposureAndStartRow sends a start row with.
            Set(dm, 0x53, 224, 0);
            // Exposure 255, through the command that test uses for exposure.
            Set(dm, 0x55, 255);
            // Two little-endian ushorts: 60, and 0x58 + 0x02 * 256 = 600.
            Set(dm, 0x59, 60, 0, 0x58, 0x02);
            dm.CaptureImage(Camera);
            dm.ProcessImage(Camera);
        }

        [Fact]
        public void EnumerateOpenAndClose()
        {
            var names = DeviceManager.EnumDeviceNames();
            Assert.Single(names);
            Assert.StartsWith("USB-#1 SIM", names.Keys.First());
            using (DeviceManager dm = DeviceManager.Create())
            {
                // An unknown path does not throw; it leaves nothing open, with no boards and an
                // empty serial number.
                dm.Open("no such device");
                Assert.Equal(0, dm.DeviceCount);
                Assert.Equal(string.Empty, dm.GetDeviceSerialNumber());

                dm.Open(names.Values.First());
                // The enumerated name is "USB-#1 " followed by the board serial number.
                Assert.Equal(names.Keys.First(), "USB-#1 " + dm.GetDeviceSerialNumber());
                // The camera boards have ids 1 to 4.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, dm.DeviceIDCollection.Select(id => (byte)id));
                dm.Close();
                // Close clears the serial number again.
                Assert.Equal(string.Empty, dm.GetDeviceSerialNumber());
            }
        }

        [Fact]
        public void ChipInformationAndVersion()
        {
            using (DeviceManager dm = OpenFirst())
            {
                string master = dm.GetChipInformation(DeviceID.DeviceCcb).UID;
                string camera = dm.GetChipInformation(Camera).UID;
                Assert.False(string.IsNullOrEmpty(master));
                Assert.NotEqual(master, camera);
                // AzukiM reports the master's UID.
                Assert.Equal(master, dm.GetChipInformation(DeviceID.AzukiM).UID);
                // The version is three dot-separated numbers.
                Assert.Matches(@"^\d+\.\d+\.\d+$", dm.GetDeviceVersion(Camera));
            }
        }

        [Fact]
        public void DeviceModeOfAllBoardsAndOfOne()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // The overload without an id sets every camera board and the master.
                dm.SetDeviceMode(DeviceMode.OtherMasterMode);
                Assert.All(dm.DeviceIDCollection.Concat(new[] { DeviceID.DeviceCcb }),
                    id => Assert.Equal(DeviceMode.OtherMasterMode, dm.GetDeviceMode(id)));
                dm.SetDeviceMode(Camera, DeviceMode.On);
                Assert.Equal(DeviceMode.On, dm.GetDeviceMode(Camera));
                // The overload with an id changes only that board; board 1 keeps the earlier mode.
                Assert.Equal(DeviceMode.OtherMasterMode, dm.GetDeviceMode((DeviceID)1));
            }
        }

        [Fact]
        public void CcbLightPwmIsKeptOnlyWhenSaved()
        {
            using (DeviceManager dm = OpenFirst())
            {
                dm.CacheLoadFromCcbSetting();
                LedPwm pwm = dm.GetSettingLightSourcePwm();
                pwm.Pulse = 123;
                dm.SetSettingLightSourcePwm(pwm);
                dm.CacheSaveToCcbSetting();
                pwm.Pulse = 456;
                // This second pulse changes only the cache and is never saved, so the next manager
                // reads 123.
                dm.SetSettingLightSourcePwm(pwm);
            }
            using (DeviceManager dm = OpenFirst())
            {
                dm.CacheLoadFromCcbSetting();
                Assert.Equal(123, dm.GetSettingLightSourcePwm().Pulse);
            }
        }

        [Fact]
        public void BoardParametersReadBack()
        {
            using (DeviceManager dm = OpenFirst())
            {
                CcbParam param = dm.GetParamCcb();
                param.BoardSN.Value = "SN-TEST-1";
                dm.SetParamCcb(param);
                Assert.Equal("SN-TEST-1", dm.GetParamCcb().BoardSN.Value);
                // The parameters are written back unchanged; the test checks only that this does
                // not throw.
                dm.SetParamFcb(Camera, dm.GetParamFcb(Camera));
            }
        }

        [Fact]
        public void SettingSectorsWrittenReadBack()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // 300 bytes of i * 7, wrapping at 256.
                byte[] written = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
                int steps = 0;
                dm.SetSetting(Camera, written, (c, m) => steps++);
                byte[] read;
                dm.GetSetting(Camera, out read, null);
                // The read returns the full setting size, with the bytes past the 300 written read
                // back as zeros.
                Assert.Equal(written.Concat(new byte[read.Length - written.Length]), read);
                // More than one progress step shows the write went out in several parts.
                Assert.True(steps > 1);
                // One byte more than the setting size is refused with a plain Exception.
                Assert.Throws<Exception>(() => dm.SetSetting(Camera, new byte[read.Length + 1], null));
            }
        }

        [Fact]
        public void CapturedImageFollowsExposureAndStartRow()
        {
            using (DeviceManager dm = OpenFirst())
            {
                Func<byte, ushort, byte[]> capture = (exposure, startRow) =>
                {
                    // Each capture sets exposure and start row first, so the three images differ
                    // only in these two values.
                    Set(dm, 0x55, exposure);
                    Set(dm, 0x53, BitConverter.GetBytes(startRow));
                    dm.CaptureImage(Camera);
                    dm.ProcessImage(Camera);
                    byte[] image;
                    dm.GetImage(Camera, out image, null);
                    return image;
                };
                ushort width, height;
                dm.GetImageSize(Camera, out width, out height);
                byte[] dim = capture(40, 224);
                byte[] bright = capture(120, 224);
                byte[] moved = capture(120, 0);
                // One byte per pixel.
                Assert.Equal(width * height, bright.Length);
                Assert.True(bright.Max() > dim.Max());
                // Moving the start row from 224 to 0 takes the band out of view, so even at
                // exposure 120 the brightest pixel falls below half of the earlier one.
                Assert.True(moved.Max() < bright.Max() / 2);
            }
        }

        [Fact]
        public void ImageProcessorDirectAndBlockPaths()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // Edges 30 and 0x40 + 0x02 * 256 = 576, written with one command and read back
                // unchanged with another.
                Set(dm, 0x59, 30, 0, 0x40, 0x02);
                Assert.Equal(new byte[] { 30, 0, 0x40, 0x02 }, Get(dm, 0x58));
                // The current setting (512 bytes) comes back in blocks and holds the edges.
                byte[] setting = Get(dm, 0x73);
                Assert.Equal(512, setting.Length);
                // The edges sit at bytes 4 to 7 of the 512-byte current setting.
                Assert.Equal(new byte[] { 30, 0, 0x40, 0x02 }, setting.Skip(4).Take(4));
                AlgInfo info = dm.GetImageProcessorCommandInfo(Camera, 0x58);
                // A command info whose CommandType was changed is refused with
                // BriteriaProtocolTokenException.
                info.CommandType = 0x22;
                byte[] unused;
                Assert.Throws<BriteriaProtocolTokenException>(() => dm.ImageProcessorGetCommand(Camera, info, out unused, null));
            }
        }

        [Fact]
        public void TouchOutputRunsFromColumnZeroAndMarksTheDip()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // Subscribing starts the finger on its first stroke, in view of the camera.
                dm.ReceiveRawdata += data => { };
                Capture(dm);
                byte[] inner = Get(dm, 0x70), reference = Get(dm, 0x71), output = Get(dm, 0x72);
                // One state per column, as the tool's strip lays the runs out from column 0.
                int[] columns = output.Skip(2).Take(output[0])
                    .SelectMany(run => Enumerable.Repeat(run & 3, run / 4 + 1)).ToArray();
                // output[0] counts the runs, which start at byte 2; each run byte holds its state
                // in the low two bits and its length minus one above them, so 0x0B expands to
                // three columns of state 3; the runs cover 600 columns, up to the right edge.
                Assert.Equal(600, columns.Length);
                // Columns before the left edge at 60 are state 0.
                Assert.All(columns.Take(60), state => Assert.Equal(0, state));
                // Between the edges a column is 1 exactly where the inner value is less than half
                // the reference.
                Assert.Equal(Enumerable.Range(60, 540).Select(c => inner[c] * 2 < reference[c] ? 1 : 0), columns.Skip(60));
                // The finger in view leaves at least one dip.
                Assert.Contains(1, columns);
            }
        }

        [Fact]
        public void DebugItemsFollowTheBoards()
        {
            using (DeviceManager dm = OpenFirst())
            {
                byte[] before, master, camera;
                // Read before the beep, to compare the counter at byte 10.
                dm.GetDebugItem(DeviceID.DeviceCcb, out before);
                dm.Beep(440, 120);
                dm.SetImageDeviceId(Camera);
                dm.GetDebugItem(DeviceID.DeviceCcb, out master);
                // The master's debug item is 20 bytes long.
                Assert.Equal(20, master.Length);
                // Byte 0 is the master's address, 128, and byte 7 is the image device just set.
                Assert.Equal(new byte[] { 128, (byte)Camera }, new[] { master[0], master[7] });
                // The counter at byte 10 goes up by exactly one across these two calls.
                Assert.Equal(BitConverter.ToUInt16(before, 10) + 1, BitConverter.ToUInt16(master, 10));
                // The beep's frequency and length as little-endian ushorts: 0xB8 + 1 * 256 = 440,
                // and 120.
                Assert.Equal(new byte[] { 0xB8, 1, 120, 0 }, master.Skip(12).Take(4));

                dm.ReceiveRawdata += data => { };
                Capture(dm);
                byte[] inner = Get(dm, 0x70), reference = Get(dm, 0x71);
                dm.GetDebugItem(Camera, out camera);
                int[] dip = Enumerable.Range(0, inner.Length).Where(c => inner[c] * 2 < reference[c]).ToArray();
                // Bytes 5 to 7 of the camera item are 1, 1 and byte 1 of the touch output.
                Assert.Equal(new byte[] { 1, 1, Get(dm, 0x72)[1] }, camera.Skip(5).Take(3));
                // The ushort at byte 8 falls within the dip's columns.
                Assert.InRange(BitConverter.ToUInt16(camera, 8), dip.First(), dip.Last());
                // Byte 10 is the brightest reference value.
                Assert.Equal(reference.Max(), camera[10]);
            }
        }

        [Fact]
        public void ImageProcessorByCacheAndCacheBlocks()
        {
            using (DeviceManager dm = OpenFirst())
            {
                dm.CacheLoadFromImageProcessorSetting(Camera);
                // Set through the cache, then read back through the cache with command 0x14.
                dm.SetExecuteImageProcessorCommandByCache(Camera, 0x15, new byte[] { 77 });
                byte[] cached;
                dm.GetExecuteImageProcessorCommandByCache(Camera, 0x14, out cached);
                Assert.Equal(new byte[] { 77 }, cached);
                byte[] block;
                dm.GetCacheOfImageProcessorSetting(Camera, out block, null);
                // The cached block holds the value at byte 2.
                Assert.Equal(77, block[2]);
                dm.CacheSaveToImageProcessorSetting(Camera);
                // After saving to the setting, a direct read returns the value.
                Assert.Equal(new byte[] { 77 }, Get(dm, 0x14));

                block[2] = 78;
                // The same block, changed to 78, is written to the context cache and saved, and a
                // direct read of 0x54 returns 78.
                dm.SetCacheOfImageProcessorContext(Camera, block, null);
                dm.CacheSaveToImageProcessorContext(Camera);
                Assert.Equal(new byte[] { 78 }, Get(dm, 0x54));
            }
        }

        [Fact]
        public void DriverStatusParametersAndImageStreamKeepTheirState()
        {
            using (DeviceManager dm = OpenFirst())
            {
                dm.Reset();
                // After Reset, stream info is refused until a camera is chosen as image device;
                // the master cannot be chosen.
                Assert.Throws<BriteriaProtocolException>(() => dm.SetStreamDeviceInfo_Image(new StreamInfo()));
                Assert.Throws<BriteriaProtocolException>(() => dm.SetImageDeviceId(DeviceID.DeviceCcb));
                dm.SetImageDeviceId(Camera);
                dm.SetStreamDeviceInfo_Image(new StreamInfo());

                Assert.Matches(@"^\d+\.\d+\.\d+$", dm.GetDriverVersion());
                dm.SetDriverMode((DriverMode)2);
                dm.SetDriverInputMode((DriverInputMode)5);
                // The driver modes read back as written.
                Assert.Equal((DriverMode)2, dm.GetDriverMode());
                Assert.Equal((DriverInputMode)5, dm.GetDriverInputMode());
                dm.SetDeviceStatus(Camera, dm.GetDeviceStatus(Camera));
                // Board 9 does not exist and is refused.
                Assert.Throws<BriteriaProtocolException>(() => dm.GetDeviceStatus((DeviceID)9));

                CcbParam param = dm.GetParamCcb();
                param.BoardSN.Value = "SN-TEST-2";
                dm.SetParamCcb(param);
                dm.CleanParamCcb();
                // CleanParamCcb empties the board serial number.
                Assert.Equal(string.Empty, dm.GetParamCcb().BoardSN.Value);
                dm.CleanParamFcb(Camera);
                // The FCB clean is refused for the master.
                Assert.Throws<BriteriaProtocolException>(() => dm.CleanParamFcb(DeviceID.DeviceCcb));
            }
        }

        [Fact]
        public void LightPwmProtectionModeAndTestLastUntilReset()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // Captures and returns the brightest pixel.
                Func<int> brightest = () =>
                {
                    Capture(dm);
                    byte[] image;
                    dm.GetImage(Camera, out image, null);
                    return image.Max();
                };
                byte[] setting;
                // The camera setting is kept to be written back at the end, once Reset has lifted
                // the flash protection.
                dm.GetSetting(Camera, out setting, null);
                int lit = brightest();
                dm.CacheLoadFromCcbSetting();
                LedPwm stored = dm.GetSettingLightSourcePwm(), live = dm.GetLightSourcePwm();
                live.Pulse /= 4;
                dm.SetLightSourcePwm(live);
                Assert.Equal(live.Pulse, dm.GetLightSourcePwm().Pulse);
                // Changing the live PWM leaves the stored one as it was.
                Assert.Equal(stored.Pulse, dm.GetSettingLightSourcePwm().Pulse);
                Assert.True(brightest() < lit);
                live.Pulse = (ushort)(live.Period + 1);
                // A pulse longer than its period is refused.
                Assert.Throws<BriteriaProtocolException>(() => dm.SetLightSourcePwm(live));
                dm.SetDeviceLightOff();
                Assert.True(brightest() < lit / 2);
                dm.ProtectFlash();
                // After ProtectFlash, writes to the setting and to the CCB setting are refused.
                Assert.Throws<BriteriaProtocolException>(() => dm.SetSetting(Camera, setting, null));
                Assert.Throws<BriteriaProtocolException>(() => dm.CacheSaveToCcbSetting());
                Assert.True(dm.SetTest(Camera));
                Assert.True(dm.GetTest(Camera));
                // The test flag is set on the camera only; board 1 reports false.
                Assert.False(dm.GetTest((DeviceID)1));

                dm.Reset();
                // Reset brings back the stored pulse, the light, a cleared test flag and mode On,
                // and allows flash writes again.
                Assert.Equal(stored.Pulse, dm.GetLightSourcePwm().Pulse);
                Assert.True(brightest() > lit / 2);
                Assert.False(dm.GetTest(Camera));
                Assert.Equal(DeviceMode.On, dm.GetDeviceMode(Camera));
                dm.SetSetting(Camera, setting, null);
            }
        }

        [Fact]
        public void InputReportsArriveByKindWhileSubscribed()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // The first report of each kind, keyed by its first byte, from all three events.
                var first = new ConcurrentDictionary<byte, byte[]>();
                int rawdata = 0;
                Action<byte[]> received = data => first.TryAdd(data[0], data);
                // The finger starts at the left end of the top stroke, on the top-left key.
                dm.ReceiveVirtualKey += received;
                // The same handler serves all three events, so reports are told apart by their
                // first byte.
                dm.ReceiveTouch += received;
                dm.ReceiveRawpoint += received;
                dm.ReceiveRawdata += data => { if (data[0] == 0x04) Interlocked.Increment(ref rawdata); };
                Thread.Sleep(200);
                // Within 200 ms at least one report starting with 0x04 has arrived for each board.
                Assert.True(rawdata >= dm.DeviceCount);
                Assert.Equal(new byte[] { 0x02, 0x01, 0x07, 0x03, 0x07 }, new[] { first[2][0], first[2][1], first[1][1], first[3][0], first[3][1] });
                // The report starting with 1 carries x and y as ushorts at bytes 3 and 5.
                int x = BitConverter.ToUInt16(first[1], 3), y = BitConverter.ToUInt16(first[1], 5);
                Assert.Equal(77, y);
                Assert.InRange(x, 77, 150);
                // The report starting with 3 lies 1 to 48 pixels to the right of that point and
                // within 32 pixels of it vertically.
                Assert.InRange(BitConverter.ToUInt16(first[3], 3), x + 1, x + 48);
                Assert.InRange(BitConverter.ToUInt16(first[3], 5), y - 32, y + 32);
            }
        }

        [Fact]
        public void FailingExportsRaiseProtocolException()
        {
            using (DeviceManager dm = OpenFirst())
            {
                // The master has no camera; an unknown command is refused by both protocols.
                Assert.Throws<BriteriaProtocolException>(() => dm.CaptureImage(DeviceID.DeviceCcb));
                Assert.Throws<BriteriaProtocolException>(() => dm.GetImageProcessorCommandInfo(Camera, 0xEE));
                dm.Close();
                // After Close, calls to a board throw BriteriaProtocolException.
                Assert.Throws<BriteriaProtocolException>(() => dm.GetChipInformation(Camera));
            }
        }

        [Fact]
        public void CreateRefusesOtherThanX86()
        {
            Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "AMD64");
            try
            {
                Assert.Throws<PlatformNotSupportedException>(() => DeviceManager.Create());
                // Both creating a manager and enumerating devices are refused.
                Assert.Throws<PlatformNotSupportedException>(() => DeviceManager.EnumDevices());
            }
            finally
            {
                // Restored in finally, so that later tests can still create managers.
                Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
            }
        }
    }
}
