using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// Forwards single-value reads and writes to an I2C device through the camera driver.
	/// </summary>
	public class I2C : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the I2C class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public I2C(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="I2C" /> class.
        /// </summary>
        public I2C(): base() {}
		#endregion

        #region Basic Function
        /// <summary>
        /// The is_WriteI2C() function is used to write data to the data register of a connected I2C device
        /// </summary>
        /// <param name="s32DeviceAddr"></param>
        /// <param name="s32RegisterAddr"></param>
        /// <param name="byData"></param>
        /// <param name="s32DataLength"></param>
        /// <returns></returns>
        public unsafe Status Write(Int32 s32DeviceAddr, Int32 s32RegisterAddr, Byte byData, Int32 s32DataLength)
        {
            Int32 s32Ret = 0;
            // The driver reads s32DataLength bytes, so the buffer holds that many: the byte first,
            // then zeros.
            Char[] chData = new Char[(Math.Max(s32DataLength, 2) + 1) / 2];
            chData[0] = (Char)byData;

            // Call native DLL method.
            fixed (Char* pData = &chData[0])
            {
                s32Ret = Interface.C.WriteI2C(this.m_CameraHandle, s32DeviceAddr, s32RegisterAddr, pData, s32DataLength);
            }

            return ((Status)s32Ret);
        }
        #endregion

        
         /// <summary>
        /// The is_ReadI2C() function is used to read data from the data register of a connected I2C device
        /// </summary>
        /// <param name="s32DeviceAddr"></param>
        /// <param name="s32RegisterAddr"></param>
        /// <param name="byData"></param>
        /// <param name="s32DataLength"></param>
        /// <returns></returns>
        public unsafe Status Read(Int32 s32DeviceAddr, Int32 s32RegisterAddr, out Byte byData, Int32 s32DataLength)
        {
            Int32 s32Ret = 0;
            // The driver writes s32DataLength bytes, so the buffer holds that many.
            Char[] chData = new Char[(Math.Max(s32DataLength, 2) + 1) / 2];

            // Call native DLL method.
            fixed (Char* pData = &chData[0])
            {
                s32Ret = Interface.C.ReadI2C(this.m_CameraHandle, s32DeviceAddr, s32RegisterAddr, pData, s32DataLength);
            }

            // Narrowing back to Byte keeps only the low 8 bits of the first char, the first byte
            // read.
            byData = (Byte)chData[0];

            return ((Status)s32Ret);
        }
    }
}
