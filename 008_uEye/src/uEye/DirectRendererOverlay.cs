using uEye.Defines;
using uEye.Types;
using uEye.Interface;

using System;
using System.Drawing;

namespace uEye
{
    /// <summary>
    /// The DirectRendererOverlay provides access to the camera's
    /// DirectRenderer overlay.
    /// </summary>
    public class DirectRendererOverlay : IBaseCamera
    {
        /// <summary>
        /// Shares the given camera handle with the base class, so every driver call below acts on
        /// that camera.
        /// </summary>
        public DirectRendererOverlay(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Builds the overlay without a handle, so the base class decides which camera the calls
        /// below address.
        /// </summary>
        public DirectRendererOverlay()
            : base()
        {
        }

        //------------------------------------------------------------------------------//
        // Low level functions
        //------------------------------------------------------------------------------//

        public unsafe uEye.Defines.Status ReleaseDC()
        {
            Int32 ret;
            // Hands the device context taken by GetDC back to the driver; call it once GDI+
            // drawing is done.
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.ReleaseDC, null, 0);
            return (uEye.Defines.Status)ret;
        }

        public unsafe uEye.Defines.Status Clear()
        {
            Int32 ret;
            // Clears the overlay memory; it takes no data, so the pointer is null and the size is
            // zero.
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.Clear, null, 0);
            return (uEye.Defines.Status)ret;
        }



        #region Accessibility
        /// <summary>
        /// Loads an image file into the overlay memory.
        /// </summary>
        /// <param name="strFilename">Filename of the image to be loaded.</param>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status LoadImage(string strFilename)
        {
            Int32 ret;

            // This 255-element array is replaced on the next line, so a filename longer than 255
            // characters is not cut off.
            char[] charValue = new char[255];
            // The chars are UTF-16, which is the form the driver receives here. A null filename
            // throws NullReferenceException on this line.
            charValue = strFilename.ToCharArray();
            // Pins the array so the driver sees a fixed address during the call. An empty filename
            // throws IndexOutOfRangeException here, because element 0 does not exist.
            fixed (char* pcharValue = &charValue[0])
            {
                UInt32 len;
                // The length is given in bytes, two per UTF-16 char. For example, "logo.bmp" has 8
                // chars, so 16 bytes are passed. No terminating null char is added or counted.
                len = System.Convert.ToUInt32(2 * charValue.Length);
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.LoadImage, pcharValue, len);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// By enabling the SemiTransparent Mode the image in the overlay memory can be blend in
        /// with the live image of the camera.
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status EnableSemiTransparent()
        {
            Int32 ret;
            Int32 nMode;

            // The enable and disable requests are separate driver commands, not one command with a
            // flag, so the command code itself carries the on/off choice.
            nMode = (Int32)((Int32)uEye.Defines.DirectRenderer.CameraCommand.SetSemiTransparentEnable);
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)nMode, null, 0);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Disables the transparency mode
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status DisableSemiTransparent()
        {
            Int32 ret;
            Int32 nMode;

            // Uses the disable command; like the enable command, it takes no data.
            nMode = (Int32)((Int32)uEye.Defines.DirectRenderer.CameraCommand.SetSemiTransparentDisable);
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)nMode, null, 0);
            return (uEye.Defines.Status)ret;
        }
        /// <returns>IS_SUCCESS</returns>
        public Status SetSemiTransparent(bool bEnable)
        {
            // true selects EnableSemiTransparent and false selects DisableSemiTransparent. The
            // driver status from that call is returned unchanged.
            if (bEnable)
            {
                return EnableSemiTransparent();
            }
            return DisableSemiTransparent();
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.SetVisible"/>
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status Show()
        {
            Int32 ret;
            // The driver draws the overlay over the live image; the key colour and transparency
            // set elsewhere decide how it blends.
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.Show, null, 0);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.SetVisible"/>
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status Hide()
        {
            Int32 ret;
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.Hide, null, 0);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Makes the overlay visible or invisible
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public Status SetVisible(bool bVisible)
        {
            // true calls Show and false calls Hide; either driver status is passed back unchanged.
            if (bVisible)
            {
                return Show();
            }
            return Hide();
        }

        #endregion

        #region Information
        /// <summary>
        /// Returns the size of the DirectRenderer overlay.
        /// </summary>
        /// <param name="u32Width">Horizontal</param>
        /// <param name="u32Height">Vertical</param>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status GetSize(out UInt32 u32Width, out UInt32 u32Height)
        {
            Int32 ret;
            // The driver fills two 32-bit values, width then height, so the buffer size is 2 * 4 =
            // 8 bytes.
            UInt32[] u32Size = new UInt32[2];
            // Both outputs are zero unless the driver reports SUCCESS, so a failed call never
            // leaves old or random values behind.
            u32Height = u32Width = 0;
            fixed (UInt32* pu32Size = u32Size)
            {
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.GetSize, pu32Size, 2 * 4);
                if (ret == (Int32)Status.SUCCESS)
                {
                    u32Width = u32Size[0];
                    u32Height = u32Size[1];
                }
            }
            return (uEye.Defines.Status)ret;
        }
        
        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.GetSize(out UInt32, out UInt32)"/>
        /// </summary>
        public Status GetSize(out Size<UInt32> size)
        {
            Status result = Status.SUCCESS;
            UInt32 u32Width, u32Height;

            // On failure the caller receives a default Size, meaning width and height are zero.
            size = new Size<UInt32>();

            result = GetSize(out u32Width, out u32Height);
            if (result == Status.SUCCESS)
            {
                size.Width = u32Width;
                size.Height = u32Height;
            }
            return result;
        }

        /// <summary>
        /// Returns the currently set DirectRend color.
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status GetKeyColor(out Int32 s32Red, out Int32 s32Green, out Int32 s32Blue)
        {
            Int32 ret;
            // The driver writes red, green and blue as three 32-bit ints in that order, so the
            // buffer size is 3 * 4 = 12 bytes.
            Int32[] s32Color = new Int32[3];
            s32Red = s32Green = s32Blue = 0;
            fixed (Int32* ps32Color = s32Color)
            {
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle,
                    (UInt32)uEye.Defines.DirectRenderer.CameraCommand.GetKeyColor, ps32Color, 3 * 4);
                if (ret == (Int32)Status.SUCCESS)
                {
                    s32Red = s32Color[0];
                    s32Green = s32Color[1];
                    s32Blue = s32Color[2];
                }
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.GetKeyColor(out Int32, out Int32, out Int32)"/>
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public Status GetKeyColor(out Color color)
        {
            Status result = Status.SUCCESS;
            Int32 s32Red, s32Green, s32Blue;
            // Stays the empty Color when the driver call fails.
            color = new Color();
            result = GetKeyColor(out s32Red, out s32Green, out s32Blue);
            if (result == Status.SUCCESS)
            {
                // Color.FromArgb throws ArgumentException if any channel reported by the driver
                // falls outside 0..255.
                color = Color.FromArgb(s32Red, s32Green, s32Blue);
            }
            return result;
        }

        /// <summary>
        /// Returns the maximum size of the DirectRenderer overlay.
        /// </summary>
        /// <param name="u32MaxWidth">Horizontal</param>
        /// <param name="u32MaxHeight">Vertical</param>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status GetMaxSize(out UInt32 u32MaxWidth, out UInt32 u32MaxHeight)
        {
            Int32 ret;

            UInt32[] u32Size = new UInt32[2];
            u32MaxHeight = u32MaxWidth = 0;
            fixed (UInt32* pu32Size = u32Size)
            {
                // Computed from the array length: 4 bytes times 2 elements gives 8, the same size
                // GetSize passes as a literal.
                UInt32 szSize = System.Convert.ToUInt32(4 * u32Size.Length);
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.GetMaxSize, pu32Size, szSize);
                if (ret == (Int32)Status.SUCCESS)
                {
                    u32MaxWidth = u32Size[0];
                    u32MaxHeight = u32Size[1];
                }
            }
            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.GetMaxSize(out UInt32, out UInt32)"/>
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public Status GetMaxSize(out Size<UInt32> size)
        {
            Status result = Status.SUCCESS;
            UInt32 u32MaxWidth, u32MaxHeight;

            // On failure the caller receives a default Size, meaning width and height are zero.
            size = new Size<UInt32>();

            result = GetMaxSize(out u32MaxWidth, out u32MaxHeight);
            if (result == Status.SUCCESS)
            {
                size.Width = u32MaxWidth;
                size.Height = u32MaxHeight;
            }
            return result;
        }
        #endregion

        #region Common
        /// <summary>
        /// Returns the handle of the DirectRenderer overlay.
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status GetDC(out Int32 hDC)
        {
            // The driver writes the handle into a pointer-sized buffer, which is then narrowed to
            // the Int32 out parameter.
            IntPtr handle;
            Status ret = GetDCHandle(out handle);
            hDC = unchecked((Int32)handle.ToInt64());
            return ret;
        }

        private unsafe Status GetDCHandle(out IntPtr hDC)
        {
            Int32 ret;
            IntPtr handle = IntPtr.Zero;
            ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.GetDC, &handle, (UInt32)IntPtr.Size);
            hDC = handle;
            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Sets the size of the DirectRenderer overlay.
        /// </summary>
        /// <param name="u32Width">Horizontal width</param>
        /// <param name="u32Height">Vertical height</param>
        public unsafe Status SetSize(UInt32 u32Width, UInt32 u32Height)
        {
            Int32 ret;

            UInt32[] u32Size = new UInt32[2];
            // Width goes first and height second, the same order GetSize reads them back.
            u32Size[0] = u32Width;
            u32Size[1] = u32Height;
            fixed (UInt32* pu32Size = u32Size)
            {
                // 8 bytes covers the two 32-bit values in the array.
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.SetSize, pu32Size, 8);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.SetSize(uint, uint)"/>
        /// </summary>
        public Status SetSize(Size<UInt32> size)
        {
            return this.SetSize(size.Width, size.Height);
        }

        /// <summary>
        /// Sets the position of the DirectRend overlay.
        /// </summary>
        /// <param name="u32PosX">Horizontal position</param>
        /// <param name="u32PosY">Vertical position</param>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status SetPosition(UInt32 u32PosX, UInt32 u32PosY)
        {
            Int32 ret;

            UInt32[] u32Position = new UInt32[2];

            // X goes first and Y second in the buffer the driver reads.
            u32Position[0] = u32PosX;
            u32Position[1] = u32PosY;

            fixed (UInt32* pu32Position = u32Position)
            {
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle,
                    (UInt32)uEye.Defines.DirectRenderer.CameraCommand.SetPosition, pu32Position, 2 * 4);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.SetPosition(uint, uint)"/>
        /// </summary>
        public Status SetPosition(Point<UInt32> position)
        {
            return this.SetPosition(position.X, position.Y);
        }

        /// <summary>
        /// Sets the key color of the DirectRenderer overlay.
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public unsafe Status SetKeyColor(Int32 s32Red, Int32 s32Green, Int32 s32Blue)
        {
            Int32 ret;
            Int32[] s32Color = new Int32[3];
            // Red, green and blue are written in the same order GetKeyColor reads them. Values are
            // passed through without range checks.
            s32Color[0] = s32Red;
            s32Color[1] = s32Green;
            s32Color[2] = s32Blue;
            fixed (Int32* ps32Color = s32Color)
            {
                ret = uEye.Interface.C.DirectRenderer(m_CameraHandle, (UInt32)uEye.Defines.DirectRenderer.CameraCommand.SetKeyColor, ps32Color, 3 * 4);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// <see cref="uEye.DirectRendererOverlay.SetKeyColor(int, int, int)"/>
        /// </summary>
        /// <returns>IS_SUCCESS</returns>
        public Status SetKeyColor(Color color)
        {
            // Only the R, G and B channels are sent; the alpha of the Color is dropped.
            return this.SetKeyColor((Int32)(color.R), (Int32)(color.G), (Int32)(color.B));
        }

        /// <summary>
        /// Through <see cref="uEye.DirectRendererOverlay.GetDC(out Int32)"/> a Windows 
        /// Graphics handle is used to get a Graphics object for the camera.
        /// This allows you to use the system functions for the overlay.
        /// </summary>
        /// <param name="graphics">Winforms Graphics object</param>
        /// <returns>IS_SUCCESS</returns>
        public Status GetGraphics(out Graphics graphics)
        {
            Status result = Status.SUCCESS;
            IntPtr hDC = IntPtr.Zero;

            // A failed GetDC leaves graphics null, so callers must check the status before
            // drawing.
            result = GetDCHandle(out hDC);

            graphics = null;
            if (result == Status.SUCCESS)
            {
                // The Graphics draws into the overlay's device context. Hand it to SetGraphics
                // when finished, so the context is released before the Graphics is disposed.
                graphics = Graphics.FromHdc(hDC);
            }
            return result;
        }

        /// <summary>
        /// Releases the GDI overlay in order to allow access to the DirectRend overlay.
        /// </summary>
        /// <param name="graphics">Winforms Graphics object</param>
        /// <returns>IS_SUCCESS</returns>
        public Status SetGraphics(ref Graphics graphics)
        {
            Status result = Status.SUCCESS;
            // Releases the driver's device context before disposing the Graphics built on it. The
            // ReleaseDC status is not used, and this method always returns SUCCESS.
            ReleaseDC();
            // A null graphics throws NullReferenceException here, after ReleaseDC has already run.
            graphics.Dispose();
            return result;
        }
        #endregion
    }

}
