using System;
using System.Globalization;

using uEye.Defines;
using uEye.Types;

namespace uEye.Example
{
    /// <summary>
    /// Runs every camera job of uEye.dll once: open, list, camera and sensor information, colour mode, image
    /// size, frame rate, exposure and gain, image memory, one frozen frame copied to a Bitmap, saved to a file,
    /// close. Each wrapper call's status is printed; the first one that fails ends the run (the camera is
    /// still closed).
    /// </summary>
    internal static class Program
    {
        private const string Usage =
            "usage: uEye.Example.exe <output.bmp> [width height [exposure_ms [gain [colour_mode]]]]\n" +
            "  defaults: 640 480, 10 ms, gain 0 (0..100), colour mode BGR8_PACKED (or MONO8, RGB8_PACKED,\n" +
            "  BGRA8_PACKED, RGBA8_PACKED, BGR565_PACKED, BGR555_PACKED); the image is taken from the\n" +
            "  middle of the sensor";

        private static int Main(string[] args)
        {
            int s32Width = 640, s32Height = 480, s32Gain = 0;
            double f64Exposure = 10.0;
            ColorMode colorMode = ColorMode.BGR8_PACKED;

            if (args.Length < 1 || args.Length == 2
                || (args.Length > 2 && (!Int32.TryParse(args[1], out s32Width) || !Int32.TryParse(args[2], out s32Height)))
                || (args.Length > 3 && !Double.TryParse(args[3], NumberStyles.Float, CultureInfo.InvariantCulture, out f64Exposure))
                || (args.Length > 4 && !Int32.TryParse(args[4], out s32Gain))
                || (args.Length > 5 && !Enum.TryParse(args[5], true, out colorMode)))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            Camera camera = new Camera();
            try
            {
                return Run(camera, args[0], s32Width, s32Height, f64Exposure, s32Gain, colorMode) ? 0 : 1;
            }
            finally
            {
                Report("Camera.Exit", camera.Exit());
            }
        }

        private static bool Run(Camera camera, string strFile, int s32Width, int s32Height, double f64Exposure,
            int s32Gain, ColorMode colorMode)
        {
            // open the first free camera
            if (!Report("Camera.Init", camera.Init(0)))
                return false;

            CameraInformation[] cameraList;
            if (!Report("Info.Camera.GetCameraList", uEye.Info.Camera.GetCameraList(out cameraList)))
                return false;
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
            Console.WriteLine("  sensor {0} (0x{1:X}), {2}, {3} x {4} pixels, pixel size {5:0.00} um",
                sensorInfo.SensorName.TrimEnd('\0'), sensorInfo.SensorID, sensorInfo.SensorColorMode,
                sensorInfo.MaxSize.Width, sensorInfo.MaxSize.Height, sensorInfo.PixelSize / 100.0);

            // settings: colour mode, image size (centred on the sensor), frame rate, exposure, gain
            if (!Report("PixelFormat.Set " + colorMode, camera.PixelFormat.Set(colorMode)))
                return false;
            int s32PosX = (sensorInfo.MaxSize.Width - s32Width) / 2 / 4 * 4;
            int s32PosY = (sensorInfo.MaxSize.Height - s32Height) / 2 / 2 * 2;
            if (!Report(String.Format("Size.AOI.Set {0},{1} {2}x{3}", s32PosX, s32PosY, s32Width, s32Height),
                camera.Size.AOI.Set(s32PosX, s32PosY, s32Width, s32Height)))
                return false;
            double f64Fps;
            if (!Report("Timing.Framerate.Set 10", camera.Timing.Framerate.Set(10.0, out f64Fps)))
                return false;
            if (!Report("Timing.Exposure.Set " + f64Exposure.ToString(CultureInfo.InvariantCulture),
                camera.Timing.Exposure.Set(f64Exposure)))
                return false;
            if (!Report("Gain.Hardware.Scaled.SetMaster " + s32Gain, camera.Gain.Hardware.Scaled.SetMaster(s32Gain)))
                return false;

            // read the settings back from the camera
            System.Drawing.Rectangle rect;
            double f64ExposureNow;
            int s32GainNow;
            ColorMode colorModeNow;
            camera.Size.AOI.Get(out rect);
            camera.Timing.Exposure.Get(out f64ExposureNow);
            camera.Gain.Hardware.Scaled.GetMaster(out s32GainNow);
            camera.PixelFormat.Get(out colorModeNow);
            Console.WriteLine("  now: {0}, AOI {1}, {2:0.##} fps, exposure {3:0.##} ms, gain {4}",
                colorModeNow, rect, f64Fps, f64ExposureNow, s32GainNow);

            // one frame into a new image memory (AOI size, colour mode's bit depth)
            int s32MemId;
            if (!Report("Memory.Allocate", camera.Memory.Allocate(out s32MemId, true)))
                return false;
            if (!Report("Acquisition.Freeze", camera.Acquisition.Freeze(DeviceParameter.Wait)))
                return false;

            System.Drawing.Bitmap bitmap;
            if (!Report("Memory.CopyToBitmap", camera.Memory.CopyToBitmap(s32MemId, out bitmap)))
                return false;
            using (bitmap)
            {
                Console.WriteLine("  bitmap {0} x {1}, {2}, centre pixel {3}", bitmap.Width, bitmap.Height,
                    bitmap.PixelFormat, bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2));
            }

            if (!Report("Image.Save " + strFile, camera.Image.Save(strFile)))
                return false;
            return true;
        }

        /// <summary>
        /// Prints one wrapper call's status; true when it is SUCCESS.
        /// </summary>
        private static bool Report(string strCall, Status status)
        {
            Console.WriteLine("{0}: {1}", strCall, status);
            return status == Status.SUCCESS;
        }
    }
}
