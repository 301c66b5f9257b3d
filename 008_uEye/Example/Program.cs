/*
 * Parses the command line into an output path and capture settings, then drives one camera through
 * a fixed sequence of wrapper calls and prints what each one returns. Main owns the Camera and
 * closes it in a finally block. Run does the work and routes each checked status through Report,
 * which prints it and turns it into a bool, so the first failure returns false at once. One image
 * memory id, allocated after the colour mode and AOI are set, is shared by the frozen frame, the
 * live capture, the triggered frame and the final image information. A second id holds the
 * reloaded file for the byte comparison done with ReadMemory.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

using uEye.Defines;
using uEye.Types;

namespace uEye.Example
{
    /// <summary>
    /// Runs every camera job of uEye.dll once: open, list, camera and sensor information, colour mode, image
    /// size, frame rate, exposure and gain, image memory, one frozen frame copied to a Bitmap, saved to a file
    /// and loaded back, the settings saved to a parameter file and loaded back, a short live capture, a frame on
    /// the software trigger, camera ID, DLL version and image information, close. Each wrapper call's status is
    /// printed; the first one that fails ends the run (the camera is still closed).
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Written to standard error when the arguments cannot be parsed; the gain range it names
        /// is not checked anywhere in Main.
        /// </summary>
        private const string Usage =
            "usage: uEye.Example.exe <output.bmp> [width height [exposure_ms [gain [colour_mode]]]]\n" +
            "  defaults: 640 480, 10 ms, gain 0 (0..100), colour mode BGR8_PACKED (or MONO8, RGB8_PACKED,\n" +
            "  BGRA8_PACKED, RGBA8_PACKED, BGR565_PACKED, BGR555_PACKED); the image is taken from the\n" +
            "  middle of the sensor";

        /// <summary>
        /// Exit code 2 means bad arguments, 1 means a checked call failed, and 0 means every
        /// checked call succeeded.
        /// </summary>
        private static int Main(string[] args)
        {
            // These defaults survive only for the arguments that are not given, because each
            // TryParse runs only when its argument exists.
            int s32Width = 640, s32Height = 480, s32Gain = 0;
            double f64Exposure = 10.0;
            ColorMode colorMode = ColorMode.BGR8_PACKED;

            // Exactly two arguments (a width without a height) are rejected, so "out.bmp 800"
            // prints the usage. The exposure is parsed with the invariant culture, so "12.5" works
            // under any locale. The colour mode is matched ignoring case, so "mono8" is accepted.
            if (args.Length < 1 || args.Length == 2
                || (args.Length > 2 && (!Int32.TryParse(args[1], out s32Width) || !Int32.TryParse(args[2], out s32Height)))
                || (args.Length > 3 && !Double.TryParse(args[3], NumberStyles.Float, CultureInfo.InvariantCulture, out f64Exposure))
                || (args.Length > 4 && !Int32.TryParse(args[4], out s32Gain))
                || (args.Length > 5 && !Enum.TryParse(args[5], true, out colorMode)))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            // Created outside the try block so that the finally block can reach it even when Init
            // fails.
            Camera camera = new Camera();
            try
            {
                return Run(camera, args[0], s32Width, s32Height, f64Exposure, s32Gain, colorMode) ? 0 : 1;
            }
            finally
            {
                // Runs even after a failed step or an exception. The status of Exit is printed but
                // does not change the exit code.
                Report("Camera.Exit", camera.Exit());
            }
        }

        /// <summary>
        /// Only the calls wrapped in Report can end the run. The unwrapped calls (the settings
        /// change, the frame counters, the trigger queries and switching the trigger off) have
        /// their status ignored.
        /// </summary>
        private static bool Run(Camera camera, string strFile, int s32Width, int s32Height, double f64Exposure,
            int s32Gain, ColorMode colorMode)
        {
            // open the first free camera
            if (!Report("Camera.Init", camera.Init(0)))
                return false;

            CameraInformation[] cameraList;
            if (!Report("Info.Camera.GetCameraList", uEye.Info.Camera.GetCameraList(out cameraList)))
                return false;
            // Lists every camera the system reports, including ones in use; trailing NUL
            // characters are stripped from the text fields before printing.
            foreach (CameraInformation info in cameraList)
            {
                Console.WriteLine("  camera {0}: device {1}, sensor 0x{2:X}, model {3}, serial {4}, in use {5}",
                    info.CameraID, info.DeviceID, info.SensorID, info.Model.TrimEnd('\0'),
                    info.SerialNumber.TrimEnd('\0'), info.InUse);
            }

            CameraInfo cameraInfo;
            if (!Report("Information.GetCameraInfo", camera.Information.GetCameraInfo(out cameraInfo)))
                return false;
            Console.WriteLine("  serial {0}, id {1}, version {2}, date {3:yyyy-MM-dd}, camera ID {4}",
                cameraInfo.SerialNumber.TrimEnd('\0'), cameraInfo.ID.TrimEnd('\0'), cameraInfo.Version.TrimEnd('\0'),
                cameraInfo.Date, cameraInfo.CameraID);

            SensorInfo sensorInfo;
            if (!Report("Information.GetSensorInfo", camera.Information.GetSensorInfo(out sensorInfo)))
                return false;
            // PixelSize is divided by 100 to print micrometres, so a reported 465 prints as 4.65
            // um.
            Console.WriteLine("  sensor {0} (0x{1:X}), {2}, {3} x {4} pixels, pixel size {5:0.00} um",
                sensorInfo.SensorName.TrimEnd('\0'), sensorInfo.SensorID, sensorInfo.SensorColorMode,
                sensorInfo.MaxSize.Width, sensorInfo.MaxSize.Height, sensorInfo.PixelSize / 100.0);

            // settings: colour mode, image size (centred on the sensor), frame rate, exposure, gain
            if (!Report("PixelFormat.Set " + colorMode, camera.PixelFormat.Set(colorMode)))
                return false;
            // Centres the AOI and rounds X down to a multiple of 4 and Y down to a multiple of 2.
            // For example, a 1280 x 1024 sensor with 500 x 481 gives (780/2)/4*4 = 388 and
            // (543/2)/2*2 = 270. A size larger than the sensor makes the difference negative, and
            // truncating division can then yield a negative or zero position, which is passed to
            // AOI.Set unchanged.
            int s32PosX = (sensorInfo.MaxSize.Width - s32Width) / 2 / 4 * 4;
            int s32PosY = (sensorInfo.MaxSize.Height - s32Height) / 2 / 2 * 2;
            if (!Report(String.Format("Size.AOI.Set {0},{1} {2}x{3}", s32PosX, s32PosY, s32Width, s32Height),
                camera.Size.AOI.Set(s32PosX, s32PosY, s32Width, s32Height)))
                return false;
            double f64Fps;
            // Always asks for 10 fps whatever the arguments. The achieved rate lands in f64Fps,
            // but it is overwritten by the live measurement before it is printed.
            if (!Report("Timing.Framerate.Set 10", camera.Timing.Framerate.Set(10.0, out f64Fps)))
                return false;
            if (!Report("Timing.Exposure.Set " + f64Exposure.ToString(CultureInfo.InvariantCulture),
                camera.Timing.Exposure.Set(f64Exposure)))
                return false;
            if (!Report("Gain.Hardware.Scaled.SetMaster " + s32Gain, camera.Gain.Hardware.Scaled.SetMaster(s32Gain)))
                return false;

            // Prints what the camera reports back, which may differ from the requested values.
            PrintSettings(camera, "now");

            // one frame into a new image memory (AOI size, colour mode's bit depth)
            int s32MemId;
            // Must come after PixelFormat.Set and AOI.Set so that the memory takes their size and
            // bit depth.
            if (!Report("Memory.Allocate", camera.Memory.Allocate(out s32MemId, true)))
                return false;
            if (!Report("Acquisition.Freeze", camera.Acquisition.Freeze(DeviceParameter.Wait)))
                return false;

            System.Drawing.Bitmap bitmap;
            // Needs the frame produced by the preceding Freeze in s32MemId.
            if (!Report("Memory.CopyToBitmap", camera.Memory.CopyToBitmap(s32MemId, out bitmap)))
                return false;
            // The bitmap is disposed right after printing; the centre pixel of a 640 x 480 image
            // is (320, 240).
            using (bitmap)
            {
                Console.WriteLine("  bitmap {0} x {1}, {2}, centre pixel {3}", bitmap.Width, bitmap.Height,
                    bitmap.PixelFormat, bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2));
            }

            if (!Report("Image.Save " + strFile, camera.Image.Save(strFile)))
                return false;

            // the saved file loaded back into a second memory and compared with the frame
            int s32LoadId;
            // The second memory receives the file loaded back from disk, so the frame in s32MemId
            // stays untouched for the comparison.
            if (!Report("Memory.Allocate", camera.Memory.Allocate(out s32LoadId, false)))
                return false;
            if (!Report("Image.Load " + strFile, camera.Image.Load(strFile, s32LoadId)))
                return false;
            // Both buffers are sized pitch times height by ReadMemory; the count covers the
            // frame's length, so 0 means those bytes match exactly.
            byte[] frame = ReadMemory(camera, s32MemId), loaded = ReadMemory(camera, s32LoadId);
            int s32Differ = 0;
            for (int i = 0; i < frame.Length; i++)
                s32Differ += frame[i] != loaded[i] ? 1 : 0;
            Console.WriteLine("  {0} of {1} bytes differ from the frame", s32Differ, frame.Length);

            // the settings saved next to the image, changed, and loaded back
            string strParameters = System.IO.Path.ChangeExtension(strFile, ".ini");
            // The .ini file sits beside the image: out.bmp gives out.ini.
            if (!Report("Parameter.Save " + strParameters, camera.Parameter.Save(strParameters)))
                return false;
            // Picks an exposure and a gain that differ from the requested ones (1 ms unless 1 was
            // asked, then 2; gain 50 unless 50, then 0), so the "changed" line differs and the
            // "loaded" line shows whether Load restored the saved values.
            camera.Timing.Exposure.Set(f64Exposure == 1.0 ? 2.0 : 1.0);
            camera.Gain.Hardware.Scaled.SetMaster(s32Gain == 50 ? 0 : 50);
            PrintSettings(camera, "changed");
            if (!Report("Parameter.Load " + strParameters, camera.Parameter.Load(strParameters)))
                return false;
            PrintSettings(camera, "loaded");

            // live capture into the frame's memory for one second
            ImageInfo imageInfo;
            camera.Information.GetImageInfo(s32MemId, out imageInfo);
            // The frame counter before capturing; subtracting it from the count after Stop gives
            // the number of frames taken during the second.
            ulong u64Frames = imageInfo.FrameNumber;
            bool bStarted;
            if (!Report("Acquisition.Capture", camera.Acquisition.Capture(DeviceParameter.Wait)))
                return false;
            System.Threading.Thread.Sleep(1000);
            camera.Acquisition.HasStarted(out bStarted);
            // Read while the capture still runs, before Stop.
            camera.Timing.Framerate.GetCurrentFps(out f64Fps);
            if (!Report("Acquisition.Stop", camera.Acquisition.Stop()))
                return false;
            camera.Information.GetImageInfo(s32MemId, out imageInfo);
            Console.WriteLine("  started {0}; 1 s live: {1} frames, {2:0.##} fps", bStarted,
                imageInfo.FrameNumber - u64Frames, f64Fps);

            // a frame on the software trigger: the freeze waits for it
            if (!Report("Trigger.Set Software", camera.Trigger.Set(TriggerMode.Software)))
                return false;
            TriggerMode triggerMode, triggerSupported;
            bool bFinished;
            camera.Trigger.Get(out triggerMode);
            camera.Trigger.GetSupported(out triggerSupported);
            // DontWait returns immediately, so IsFinished can be read while the freeze is still
            // waiting for the trigger.
            if (!Report("Acquisition.Freeze DontWait", camera.Acquisition.Freeze(DeviceParameter.DontWait)))
                return false;
            camera.Acquisition.IsFinished(out bFinished);
            Console.WriteLine("  mode {0} (supported {1}), finished before the trigger: {2}", triggerMode,
                triggerSupported, bFinished);
            if (!Report("Trigger.Force", camera.Trigger.Force()))
                return false;
            camera.Acquisition.IsFinished(out bFinished);
            camera.Information.GetImageInfo(s32MemId, out imageInfo);
            Console.WriteLine("  finished after the trigger: {0}, frame {1}", bFinished, imageInfo.FrameNumber);
            // Switches back to trigger off; the status is not checked.
            camera.Trigger.Set(TriggerMode.Off);

            // camera ID, DLL version and the image information of the last frame
            int s32CameraId, s32Major, s32Minor, s32Build;
            if (!Report("Device.GetCameraID", camera.Device.GetCameraID(out s32CameraId)))
                return false;
            if (!Report("Info.System.GetDLLVersion", uEye.Info.System.GetDLLVersion(out s32Major, out s32Minor, out s32Build)))
                return false;
            Console.WriteLine("  camera ID {0}, DLL version {1}.{2}.{3}", s32CameraId, s32Major, s32Minor, s32Build);
            if (!Report("Information.GetImageInfo", camera.Information.GetImageInfo(s32MemId, out imageInfo)))
                return false;
            Console.WriteLine("  frame {0}, {1} x {2}, taken {3:HH:mm:ss.fff}, device tick {4}", imageInfo.FrameNumber,
                imageInfo.ImageSize.Width, imageInfo.ImageSize.Height, imageInfo.TimestampSystem, imageInfo.TimestampTick);
            return true;
        }

        /// <summary>
        /// Prints the settings read back from the camera.
        /// </summary>
        private static void PrintSettings(Camera camera, string strWhen)
        {
            // The status of each Get is ignored, so a failed read prints whatever the wrapper left
            // in the out variable.
            System.Drawing.Rectangle rect;
            double f64Fps, f64Exposure;
            int s32Gain;
            ColorMode colorMode;
            camera.Size.AOI.Get(out rect);
            camera.Timing.Framerate.Get(out f64Fps);
            camera.Timing.Exposure.Get(out f64Exposure);
            camera.Gain.Hardware.Scaled.GetMaster(out s32Gain);
            camera.PixelFormat.Get(out colorMode);
            Console.WriteLine("  {0}: {1}, AOI {2}, {3:0.##} fps, exposure {4:0.##} ms, gain {5}",
                strWhen, colorMode, rect, f64Fps, f64Exposure, s32Gain);
        }

        /// <summary>
        /// The bytes of an image memory, pitch times height.
        /// </summary>
        private static byte[] ReadMemory(Camera camera, int s32MemId)
        {
            // Only the pitch and the height are used; the pitch is bytes per line and can include
            // padding.
            int s32Width, s32Height, s32Bpp, s32Pitch;
            IntPtr ptr;
            camera.Memory.Inquire(s32MemId, out s32Width, out s32Height, out s32Bpp, out s32Pitch);
            camera.Memory.ToIntPtr(s32MemId, out ptr);
            // For example, 640 x 480 in BGR8_PACKED with a pitch of 1920 gives 921600 bytes.
            byte[] data = new byte[s32Pitch * s32Height];
            // Copies from the unmanaged image memory into a managed array so the bytes can be
            // compared after the memory changes.
            Marshal.Copy(ptr, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Prints one wrapper call's status; true when it is SUCCESS.
        /// </summary>
        private static bool Report(string strCall, Status status)
        {
            Console.WriteLine("{0}: {1}", strCall, status);
            // Any status other than SUCCESS counts as a failure.
            return status == Status.SUCCESS;
        }
    }
}
