using System;
using System.Drawing;
using uEye.Defines;
using uEye.Interface;
using uEye.Types;
namespace uEye
{
    /// <summary>
    /// The AOI - Area of interest class. Work standlone and multi AOI.
    /// </summary>
    public class AOI : IBaseCamera
    {
        /// <summary>
        /// Multi-AOI and sequence AOIs are kept in sub-objects, while the single AOI and the
        /// auto-feature AOIs are handled directly in this class.
        /// </summary>
        private Multi m_Multi;
        private Sequences m_Sequences;

        /// <summary>
        /// Initializes a new instance of the <see cref="AOI"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public AOI(ref int hCam) : base(ref hCam)
        {
            m_Multi = new Multi(ref this.m_CameraHandle);
            m_Sequences = new Sequences(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AOI"/> class.
        /// </summary>
        public AOI()
        {
            m_Multi = new Multi();
            m_Sequences = new Sequences();
        }

        /// <summary>
        /// Gets or sets the multi class.
        /// </summary>
        /// <value>The multi class.</value>
        public Multi Multi
        {
            get { return m_Multi; }
            set { m_Multi = value; }
        }

        /// <summary>
        /// Gets or sets the sequences class.
        /// </summary>
        /// <value>The sequences class.</value>
        public Sequences Sequences
        {
            get { return m_Sequences; }
            set { m_Sequences = value; }
        }

        /// <summary>
        /// Sets an area of interest.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Set(int s32PosX, int s32PosY, int s32Width, int s32Height)
        {
            int ret = 0;
            // The struct is laid out for the driver; its fields are X, Y, width and height, in
            // pixels.
            DEFINES.IS_RECT rectAOI = new DEFINES.IS_RECT();
            rectAOI.s32X = s32PosX;
            rectAOI.s32Y = s32PosY;
            rectAOI.s32Width = s32Width;
            rectAOI.s32Height = s32Height;

            unsafe
            {
                // Command 0x0001 sets the image AOI. The size passed is taken from the struct
                // itself, so the driver can check it against its own layout.
                ret = C.AOI(m_CameraHandle, 0x0001u, (void*)&rectAOI,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rectAOI));
            }
            return (Status)ret;
        }

        /// <summary>
        /// Sets an area of interest.
        /// </summary>
        /// <param name="Rectangle">The rectangle value for aoi.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Set(System.Drawing.Rectangle Rectangle)
        {
            Status ret = Status.SUCCESS;
            // An empty rectangle, where all four values are zero, is rejected here before it
            // reaches the driver. For example, (0,0,0,0) returns INVALID_PARAMETER.
            if (!Rectangle.IsEmpty)
            {
                ret = this.Set(Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            }
            else
            {
                ret = Status.INVALID_PARAMETER;
            }

            return ret;

        }

        /// <summary>
        /// Sets the position of the AOI.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetPosFast(int s32PosX, int s32PosY)
        {
            int ret = 0;
            DEFINES.IS_POINT_2D pos2D = new DEFINES.IS_POINT_2D();
            pos2D.s32X = s32PosX;
            pos2D.s32Y = s32PosY;

            unsafe
            {
                // Command 0x0020 moves only the AOI position and leaves its size unchanged.
                ret = C.AOI(m_CameraHandle, 0x0020u, (void*)&pos2D,
                    (uint)System.Runtime.InteropServices.Marshal.SizeOf(pos2D));
            }
            return (Status)ret;
        }

        /// <summary>
        /// Sets the position of the AOI.
        /// </summary>
        /// <param name="Point">The position as point value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetPosFast(System.Drawing.Point Point)
        {
            Status ret = Status.SUCCESS;
            // A point of (0,0) counts as empty, but it is still a valid position, so it is sent
            // to the driver as well and the AOI can be moved to the origin.
            ret = this.SetPosFast(Point.X, Point.Y);

            return ret;
        }

        /// <summary>
        /// Sets the AOI for the auto brightness.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetAutoBrightness(int s32PosX, int s32PosY, int s32Width, int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rectAOI = new DEFINES.IS_RECT();
            rectAOI.s32X = s32PosX;
            rectAOI.s32Y = s32PosY;
            rectAOI.s32Width = s32Width;
            rectAOI.s32Height = s32Height;

            unsafe
            {
                // Command 0x0030 sets the area used for auto brightness, which is separate from
                // the image AOI.
                ret = C.AOI(m_CameraHandle, 0x0030u, (void*)&rectAOI,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rectAOI));
            }
            return (Status)ret;
        }


        /// <summary>
        /// Sets the AOI for the auto brightness.
        /// </summary>
        /// <param name="Rectangle">The rectangle value for aoi.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetAutoBrightness(System.Drawing.Rectangle Rectangle)
        {
            Status ret = Status.SUCCESS;
            // An empty rectangle is rejected in the same way as in Set.
            if (!Rectangle.IsEmpty)
            {
                ret = this.SetAutoBrightness(Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            }
            else
            {
                ret = Status.INVALID_PARAMETER;
            }

            return ret;

        }

        /// <summary>
        /// Sets the AOI for the white balance.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetWhiteBalance(int s32PosX, int s32PosY, int s32Width, int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rectAOI = new DEFINES.IS_RECT();
            rectAOI.s32X = s32PosX;
            rectAOI.s32Y = s32PosY;
            rectAOI.s32Width = s32Width;
            rectAOI.s32Height = s32Height;

            unsafe
            {
                // Command 0x0032 sets the area used for white balance.
                ret = C.AOI(m_CameraHandle, 0x0032u, (void*)&rectAOI,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rectAOI));
            }
            return (Status)ret;
        }

        /// <summary>
        /// Sets the AOI for the white balance.
        /// </summary>
        /// <param name="Rectangle">The rectangle value for aoi.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetWhiteBalance(System.Drawing.Rectangle Rectangle)
        {
            Status ret = Status.SUCCESS;
            if (!Rectangle.IsEmpty)
            {
                ret = this.SetWhiteBalance(Rectangle.X, Rectangle.Y, Rectangle.Width, Rectangle.Height);
            }
            else
            {
                ret = Status.INVALID_PARAMETER;
            }

            return ret;

        }

        /// <summary>
        /// Retrieves the allowed minimum, maximum and incremental size of the AOI.
        /// </summary>
        /// <param name="s32MinWidth">The minimum width value.</param>
        /// <param name="s32MinHeight">The minimum height value.</param>
        /// <param name="s32MaxWidth">The maximum width value.</param>
        /// <param name="s32MaxHeight">The maximum height value.</param>
        /// <param name="s32IncWidth">The incremental width value.</param>
        /// <param name="s32IncHeight">The incremental height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSizeRange(out int s32MinWidth, out int s32MinHeight, out int s32MaxWidth, out int s32MaxHeight,
            out int s32IncWidth, out int s32IncHeight)
        {
            int ret = 0;
            DEFINES.IS_SIZE_2D stSizeMin = new DEFINES.IS_SIZE_2D();
            // All outputs start at zero, so any query that fails leaves its pair at 0.
            s32MinWidth = s32MinHeight = s32MaxWidth = s32MaxHeight = s32IncWidth = s32IncHeight = 0;
            unsafe
            {
                // Command 0x0008 reads the minimum AOI size.
                ret = C.AOI(m_CameraHandle, 0x0008u, (void*)&stSizeMin,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(stSizeMin));
            }
            if (ret == 0)
            {
                s32MinWidth = stSizeMin.s32Width;
                s32MinHeight = stSizeMin.s32Height;
            }


            DEFINES.IS_SIZE_2D stSizeMax = new DEFINES.IS_SIZE_2D();
            unsafe
            {
                // Command 0x0010 reads the maximum AOI size. This runs even if the minimum query
                // failed.
                ret = C.AOI(m_CameraHandle, 0x0010u, (void*)&stSizeMax,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(stSizeMax));
            }
            if (ret == 0)
            {
                s32MaxWidth = stSizeMax.s32Width;
                s32MaxHeight = stSizeMax.s32Height;
            }


            DEFINES.IS_SIZE_2D stSizeIncrement = new DEFINES.IS_SIZE_2D();
            unsafe
            {
                // Command 0x0012 reads the width and height step.
                ret = C.AOI(m_CameraHandle, 0x0012u, (void*)&stSizeIncrement,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(stSizeIncrement));
            }
            if (ret == 0)
            {
                s32IncWidth = stSizeIncrement.s32Width;
                s32IncHeight = stSizeIncrement.s32Height;
            }

            // Only the status of the last query is returned, so an earlier failure can be hidden
            // by a later success. For example, if the minimum query fails and the increment query
            // succeeds, the result is SUCCESS with a minimum of 0.
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves the allowed minimum, maximum and incremental size of the AOI.
        /// </summary>
        /// <param name="rangeWidth">The min, max and increment width as range value.</param>
        /// <param name="rangeHeight">The min, max and increment height as range value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSizeRange(out Range<int> rangeWidth, out Range<int> rangeHeight)
        {
            Status ret = Status.SUCCESS;
            // Both ranges are created empty, so the caller gets default ranges when the query
            // fails.
            rangeHeight = new Range<int>();
            rangeWidth = new Range<int>();
            int s32MinWidth, s32MinHeight, s32MaxWidth, s32MaxHeight, s32IncWidth, s32IncHeight;
            ret = this.GetSizeRange(out s32MinWidth, out s32MinHeight, out s32MaxWidth, out s32MaxHeight,
                out s32IncWidth, out s32IncHeight);
            if (ret == Status.SUCCESS)
            {
                rangeWidth.Minimum = s32MinWidth;
                rangeWidth.Maximum = s32MaxWidth;
                rangeWidth.Increment = s32IncWidth;

                rangeHeight.Minimum = s32MinHeight;
                rangeHeight.Maximum = s32MaxHeight;
                rangeHeight.Increment = s32IncHeight;
            }
            return ret;
        }

        /// <summary>
        /// Retrieves the current AOI.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Get(out int s32PosX, out int s32PosY, out int s32Width, out int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rectAOI = new DEFINES.IS_RECT();
            s32PosX = s32PosY = s32Width = s32Height = 0;
            unsafe
            {
                // Command 0x0002 reads the current image AOI.
                ret = C.AOI(m_CameraHandle, 0x0002u, (void*)&rectAOI,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rectAOI));
            }
            // The outputs are filled only on success; otherwise they stay 0.
            if (ret == 0)
            {
                s32PosX = rectAOI.s32X;
                s32PosY = rectAOI.s32Y;
                s32Width = rectAOI.s32Width;
                s32Height = rectAOI.s32Height;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves the current AOI.
        /// </summary>
        /// <param name="rect">The rectangle value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Get(out System.Drawing.Rectangle rect)
        {
            Status ret = Status.SUCCESS;
            // A default rectangle, (0,0,0,0), is returned when the read fails.
            rect = new System.Drawing.Rectangle();
            int s32PosX, s32PosY, s32Width, s32Height;
            ret = this.Get(out s32PosX, out s32PosY, out s32Width, out s32Height);
            if (ret == Status.SUCCESS)
            {
                rect.X = s32PosX;
                rect.Width = s32Width;

                rect.Y = s32PosY;
                rect.Height = s32Height;
            }

            return ret;
        }

        /// <summary>
        /// Retrieves the allowed minimum, maximum and incremental image size.
        /// </summary>
        /// <param name="s32MinPosX">The minimum position x value.</param>
        /// <param name="s32MinPosY">The minimum position y value.</param>
        /// <param name="s32MaxPosX">The maximum position x value.</param>
        /// <param name="s32MaxPosY">The maximum position y value.</param>
        /// <param name="s32IncPosX">The incremental position x value.</param>
        /// <param name="s32IncPosY">The incremental position y value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetPosRange(out int s32MinPosX, out int s32MinPosY, out int s32MaxPosX, out int s32MaxPosY,
            out int s32IncPosX, out int s32IncPosY)
        {
            int ret = 0;
            DEFINES.IS_POINT_2D point2DInfo = new DEFINES.IS_POINT_2D();
            // Unlike GetSizeRange, this method stops at the first failure and resets every output
            // to zero.
            s32MinPosX = s32MinPosY = s32MaxPosX = s32MaxPosY = s32IncPosX = s32IncPosY = 0;
            // The buffer size is two Int32 values, 8 bytes, which matches the X and Y fields of
            // IS_POINT_2D.
            UInt32 n = System.Convert.ToUInt32(2 * sizeof(Int32));
            unsafe
            {
                // Command 0x0007 reads the minimum position.
                ret = C.AOI(m_CameraHandle, 0x0007u, (void*)&point2DInfo, n);
            }
            if (ret != 0)
            {
                s32MinPosX = s32MinPosY = s32MaxPosX = s32MaxPosY = s32IncPosX = s32IncPosY = 0;
                return (Status)ret;
            }
            // One struct is reused for all three queries, so each result has to be copied out
            // before the next call overwrites it.
            s32MinPosX = point2DInfo.s32X;
            s32MinPosY = point2DInfo.s32Y;
            unsafe
            {
                // Command 0x0009 reads the maximum position.
                ret = C.AOI(m_CameraHandle, 0x0009u, (void*)&point2DInfo, n);
            }
            if (ret != 0)
            {
                s32MinPosX = s32MinPosY = s32MaxPosX = s32MaxPosY = s32IncPosX = s32IncPosY = 0;
                return (Status)ret;
            }
            s32MaxPosX = point2DInfo.s32X;
            s32MaxPosY = point2DInfo.s32Y;
            unsafe
            {
                // Command 0x0011 reads the position step.
                ret = C.AOI(m_CameraHandle, 0x0011u, (void*)&point2DInfo, n);
            }
            if (ret != 0)
            {
                s32MinPosX = s32MinPosY = s32MaxPosX = s32MaxPosY = s32IncPosX = s32IncPosY = 0;
                return (Status)ret;
            }
            s32IncPosX = point2DInfo.s32X;
            s32IncPosY = point2DInfo.s32Y;

            // ret can only be 0 at this point, because every failure has already returned.
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves the allowed minimum, maximum and incremental image size.
        /// </summary>
        /// <param name="rangePosX">The min, max and increment position x as range value.</param>
        /// <param name="rangePosY">The min, max and increment position y as range value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetPosRange(out Range<int> rangePosX, out Range<int> rangePosY)
        {
            Status ret = Status.SUCCESS;
            rangePosX = new Range<int>();
            rangePosY = new Range<int>();
            int s32MinPosX, s32MinPosY, s32MaxPosX, s32MaxPosY, s32IncPosX, s32IncPosY;
            ret = this.GetPosRange(out s32MinPosX, out s32MinPosY, out s32MaxPosX, out s32MaxPosY,
                out s32IncPosX, out s32IncPosY);
            if (ret == Status.SUCCESS)
            {
                rangePosX.Minimum = s32MinPosX;
                rangePosX.Maximum = s32MaxPosX;
                rangePosX.Increment = s32IncPosX;

                rangePosY.Minimum = s32MinPosY;
                rangePosY.Maximum = s32MaxPosY;
                rangePosY.Increment = s32IncPosY;
            }

            return ret;
        }

        /// <summary>
        /// Retrieves if the camera supports changing the AOI position while the camera is live.
        /// </summary>
        /// <param name="bSupported">If true, the function  is supported.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetPosFastSupported(out bool bSupported)
        {
            int ret = 0;
            int includeAOI = 0;
            UInt32 n = sizeof(Int32);
            bSupported = false;
            unsafe
            {
                // Command 0x0021 asks whether the position can be changed while the camera is
                // live. Only a returned value of exactly 1 counts as supported.
                ret = C.AOI(m_CameraHandle, 0x0021u, (void*)&includeAOI, n);
            }
            if (ret == 0 && includeAOI == 1)
            {
                bSupported = true;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Gets if the camera supports changing the AOI position while the camera is live.
        /// </summary>
        /// <value>True if the function is supported.</value>
        public bool PosFastSupported
        {
            get
            {
                bool bSupported;
                // The status is discarded, so a failed query reads as not supported.
                GetPosFastSupported(out bSupported);
                return bSupported;
            }
        }

        /// <summary>
        /// Retrieves if the camera supports the AOI setting in the x axis.
        /// </summary>
        /// <param name="bAbsPosX">If true the AOI setting is supported.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetAbsX(out bool bAbsPosX)
        {
            int ret = 0;
            UInt32 s32CheckAbs = 0;
            bAbsPosX = false;
            unsafe
            {
                // Command 0x0013 reads the absolute-position capability for X into a 32-bit
                // unsigned value.
                ret = C.AOI(m_CameraHandle, 0x0013u, (void*)&s32CheckAbs,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(s32CheckAbs));
            }
            // Only the exact value 0x10000000 counts as true. Any other value, including a
            // combination of bits, reads as false.
            if (ret == 0 && s32CheckAbs == 0x10000000u)
            {
                bAbsPosX = true;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves if the camera supports the AOI setting in the y axis.
        /// </summary>
        /// <param name="bAbsPosY">If true the AOI setting is supported.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetAbsY(out bool bAbsPosY)
        {
            int ret = 0;
            UInt32 s32CheckAbs = 0;
            bAbsPosY = false;
            unsafe
            {
                // Command 0x0014 does the same check for the Y axis.
                ret = C.AOI(m_CameraHandle, 0x0014u, (void*)&s32CheckAbs,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(s32CheckAbs));
            }
            if (ret == 0 && s32CheckAbs == 0x10000000u)
            {
                bAbsPosY = true;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves unscaled/unbinned AOI.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetOriginal(out int s32PosX, out int s32PosY, out int s32Width, out int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rect = new DEFINES.IS_RECT();
            s32PosX = s32PosY = s32Width = s32Height = 0;
            unsafe
            {
                // Command 0x0015 reads the AOI before scaling or binning is applied.
                ret = C.AOI(m_CameraHandle, 0x0015u, (void*)&rect,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rect));
            }
            if (ret == 0)
            {
                s32PosX = rect.s32X;
                s32PosY = rect.s32Y;
                s32Width = rect.s32Width;
                s32Height = rect.s32Height;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves unscaled/unbinned AOI.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetOriginal(out System.Drawing.Rectangle rect)
        {
            Status ret = Status.SUCCESS;
            rect = new System.Drawing.Rectangle();
            int s32PosX, s32PosY, s32Width, s32Height;
            ret = this.GetOriginal(out s32PosX, out s32PosY, out s32Width, out s32Height);
            if (ret == Status.SUCCESS)
            {
                rect.X = s32PosX;
                rect.Width = s32Width;

                rect.Y = s32PosY;
                rect.Height = s32Height;
            }

            return ret;
        }

        /// <summary>
        /// Retrieves the AOI for the auto brightness.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetAutoBrightness(out int s32PosX, out int s32PosY, out int s32Width, out int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rect = new DEFINES.IS_RECT();
            s32PosX = s32PosY = s32Width = s32Height = 0;
            unsafe
            {
                // Command 0x0031 reads the auto-brightness area; it is the partner of command
                // 0x0030 in SetAutoBrightness.
                ret = C.AOI(m_CameraHandle, 0x0031u, (void*)&rect,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rect));
            }
            if (ret == 0)
            {
                s32PosX = rect.s32X;
                s32PosY = rect.s32Y;
                s32Width = rect.s32Width;
                s32Height = rect.s32Height;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves the AOI for the auto brightness.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetAutoBrightness(out System.Drawing.Rectangle rect)
        {
            Status ret = Status.SUCCESS;
            rect = new System.Drawing.Rectangle();
            int s32PosX, s32PosY, s32Width, s32Height;
            ret = this.GetAutoBrightness(out s32PosX, out s32PosY, out s32Width, out s32Height);
            if (ret == Status.SUCCESS)
            {
                rect.X = s32PosX;
                rect.Width = s32Width;

                rect.Y = s32PosY;
                rect.Height = s32Height;
            }

            return ret;
        }

        /// <summary>
        /// Retrieves the AOI for the white balance.
        /// </summary>
        /// <param name="s32PosX">The position x value.</param>
        /// <param name="s32PosY">The position y value.</param>
        /// <param name="s32Width">The width value.</param>
        /// <param name="s32Height">The height value.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetWhiteBalance(out int s32PosX, out int s32PosY, out int s32Width, out int s32Height)
        {
            int ret = 0;
            DEFINES.IS_RECT rect = new DEFINES.IS_RECT();
            s32PosX = s32PosY = s32Width = s32Height = 0;
            unsafe
            {
                // Command 0x0033 reads the white-balance area; it is the partner of command 0x0032
                // in SetWhiteBalance.
                ret = C.AOI(m_CameraHandle, 0x0033u, (void*)&rect,
                (uint)System.Runtime.InteropServices.Marshal.SizeOf(rect));
            }
            if (ret == 0)
            {
                s32PosX = rect.s32X;
                s32PosY = rect.s32Y;
                s32Width = rect.s32Width;
                s32Height = rect.s32Height;
            }
            return (Status)ret;
        }

        /// <summary>
        /// Retrieves the AOI for the white balance.
        /// </summary>
        /// <param name="rect"></param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetWhiteBalance(out System.Drawing.Rectangle rect)
        {
            Status ret = Status.SUCCESS;
            rect = new System.Drawing.Rectangle();
            int s32PosX, s32PosY, s32Width, s32Height;
            ret = this.GetWhiteBalance(out s32PosX, out s32PosY, out s32Width, out s32Height);
            if (ret == Status.SUCCESS)
            {
                rect.X = s32PosX;
                rect.Width = s32Width;

                rect.Y = s32PosY;
                rect.Height = s32Height;
            }

            return ret;
        }

    }
}
