namespace uEye
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the DirectRenderer native call; every command passes a command ID, an optional buffer
    /// and that buffer's byte size.
    /// </summary>
    public class DirectRenderer : uEye.IBaseCamera
    {
        #region Overlay
        /// <summary>
        /// Owned here and created in both constructors, so it is non-null unless the setter assigns
        /// null.
        /// </summary>
        DirectRendererOverlay m_Overlay;

        /// <summary>
        /// Gets the Direct Renderer Overlay Functions.
        /// </summary>
        public DirectRendererOverlay Overlay
        {
            get { return m_Overlay; }
            set { m_Overlay = value; }
        }
        #endregion Overlay
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the DirectRenderer class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public DirectRenderer(ref Int32 hCam)
            : base(ref hCam)
        {
            // The overlay receives the same handle reference, so both talk to the same camera.
            m_Overlay = new DirectRendererOverlay(ref hCam);
        }

        /// <summary>
        /// Initializes a new instance of the DirectRenderer class without a <see cref="hCam">handle</see>.
        /// </summary>
        public DirectRenderer()
            : base()
        {
            m_Overlay = new DirectRendererOverlay();
        }

        #endregion Constructors

        #region Synchronization
        /// <summary>
        /// This function sets the vertical sync position relative to the scan line counter.
        /// After turning off the Vsync with "IS_WAIT_NONE" or "IS_FORCE_VSYNC_OFF", the function locks at a VGA-conformant bit line position and
        /// overwrite "u32SyncPosition".D_UserSyncPosition is ignored.
        /// This value is updated after each mode setting ("SetDisplayMode", "Switchoff", "SwitchOn") with the values of a VGA-conform display mode.
        /// </summary>
        /// <param name="u32SyncPosition">Position of scan line counter at which v-sync event is signalled</param>
        public unsafe Defines.Status SetUserSync(UInt32 u32SyncPosition)
        {
            // Every DirectRenderer method starts as FUNCTION_NOT_SUPPORTED, which the native
            // result then replaces.
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetUserSyncPosition), &u32SyncPosition, (UInt32)Marshal.SizeOf(u32SyncPosition));
            return (Defines.Status)Status;
        }

        public unsafe Defines.Status SetStealFormat(Int32 s32ColorMode)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            // The color mode is sent as a 4-byte Int32.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetStealFormat), &s32ColorMode, (UInt32)Marshal.SizeOf(s32ColorMode));
            return (Defines.Status)Status;
        }
        public Defines.Status SetStealFormat(Defines.ColorMode mode)
        {
            // Casting the enum to its numeric value reuses the Int32 overload.
            return this.SetStealFormat((Int32)mode);
        }
        #endregion Synchronization

        #region Initialization
        /// <summary>
        /// Use this function to activate the Direct Renderer mode and pass the window, where the live image should be shown in DirectRenderer mode
        /// (Direct3D or OpenGL). If "IS_DISABLE_WIN_CLEAR" is set, the window is not cleared with the chroma key and the last shown picture will stay on screen.
        /// When the PC image is updated, the camera image in the upper left corner is disabled during ScaleToFit.
        /// <para/>
        /// Prerequisites for the Direct3D viewing mode:
        /// <para/>
        /// • DirectX 8.1 or higher.
        /// <para/>
        /// • Version 4.05 of the library "d3d8.dll" must be available on the system.
        /// <para/>
        /// • always use the camera with the MemoryBoard 3D (graphics card with Direct3D Hardware Layer)
        /// If the MemoryBoard 3D is used, for example, parts of the picture can be deleted or the driver can report the error IS_OUT_OF_MEMORY.
        /// In this case, use the static chroma key (IS_SET_KEYOPT_NONE) and set the gamma correction software (not hardware).
        /// </summary>
        /// <param name="hWnd">Window handle.</param>
        public unsafe Defines.Status SetWindowHandle(Int32 hWnd)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            // The size passed is IntPtr.Size (8 on 64-bit) while the buffer is a 4-byte Int32, so
            // the declared size can exceed the actual data.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetWindowHandle), &hWnd, (UInt32)IntPtr.Size);
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the color mode that the driver uses for DirectRenderer images.
        /// </summary>
        /// <param name="s32ColorMode">Receives Direct3D color mode.</param>
        public unsafe Defines.Status GetStealFormat(out Int32 s32ColorMode)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            unsafe
            {
                fixed (Int32* Data = &s32ColorMode)
                {
                    Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.GetStealFormat), Data, (UInt32)Marshal.SizeOf(s32ColorMode));
                }
            }
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the color mode that the driver uses for DirectRenderer images.
        /// </summary>
        /// <param name="mode">Receives Direct3D color mode.</param>
        public Defines.Status GetStealFormat(out Defines.ColorMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            Int32 s32Mode = 0;
            // BGRA8_PACKED is what the caller sees if the query fails.
            mode = Defines.ColorMode.BGRA8_PACKED;

            Status = this.GetStealFormat(out s32Mode);
            if (Status == Defines.Status.SUCCESS)
            {
                mode = (Defines.ColorMode)s32Mode;
            }
            return Status;
        }

        /// <summary>
        /// Gets the valid range for vertical sync position values (refer to "ueye.h" file).
        /// </summary>
        /// <param name="u32PosMin">minimum position for the scan line counter at which v-sync event can take place</param>
        /// <param name="u32PosMax">maximum position for the scan line counter at which v-sync event can take place</param>
        public unsafe Defines.Status GetUserSyncPosRange(out UInt32 u32PosMin, out UInt32 u32PosMax)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            // The native call fills a two-element array: index 0 is the minimum, index 1 the
            // maximum.
            UInt32[] Data = new UInt32[2];
            u32PosMin = u32PosMax = 0;

            unsafe
            {
                fixed (UInt32* sz = Data)
                {
                    // 2 elements × 4 bytes = 8 bytes.
                    UInt32 Size = System.Convert.ToUInt32((sizeof(UInt32) * Data.Length));
                    Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.GetUserSyncPositionRange), sz, Size);
                    // Outputs stay 0 unless the call succeeds.
                    if (Status == (Int32)Defines.Status.SUCCESS)
                    {
                        u32PosMin = Data[0];
                        u32PosMax = Data[1];
                    }
                }
            }
            return (Defines.Status)Status;
        }

        #region Scaling
        /// <summary>
        /// Use this function to activate ScaleToFit when the window is already passed with SetWindowHandle function.
        /// </summary>
        public unsafe Defines.Status EnableScaling()
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            // A command with no payload is sent as a null buffer with size 0.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetScaling), null, 0);
            return (Defines.Status)Status;
        }

        /// <summary>
		/// Use this function to enable scaling with interpolation for OpenGL. Any selection of quality must be made in your application.
        /// </summary>
        public unsafe Defines.Status EnableImageScaling()
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetImageScaling), null, 0);
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Maps true and false onto the two separate native commands.
        /// </summary>
        public Defines.Status SetScaling(Boolean bEnable)
        {
            if (bEnable)
            {
                return this.EnableScaling();
            }
            else
            {
                return this.DisableScaling();
			}
        }

        /// <summary>
        /// Use this function to disable ScaleToFit. This puts the upper left corner of the image in the upper left corner of the window.
        /// </summary>
        public unsafe Defines.Status DisableScaling()
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.DisableScaling), null, 0);
            return (Defines.Status)Status;
        }
        #endregion Scaling

        /// <summary>
        /// Use this function to turn off v-sync and to enable vertical sync's for tearing functions.
        /// This function sets the vertical sync in automatic mode. (Default)
        /// In automatic mode, the RenderBitmap mode IS_WAIT will set IS_WAIT_NEXT_RENDER.
        /// If a vertical sync can't be detected, not enough video memory is available or an other error occurs.
        /// In the case of an error, the function returns an error message and the vertical sync remains off.
        /// </summary>
        public unsafe Defines.Status VsyncAuto()
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            // Needs no data; the command alone selects automatic v-sync.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetVsyncAuto), null, 0);
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Turn off v-sync and disable vertical sync's for tearing functions.
        /// Even if a vertical sync (RenderBitmap with IS_WAIT) is called, the function will not wait for the event,
        /// but will return after it has copied the image to the viewing buffer.
        /// </summary>
        public unsafe Defines.Status VsyncOff()
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.SetVsyncOff), null, 0);
            return (Defines.Status)Status;
        }
        #endregion Initialization

        #region Functionality
        public unsafe Defines.Status StealNextFrame(Int32 s32Wait)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;

            // The wait mode is sent by address as a 4-byte Int32.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.StealNextFrame), &s32Wait, (UInt32)Marshal.SizeOf(s32Wait));

            return (Defines.Status)Status;
        }
        public Defines.Status StealNextFrame(Defines.DeviceParameter mode)
        {
            // The enum's numeric value is sent as the wait mode.
            return this.StealNextFrame((Int32)mode);
        }
        #endregion Functionality

        /// <summary>
        /// Gets the Direct Renderer IDs supported by the camera or camera driver.
        /// </summary>
        /// <param name="mode">Combination of the Direct Renderer IDs.</param>
        public unsafe Defines.Status GetSupported(out Defines.DisplayMode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            Int32 s32Mode = 0;
			Int32 s32Data = 0;
            mode = 0;

            s32Data = (Int32)Defines.DeviceParameter.SupportDirect3D;
            // Each back end is probed separately with its own device parameter, Direct3D first.
            Status = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.CheckSupported), &s32Data, (UInt32)Marshal.SizeOf(s32Data));

            if (Status == (Int32)Defines.Status.SUCCESS)
            {
                mode = mode | Defines.DisplayMode.Direct3D;
            }

            s32Data = (Int32)Defines.DeviceParameter.SupportOpenGL;
            // The OpenGL result goes to s32Mode so that the Direct3D status is kept for the
            // combined check below.
            s32Mode = uEye.Interface.C.DirectRenderer(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DirectRendererCommand.CheckSupported), &s32Data, (UInt32)Marshal.SizeOf(s32Data));
            if (s32Mode == (Int32)Defines.Status.SUCCESS)
            {
                mode = mode | Defines.DisplayMode.OpenGL;
            }

            // Succeeds if at least one back end is available; mode holds the flag for each one
            // found.
            if ((Status == (Int32)Defines.Status.SUCCESS) || (s32Mode == (Int32)Defines.Status.SUCCESS))
            {
                Status = (Int32)Defines.Status.SUCCESS;
            }
            else
            {
                Status = (Int32)Defines.Status.NO_SUCCESS;
            }

            return (Defines.Status)Status;
        }

    }
}
