/*
 * Exercises the uEye camera wrapper end to end against a single simulated camera. It covers
 * opening and closing, listing and identifying the camera, reading back settings, capturing into
 * image memories and bitmaps, saving and loading images and parameter files, triggering, live
 * capture and GPIO. xUnit builds a new CameraTests object for each test, so the constructor's
 * Init(0) and Dispose's Exit bracket every test, and a test that closes the camera midway must
 * reopen it before it returns. State that outlives a close, such as the camera ID, is restored in
 * a finally block. Many capture tests follow one order: set the pixel format and AOI, allocate a
 * memory, freeze a frame, then inspect it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using uEye;
using uEye.Defines;
using uEye.Types;
using Xunit;

namespace uEye.Tests
{
    /// <summary>
    /// The camera jobs through uEye.dll against the camera stand-in (one simulated camera, so the tests of
    /// this one class run one after another). Each test starts with an open camera and closes it.
    /// </summary>
    public class CameraTests : IDisposable
    {
        /// <summary>
        /// The driver's answer for a handle that is not open (Status has no member for it).
        /// </summary>
        private const Status InvalidHandle = (Status)uEye.Interface.DEFINES.INVALID_CAMERA_HANDLE;

        /// <summary>
        /// Created with each test object, this is the only handle the constructor and Dispose
        /// manage, so a test that opens another Camera must Exit that one itself.
        /// </summary>
        private readonly Camera m_Camera = new Camera();

        public CameraTests()
        {
            // An assertion here fails the test before its body runs, for instance when another
            // Camera object still holds the camera, as OpenAndClose shows.
            Assert.Equal(Status.SUCCESS, m_Camera.Init(0));
        }

        public void Dispose()
        {
            // Its status is not checked, so a test that has already closed and reopened the camera
            // leaves nothing for it to trip over.
            m_Camera.Exit();
        }

        [Fact]
        public void OpenAndClose()
        {
            Assert.True(m_Camera.IsOpened);
            // the same object refuses a second open; a second object cannot open the camera in use
            Assert.Equal(Status.ALREADY_OPENED, m_Camera.Init(0));
            Camera other = new Camera();
            // ID 1 is the only camera, and m_Camera holds it, so this open must fail and leave
            // other closed.
            Assert.NotEqual(Status.SUCCESS, other.Init(1));
            Assert.False(other.IsOpened);

            Assert.Equal(Status.SUCCESS, m_Camera.Exit());
            Assert.False(m_Camera.IsOpened);
            // Once m_Camera has let go, the same ID opens for the second object.
            Assert.Equal(Status.SUCCESS, other.Init(1));
            Assert.Equal(Status.SUCCESS, other.Exit());
            // Reopening after other exits leaves m_Camera open, as Dispose expects.
            Assert.Equal(Status.SUCCESS, m_Camera.Init(0));
        }

        [Fact]
        public void ListCameras()
        {
            CameraInformation[] list;
            Assert.Equal(Status.SUCCESS, uEye.Info.Camera.GetCameraList(out list));
            // Assert.Single fails on zero or several entries and returns the single entry.
            CameraInformation cam = Assert.Single(list);
            Assert.Equal(1, cam.CameraID);
            Assert.Equal(1, cam.DeviceID);
            // The open handle from the constructor marks the camera in use; the second listing,
            // taken after Exit, must show the flag cleared.
            Assert.True(cam.InUse);
            Assert.Equal("STANDIN-CAM", cam.Model.TrimEnd('\0'));
            Assert.Equal("SIM0000001", cam.SerialNumber.TrimEnd('\0'));

            m_Camera.Exit();
            Assert.Equal(Status.SUCCESS, uEye.Info.Camera.GetCameraList(out list));
            Assert.False(list[0].InUse);
            // Reopened so that Dispose has an open camera to close.
            m_Camera.Init(0);
        }

        [Fact]
        public void CameraAndSensorInformation()
        {
            CameraInfo cameraInfo;
            Assert.Equal(Status.SUCCESS, m_Camera.Information.GetCameraInfo(out cameraInfo));
            Assert.Equal("SIM0000001", cameraInfo.SerialNumber.TrimEnd('\0'));
            Assert.Equal(1, cameraInfo.CameraID);
            Assert.Equal(BoardType.Usb, cameraInfo.BoardType);
            Assert.True(cameraInfo.Date.Year >= 2000);

            SensorInfo sensorInfo;
            Assert.Equal(Status.SUCCESS, m_Camera.Information.GetSensorInfo(out sensorInfo));
            Assert.Equal("STANDIN1280C", sensorInfo.SensorName.TrimEnd('\0'));
            Assert.Equal(SensorColorMode.Bayer, sensorInfo.SensorColorMode);
            Assert.Equal(1280, sensorInfo.MaxSize.Width);
            Assert.Equal(1024, sensorInfo.MaxSize.Height);
            Assert.Equal(520, sensorInfo.PixelSize);
            Assert.True(sensorInfo.MasterGain);
            Assert.False(sensorInfo.GlobalShutter);

            // the packed DLL version splits into the version the camera information names
            int s32Major, s32Minor, s32Build;
            Assert.Equal(Status.SUCCESS, uEye.Info.System.GetDLLVersion(out s32Major, out s32Minor, out s32Build));
            // Only the major and minor parts are compared; the build number takes no part.
            Assert.Equal("V" + s32Major + "." + s32Minor, cameraInfo.Version.TrimEnd('\0'));
        }

        [Fact]
        public void CameraID()
        {
            // The camera keeps its ID across closes, so the finally block must put back ID 1, or
            // OpenAndClose, which opens by ID 1, would fail.
            try
            {
                Assert.Equal(Status.SUCCESS, m_Camera.Device.SetCameraID(7));
                int s32Id;
                m_Camera.Device.GetCameraID(out s32Id);
                Assert.Equal(7, s32Id);
                CameraInformation[] list;
                uEye.Info.Camera.GetCameraList(out list);
                Assert.Equal(7, list[0].CameraID);

                // the camera keeps its ID over a close and opens by it
                m_Camera.Exit();
                // After the change, ID 1 no longer names any camera.
                Assert.NotEqual(Status.SUCCESS, m_Camera.Init(1));
                Assert.Equal(Status.SUCCESS, m_Camera.Init(7));
                Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Device.SetCameraID(255));
            }
            finally
            {
                m_Camera.Device.SetCameraID(1);
            }
        }

        [Fact]
        public void SettingsAreReadBack()
        {
            // Each setter is checked for SUCCESS before any getter runs, so a refused setting
            // fails at its own line rather than as a wrong read-back.
            Assert.Equal(Status.SUCCESS, m_Camera.PixelFormat.Set(ColorMode.MONO8));
            Assert.Equal(Status.SUCCESS, m_Camera.Size.AOI.Set(100, 50, 320, 240));
            Assert.Equal(Status.SUCCESS, m_Camera.Timing.Framerate.Set(5.0));
            Assert.Equal(Status.SUCCESS, m_Camera.Timing.Exposure.Set(150.0));
            Assert.Equal(Status.SUCCESS, m_Camera.Gain.Hardware.Scaled.SetMaster(40));

            ColorMode mode;
            Rectangle aoi;
            double f64Fps, f64Exposure;
            int s32Gain, s32Bpp;
            m_Camera.PixelFormat.Get(out mode);
            m_Camera.Size.AOI.Get(out aoi);
            m_Camera.Timing.Framerate.Get(out f64Fps);
            m_Camera.Timing.Exposure.Get(out f64Exposure);
            m_Camera.Gain.Hardware.Scaled.GetMaster(out s32Gain);
            // MONO8 stores one byte per pixel, hence 8.
            m_Camera.PixelFormat.GetBitsPerPixel(out s32Bpp);
            Assert.Equal(ColorMode.MONO8, mode);
            Assert.Equal(new Rectangle(100, 50, 320, 240), aoi);
            // The third argument is a precision: the doubles must agree when rounded to six
            // decimal places.
            Assert.Equal(5.0, f64Fps, 6);
            Assert.Equal(150.0, f64Exposure, 6);
            Assert.Equal(40, s32Gain);
            Assert.Equal(8, s32Bpp);
        }

        [Fact]
        public void CaptureToBitmap()
        {
            m_Camera.PixelFormat.Set(ColorMode.BGR8_PACKED);
            m_Camera.Size.AOI.Set(480, 400, 64, 32);
            int s32MemId;
            Assert.Equal(Status.SUCCESS, m_Camera.Memory.Allocate(out s32MemId, true));

            m_Camera.Timing.Exposure.Set(5.0);
            Assert.Equal(Status.SUCCESS, m_Camera.Acquisition.Freeze(DeviceParameter.Wait));
            Bitmap dark;
            // CopyToBitmap makes a separate bitmap, which is why dark still holds the 5 ms frame
            // after the second freeze overwrites the memory.
            Assert.Equal(Status.SUCCESS, m_Camera.Memory.CopyToBitmap(s32MemId, out dark));

            // the copy keeps the first frame while the next one, with a longer exposure, is brighter
            m_Camera.Timing.Exposure.Set(15.0);
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);
            Bitmap bright;
            Assert.Equal(Status.SUCCESS, m_Camera.Memory.CopyToBitmap(s32MemId, out bright));

            Assert.Equal(new System.Drawing.Size(64, 32), bright.Size);
            Assert.Equal(System.Drawing.Imaging.PixelFormat.Format24bppRgb, bright.PixelFormat);
            // (32, 16) is the centre of the 64 by 32 AOI; 5/20 of 255 is about 64 and 15/20 about
            // 191, which the two ranges below bracket.
            Color c1 = dark.GetPixel(32, 16), c3 = bright.GetPixel(32, 16);
            Assert.InRange(c1.R, 60, 68);                   // disc at 5 ms of 20 ms full scale
            Assert.InRange(c3.R, 188, 194);                 // three times that at 15 ms
            dark.Dispose();
            bright.Dispose();
        }

        [Fact]
        public void RgbOrderedFramesKeepTheirColoursInTheBitmap()
        {
            m_Camera.Size.AOI.Set(0, 0, 64, 32);
            m_Camera.Timing.Exposure.Set(15.0);
            // the 32-bit modes: libgdiplus reads a 24-bit frame in its own 32-bit layout
            ColorMode[] modes = { ColorMode.BGRA8_PACKED, ColorMode.RGBA8_PACKED };
            int[] colours = new int[modes.Length];
            // Each pass sets the mode before allocating a new memory and freezing, so each bitmap
            // comes from a memory allocated under its own mode.
            for (int i = 0; i < modes.Length; i++)
            {
                m_Camera.PixelFormat.Set(modes[i]);
                int s32MemId;
                m_Camera.Memory.Allocate(out s32MemId, true);
                m_Camera.Acquisition.Freeze(DeviceParameter.Wait);
                Bitmap bitmap;
                Assert.Equal(Status.SUCCESS, m_Camera.Memory.CopyToBitmap(s32MemId, out bitmap));
                colours[i] = bitmap.GetPixel(10, 10).ToArgb();
                bitmap.Dispose();
            }

            Color blue = Color.FromArgb(colours[0]);
            // A blue channel more than 150 above red shows the channels were not swapped, and the
            // equality below shows RGBA gives the same pixel as BGRA.
            Assert.True(blue.B > blue.R + 150);             // the left of the scene is blue
            Assert.Equal(colours[0], colours[1]);
        }

        [Fact]
        public void SaveImage()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "uEye.Tests.save.bmp");
            // Deleting first means the size check below cannot pass on a file left from an earlier
            // run.
            File.Delete(strFile);
            m_Camera.PixelFormat.Set(ColorMode.MONO8);
            m_Camera.Size.AOI.Set(0, 0, 96, 40);
            // No memory has been allocated yet, so the call reports NO_ACTIVE_IMG_MEM instead of
            // writing a file.
            Assert.Equal(Status.NO_ACTIVE_IMG_MEM, m_Camera.Image.Save(strFile));
            m_Camera.Memory.Allocate();
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);

            Assert.Equal(Status.SUCCESS, m_Camera.Image.Save(strFile));
            using (Bitmap saved = new Bitmap(strFile))
            {
                Assert.Equal(new System.Drawing.Size(96, 40), saved.Size);
                Color c = saved.GetPixel(10, 10);
                // A MONO8 frame saves with equal red, green and blue.
                Assert.True(c.R == c.G && c.G == c.B);
            }
            File.Delete(strFile);
        }

        [Fact]
        public void LoadSavedImage()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "uEye.Tests.load.bmp");
            m_Camera.PixelFormat.Set(ColorMode.BGR555_PACKED);
            m_Camera.Size.AOI.Set(0, 0, 96, 40);
            int s32FrameId, s32LoadId;
            Assert.Equal(Status.SUCCESS, m_Camera.Memory.Allocate(out s32FrameId, true));
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);
            Assert.Equal(Status.SUCCESS, m_Camera.Image.Save(strFile));
            // A second memory of the same format and AOI receives the loaded file, so the
            // comparison below sets the frame against its reloaded copy.
            m_Camera.Memory.Allocate(out s32LoadId, false);

            Assert.Equal(Status.FILE_READ_OPEN_ERROR, m_Camera.Image.Load(strFile + ".missing", s32LoadId));
            Assert.Equal(Status.SUCCESS, m_Camera.Image.Load(strFile, s32LoadId));
            // Byte-for-byte equality shows the BGR555 data comes through the save and load round
            // trip unchanged.
            Assert.Equal(ReadMemory(s32FrameId), ReadMemory(s32LoadId));
            File.Delete(strFile);
        }

        [Fact]
        public void SaveAndLoadParameters()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "uEye.Tests.parameters.ini");
            m_Camera.PixelFormat.Set(ColorMode.MONO8);
            m_Camera.Size.AOI.Set(100, 50, 320, 240);
            m_Camera.Timing.Framerate.Set(5.0);
            m_Camera.Timing.Exposure.Set(150.0);
            m_Camera.Gain.Hardware.Scaled.SetMaster(40);
            Assert.Equal(Status.SUCCESS, m_Camera.Parameter.Save(strFile));

            // reopened with the camera's defaults, the file brings every setting back
            m_Camera.Exit();
            m_Camera.Init(0);
            Assert.Equal(Status.SUCCESS, m_Camera.Parameter.Load(strFile));
            ColorMode mode;
            Rectangle aoi;
            double f64Fps, f64Exposure;
            int s32Gain;
            m_Camera.PixelFormat.Get(out mode);
            m_Camera.Size.AOI.Get(out aoi);
            m_Camera.Timing.Framerate.Get(out f64Fps);
            m_Camera.Timing.Exposure.Get(out f64Exposure);
            m_Camera.Gain.Hardware.Scaled.GetMaster(out s32Gain);
            Assert.Equal(ColorMode.MONO8, mode);
            Assert.Equal(new Rectangle(100, 50, 320, 240), aoi);
            Assert.Equal(5.0, f64Fps, 6);
            Assert.Equal(150.0, f64Exposure, 6);
            Assert.Equal(40, s32Gain);

            // a file with a key the camera does not know changes nothing
            File.WriteAllText(strFile, "exposure=20\nshutter=fast\n");
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Parameter.Load(strFile));
            m_Camera.Timing.Exposure.Get(out f64Exposure);
            Assert.Equal(150.0, f64Exposure, 6);
            File.Delete(strFile);
        }

        [Fact]
        public void LiveCapture()
        {
            m_Camera.Size.AOI.Set(0, 0, 64, 32);
            m_Camera.Timing.Framerate.Set(20.0);
            int s32MemId;
            m_Camera.Memory.Allocate(out s32MemId, true);

            // Capture starts continuous acquisition; a second start while it runs is refused with
            // CAPTURE_RUNNING.
            Assert.Equal(Status.SUCCESS, m_Camera.Acquisition.Capture(DeviceParameter.Wait));
            Assert.Equal(Status.CAPTURE_RUNNING, m_Camera.Acquisition.Capture());
            bool bStarted, bFinished;
            m_Camera.Acquisition.HasStarted(out bStarted);
            m_Camera.Acquisition.IsFinished(out bFinished);
            Assert.True(bStarted);
            Assert.False(bFinished);
            Thread.Sleep(500);
            double f64Fps;
            // The current rate must fall within 15 to 21 fps for the requested 20.
            Assert.Equal(Status.SUCCESS, m_Camera.Timing.Framerate.GetCurrentFps(out f64Fps));
            Assert.Equal(Status.SUCCESS, m_Camera.Acquisition.Stop());

            // about ten frames at 20 fps in half a second, and none after the stop
            ImageInfo info, later;
            m_Camera.Information.GetImageInfo(s32MemId, out info);
            // The frame number is read right after Stop and again 150 ms later; at 20 fps that gap
            // would add three frames if capture were still running.
            Thread.Sleep(150);
            m_Camera.Information.GetImageInfo(s32MemId, out later);
            Assert.InRange(f64Fps, 15.0, 21.0);
            // 20 fps for 0.5 s gives 10 frames, and the range 6 to 12 leaves room on either side
            // of that.
            Assert.InRange(info.FrameNumber, 6UL, 12UL);
            Assert.Equal(info.FrameNumber, later.FrameNumber);
            m_Camera.Acquisition.HasStarted(out bStarted);
            // HasStarted turns false after Stop.
            Assert.False(bStarted);
        }

        [Fact]
        public void SoftwareTrigger()
        {
            m_Camera.Size.AOI.Set(0, 0, 64, 32);
            int s32MemId;
            m_Camera.Memory.Allocate(out s32MemId, true);
            Assert.Equal(Status.SUCCESS, m_Camera.Trigger.Set(TriggerMode.Software));
            TriggerMode mode;
            m_Camera.Trigger.Get(out mode);
            Assert.Equal(TriggerMode.Software, mode);

            // the freeze waits for the trigger, and its frame comes with it
            ImageInfo info;
            bool bFinished;
            // DontWait returns at once; the frame is held until the trigger.
            Assert.Equal(Status.SUCCESS, m_Camera.Acquisition.Freeze(DeviceParameter.DontWait));
            m_Camera.Acquisition.IsFinished(out bFinished);
            Assert.False(bFinished);
            // Until Force, the memory has no frame, so GetImageInfo reports IMAGE_NOT_PRESENT.
            Assert.Equal(Status.IMAGE_NOT_PRESENT, m_Camera.Information.GetImageInfo(s32MemId, out info));
            Assert.Equal(Status.SUCCESS, m_Camera.Trigger.Force());
            m_Camera.Acquisition.IsFinished(out bFinished);
            // IsFinished is true straight after Force, so the pending freeze completes within that
            // call.
            Assert.True(bFinished);
            Assert.Equal(Status.SUCCESS, m_Camera.Information.GetImageInfo(s32MemId, out info));
            // The first frame since this open is numbered 1.
            Assert.Equal(1UL, info.FrameNumber);

            m_Camera.Trigger.Set(TriggerMode.Off);
            // With the trigger mode off, Force is refused.
            Assert.Equal(Status.TRIGGER_NOT_ACTIVATED, m_Camera.Trigger.Force());
        }

        [Fact]
        public void ImageInformation()
        {
            m_Camera.Size.AOI.Set(0, 0, 96, 40);
            int s32MemId;
            m_Camera.Memory.Allocate(out s32MemId, true);
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);
            // Both freezes write into the same memory; the info describes the later one, hence
            // frame number 2.
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);

            ImageInfo info;
            Assert.Equal(Status.SUCCESS, m_Camera.Information.GetImageInfo(s32MemId, out info));
            Assert.Equal(2UL, info.FrameNumber);
            Assert.Equal(96, info.ImageSize.Width);
            Assert.Equal(40, info.ImageSize.Height);
            Assert.InRange(info.TimestampSystem, DateTime.Now.AddSeconds(-5), DateTime.Now);
            // s32MemId + 1 is not a memory this test allocated.
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Information.GetImageInfo(s32MemId + 1, out info));
        }

        [Fact]
        public void CallsOnACameraThatIsNotOpenReturnTheError()
        {
            Camera closed = new Camera();
            Assert.False(closed.IsOpened);
            // A Camera that was never opened gets the driver's INVALID_CAMERA_HANDLE value back,
            // cast to Status.
            Assert.Equal(InvalidHandle, closed.PixelFormat.Set(ColorMode.MONO8));

            // groups taken while open keep the old handle; after Exit the driver refuses them
            AOI aoi = m_Camera.Size.AOI;
            m_Camera.Exit();
            Assert.Equal(InvalidHandle, aoi.Set(0, 0, 64, 64));
            // Reopened so that Dispose has an open camera to close.
            m_Camera.Init(0);
        }

        [Fact]
        public void OutOfRangeSettingsAreRefusedAndKeepTheValue()
        {
            m_Camera.Timing.Framerate.Set(10.0);
            m_Camera.Timing.Exposure.Set(20.0);

            // checked by the wrapper against the ranges it reads from the camera
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Timing.Exposure.Set(150.0));
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Timing.Framerate.Set(1000.0));
            // Rectangle.Empty has zero width and height.
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Size.AOI.Set(Rectangle.Empty));
            // checked by the camera
            Assert.Equal(Status.INVALID_PARAMETER, m_Camera.Size.AOI.Set(0, 0, 2000, 100));

            double f64Exposure, f64Fps;
            Rectangle aoi;
            m_Camera.Timing.Exposure.Get(out f64Exposure);
            m_Camera.Timing.Framerate.Get(out f64Fps);
            m_Camera.Size.AOI.Get(out aoi);
            Assert.Equal(20.0, f64Exposure, 6);
            Assert.Equal(10.0, f64Fps, 6);
            // After open, the AOI covers the full 1280 by 1024 sensor that GetSensorInfo reports,
            // and the refused sets leave it there.
            Assert.Equal(new Rectangle(0, 0, 1280, 1024), aoi);
        }

        /// <summary>
        /// The bytes of an image memory, pitch times height.
        /// </summary>
        private byte[] ReadMemory(int s32MemId)
        {
            int s32Width, s32Height, s32Bpp, s32Pitch;
            IntPtr ptr;
            // Pitch is the length of one row in bytes, including any padding, so pitch times
            // height covers every row; width and bits per pixel are not used for the copy.
            m_Camera.Memory.Inquire(s32MemId, out s32Width, out s32Height, out s32Bpp, out s32Pitch);
            // The pointer addresses the camera's own memory, so the bytes are copied out into a
            // managed array.
            m_Camera.Memory.ToIntPtr(s32MemId, out ptr);
            byte[] data = new byte[s32Pitch * s32Height];
            Marshal.Copy(ptr, data, 0, data.Length);
            return data;
        }

        [Fact]
        public void CopyImageMemory()
        {
            m_Camera.Size.AOI.Set(0, 0, 96, 40);
            int s32MemId;
            m_Camera.Memory.Allocate(out s32MemId, true);
            m_Camera.Acquisition.Freeze(DeviceParameter.Wait);
            IntPtr ptrSrc, ptrDst;
            m_Camera.Memory.ToIntPtr(s32MemId, out ptrSrc);

            // the copy goes from the caller's source into a buffer of the memory's size
            Assert.Equal(Status.SUCCESS, m_Camera.Memory.CopyImageMem(ptrSrc, s32MemId, out ptrDst));
            byte[] frame = ReadMemory(s32MemId), copy = new byte[frame.Length];
            Marshal.Copy(ptrDst, copy, 0, copy.Length);
            // The destination buffer belongs to the caller, so it is freed with FreeHGlobal once
            // its bytes are copied out.
            Marshal.FreeHGlobal(ptrDst);
            Assert.Equal(frame, copy);
        }

        [Fact]
        public void SecondParameterlessOpenIsRefusedAndKeepsTheCamera()
        {
            m_Camera.Exit();
            Assert.Equal(Status.SUCCESS, m_Camera.Init());
            int s32Handle;
            // The handle is read right after the open so that the finally block can still close
            // the camera through the raw interface.
            m_Camera.GetHandle(out s32Handle);
            try
            {
                // The refused second open must not drop or replace the handle the object holds,
                // which the IsOpened check and the working setter below confirm.
                Assert.Equal(Status.ALREADY_OPENED, m_Camera.Init());
                Assert.True(m_Camera.IsOpened);
                Assert.Equal(Status.SUCCESS, m_Camera.PixelFormat.Set(ColorMode.MONO8));
            }
            finally
            {
                // a lost handle would leave the camera open for the tests after this one
                if (!m_Camera.IsOpened) uEye.Interface.C.ExitCamera(s32Handle);
            }
        }

        [Fact]
        public void AoiMovesToTheOrigin()
        {
            m_Camera.Size.AOI.Set(100, 50, 320, 240);
            // SetPosFast moves the AOI to (0, 0) and keeps its 320 by 240 size.
            Assert.Equal(Status.SUCCESS, m_Camera.Size.AOI.SetPosFast(new Point(0, 0)));
            Rectangle aoi;
            m_Camera.Size.AOI.Get(out aoi);
            Assert.Equal(new Rectangle(0, 0, 320, 240), aoi);
        }

        [Fact]
        public void GpioDirectionAndLevel()
        {
            GPIO gpio = m_Camera.IO.GPIO;
            bool bSupported, bInput, bOutput;
            Assert.Equal(Status.SUCCESS, gpio.GetSupported(1, out bSupported, out bInput, out bOutput));
            Assert.True(bSupported && bInput && bOutput);

            // GPIO 1 an output set high; making GPIO 2 an output too leaves the levels as they are
            Assert.Equal(Status.SUCCESS, gpio.SetDirection(1, 1));
            Assert.Equal(Status.SUCCESS, gpio.SetState(1, 1));
            Assert.Equal(Status.SUCCESS, gpio.SetDirection(2, 2));
            uint u32Direction, u32State;
            // GPIO numbers act as bit masks here: 1 and 2 are single pins and 3 asks for both, so
            // direction 3 means both are outputs and state 1 means only GPIO 1 is high.
            gpio.GetDirection(3, out u32Direction);
            gpio.GetState(3, out u32State);
            Assert.Equal(3u, u32Direction);
            Assert.Equal(1u, u32State);
        }
    }
}
