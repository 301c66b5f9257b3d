using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// Reads and writes user data in the camera EEPROM, with address 0 used by default.
	/// </summary>
	public class EEPROM : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the EEPROM class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public EEPROM(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="EEPROM" /> class.
        /// </summary>
        public EEPROM(): base() {}
		#endregion

        #region Basic Function
        /// <summary>
        /// The is_WriteEEPROM() function is used to write user-definable data to the memory of the EEPROM. The size of the information which can be written is 64 bytes.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public unsafe Status Write(Int32 s32Adr, String strData)
        {
            Int32 s32Ret = 0;
            // The size passed is one more than the string length.
            Int32 s32Size = strData.Length + 1; // Size to write
            Char[] cData = new Char[s32Size];
            // The string's chars are copied into the array made above, which keeps a zero char
            // at the end, so index 0 always exists.
            strData.CopyTo(0, cData, 0, strData.Length);

            fixed (Char* ch = &cData[0])
            {
                s32Ret = Interface.C.WriteEEPROM(this.m_CameraHandle, s32Adr, ch, s32Size);
            }

            return ((Status)s32Ret);
        }


        /// <summary>
        /// The is_WriteEEPROM() function is used to write user-definable data to the memory of the EEPROM. The size of the information which can be written is 64 bytes.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public Status Write(String strData)
        {
            return (this.Write(0, strData));
        }

        /// <summary>
        /// The is_ReadEEPROM() function is used to read user-definable data from the EEPROM. The function can read the memory in blocks of 64 bytes.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public unsafe Status Read(Int32 s32Adr, out String strData)
        {
            Int32 s32Ret = 0;
            // The buffer holds 255 chars, but only 64 bytes are asked for from the driver.
            Int32 s32Size = 255; // Buffer size
            Char[] cData = new Char[s32Size];

            fixed (Char* ch = &cData[0])
            {
                s32Ret = Interface.C.ReadEEPROM(this.m_CameraHandle, s32Adr, ch, 64);
                // The string is built from the pointer and ends at the first zero char. The rest
                // of the buffer starts as zeros.
                strData = new String(ch);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ReadEEPROM() function is used to read user-definable data from the EEPROM. The function can read the memory in blocks of 64 bytes.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public Status Read(out String strData )
        {
            // Reads from address 0.
            return (this.Read(0, out strData));
        }
        #endregion
    }
}
