/*
 * Manages hot pixel correction through CInterface.HotPixel, where each call passes a command code,
 * a pointer and a byte size. The mode changes and the delete command send a zeroed 4-byte integer.
 * The list getters work in two steps: one command returns the entry count, then a short array of 1
 * + 2 × count elements is allocated and filled by a second command. The exists queries turn the
 * call's status into a bool and report 0 themselves. SaveSoftwareUserList and LoadSoftwareUserList
 * hand the driver either a zero-terminated path in 16-bit chars or a null pointer.
 */
namespace velraNex
{
    using System;
    using System.Runtime.InteropServices;

    public class CHotpixel
    {
        private const uint IS_HOTPIXEL_DISABLE_CORRECTION = 0x0000;
        private const uint IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION = 0x0001;
        private const uint IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION = 0x0002;
        private const uint IS_HOTPIXEL_ENABLE_SOFTWARE_USER_CORRECTION = 0x0004;
        private const uint IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION = 0x0008;
        /// <summary>
        /// From 0x8000 upward are the query, list and file commands; the values above are mode
        /// changes.
        /// </summary>
        private const uint IS_HOTPIXEL_GET_CORRECTION_MODE = 0x8000;
        private const uint IS_HOTPIXEL_GET_SUPPORTED_CORRECTION_MODES = 0x8001;
        private const uint IS_HOTPIXEL_GET_SOFTWARE_USER_LIST_EXISTS = 0x8100;
        private const uint IS_HOTPIXEL_GET_SOFTWARE_USER_LIST_NUMBER = 0x8101;
        private const uint IS_HOTPIXEL_GET_SOFTWARE_USER_LIST = 0x8102;
        private const uint IS_HOTPIXEL_SET_SOFTWARE_USER_LIST = 0x8103;
        private const uint IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST_EXISTS = 0x8106;
        private const uint IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST_NUMBER = 0x8107;
        private const uint IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST = 0x8108;
        private const uint IS_HOTPIXEL_GET_CAMERA_USER_LIST_EXISTS = 0x8109;
        private const uint IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER = 0x810A;
        private const uint IS_HOTPIXEL_GET_CAMERA_USER_LIST = 0x810B;
        private const uint IS_HOTPIXEL_SET_CAMERA_USER_LIST = 0x810C;
        private const uint IS_HOTPIXEL_GET_CAMERA_USER_LIST_MAX_NUMBER = 0x810D;
        private const uint IS_HOTPIXEL_DELETE_CAMERA_USER_LIST = 0x810E;
        private const uint IS_HOTPIXEL_GET_MERGED_CAMERA_LIST_NUMBER = 0x810F;
        private const uint IS_HOTPIXEL_GET_MERGED_CAMERA_LIST = 0x8110;
        private const uint IS_HOTPIXEL_SAVE_SOFTWARE_USER_LIST = 0x8111;
        private const uint IS_HOTPIXEL_LOAD_SOFTWARE_USER_LIST = 0x8112;

        public CHotpixel()
        {

        }

        public int DisableCorrection()
        {
            int nRet = 0;
            // A zeroed 4-byte integer is sent as the parameter. Each mode-change method below does
            // the same and differs only in the command.
            int s32Param = 0;
            unsafe
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_DISABLE_CORRECTION,
                    &s32Param,
                    (uint)Marshal.SizeOf(s32Param)
                    );
            }
            return nRet;
        }

        public int DisableSensorCorrection()
        {
            int nRet = 0;
            int s32Param = 0;
            unsafe
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_DISABLE_SENSOR_CORRECTION,
                    &s32Param,
                    (uint)Marshal.SizeOf(s32Param)
                    );
            }
            return nRet;
        }

        public int EnableCameraCorrection()
        {
            int nRet = 0;
            int s32Param = 0;
            unsafe
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_ENABLE_CAMERA_CORRECTION,
                    &s32Param,
                    (uint)Marshal.SizeOf(s32Param)
                    );
            }
            return nRet;
        }

        public int EnableSoftwareUserCorrection()
        {
            int nRet = 0;
            int s32Param = 0;
            unsafe
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_ENABLE_SOFTWARE_USER_CORRECTION,
                    &s32Param,
                    (uint)Marshal.SizeOf(s32Param)
                    );
            }
            return nRet;
        }

        public int EnableSensorCorrection()
        {
            int nRet = 0;
            int s32Param = 0;
            unsafe
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_ENABLE_SENSOR_CORRECTION,
                    &s32Param,
                    (uint)Marshal.SizeOf(s32Param)
                    );
            }
            return nRet;
        }

        public int GetCorrectionMode(
            ref int s32Mode
            )
        {
            int nRet = 0;
            unsafe
            {

                // Pinned so the driver can write the current mode into the caller's variable.
                fixed (int* ptr_s32Mode = &s32Mode)
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_GET_CORRECTION_MODE,
                        ptr_s32Mode,
                        (uint)Marshal.SizeOf(s32Mode)
                        );
                }

            }

            return nRet;
        }

        public int GetSupportedCorrectionMode(
            ref int s32Mode
            )
        {
            int nRet = 0;
            unsafe
            {

                // Receives the supported modes the same way GetCorrectionMode receives the current
                // one.
                fixed (int* ptr_s32Mode = &s32Mode)
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_GET_SUPPORTED_CORRECTION_MODES,
                        ptr_s32Mode,
                        (uint)Marshal.SizeOf(s32Mode)
                        );
                }

            }

            return nRet;
        }

        public unsafe int GetSoftwareUserListExists(
            ref bool bExist
            )
        {
            int nRet = 0;
            int nResult = 0;
            int s32Flags = 0;
            nResult = CInterface.HotPixel(
                IS_HOTPIXEL_GET_SOFTWARE_USER_LIST_EXISTS,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            // Any status other than IS_SUCCESS reads as no list. The method still returns 0, so
            // callers learn the answer only from bExist.
            if (nResult == (int)CInterface.IS_SUCCESS)
            {
                bExist = true;
            }
            else
            {
                bExist = false;
            }

            return nRet;
        }

        public unsafe int GetSoftwareUserList(
            ref short[] s16List
            )
        {
            int nRet = 0;
            int s32Flags = 0;
            uint nBytes = 0;
            // First step: the number of entries is written into s32Flags.
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_GET_SOFTWARE_USER_LIST_NUMBER,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            // On failure s16List keeps its old array and the error status is returned.
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;
            // One short plus two per entry. The new array replaces the caller's before the second
            // call, so the caller's old array is gone even if that call fails.
            s16List = new short[1 + 2 * s32Flags];
            // Pinning the array gives the driver a fixed address for the length of the fetch.
            fixed (short* ptr_s16List = s16List)
            {
                // For 3 entries this is (1 + 6) * 2 = 14 bytes, the full size of the array.
                nBytes = (uint)((1 + 2 * s32Flags) * 2);

                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_GET_SOFTWARE_USER_LIST,
                    (void*)ptr_s16List,
                    nBytes
                    );
            }
            return nRet;
        }

        public unsafe int SetSoftwareUserList(
            short[] List
            )
        {
            int nRet = 0;
            // The caller's array is sent as it is, and no count query is made. List must not be
            // null, since its Length is read.
            fixed (short* ptr_List = List)
            {
                // Two bytes per short, so an array of 5 shorts sends 10 bytes.
                uint nSize = (uint)(List.Length * 2);

                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_SET_SOFTWARE_USER_LIST,
                    (void*)ptr_List,
                    nSize
                    );
            }

            return nRet;
        }

        public unsafe int SaveSoftwareUserList(
            string strFile
            )
        {
            int nRet = 0;

            /* Convert Filepath to char[]*/
            char[] s8File = new char[255];
            // This replaces the 255-char array with an array holding the string's chars followed
            // by a terminating zero.
            s8File = (strFile + "\0").ToCharArray();

            // An empty path sends a null pointer. strFile must not be null, because its Length is
            // read here.
            if (strFile.Length > 0)
            {
                // The array always has at least the terminating zero, so element 0 exists. Its
                // pinned address goes out with a size of 0, so the driver finds the end of the
                // path only at that zero.
                fixed (char* ptr_s8File = &s8File[0])
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_SAVE_SOFTWARE_USER_LIST,
                        (void*)ptr_s8File,
                        (uint)0
                        );
                }
            }
            else
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_SAVE_SOFTWARE_USER_LIST,
                    null,
                    (uint)0
                    );
            }

            return nRet;
        }

        public unsafe int LoadSoftwareUserList(
            string strFile
            )
        {
            int nRet = 0;

            /* Convert Filepath to char[]*/
            char[] s8File = new char[255];
            // Builds the same zero-terminated copy as SaveSoftwareUserList.
            s8File = (strFile + "\0").ToCharArray();

            // Mirrors SaveSoftwareUserList: an empty path means a null pointer, and a null strFile
            // throws at this check.
            if (strFile.Length > 0)
            {
                fixed (char* ptr_s8File = &s8File[0])
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_LOAD_SOFTWARE_USER_LIST,
                        (void*)ptr_s8File,
                        (uint)0
                        );
                }
            }
            else
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_LOAD_SOFTWARE_USER_LIST,
                    null,
                    (uint)0
                    );
            }
            return nRet;
        }

        public unsafe int GetCameraFactoryListExists(
            ref bool bExist
            )
        {
            int nRet = 0;
            int nResult = 0;
            int s32Flags = 0;
            nResult = CInterface.HotPixel(
                IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST_EXISTS,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            // Existence again comes only from whether the call succeeded; the method returns 0
            // either way.
            if (nResult == (int)CInterface.IS_SUCCESS)
            {
                bExist = true;
            }
            else
            {
                bExist = false;
            }

            return nRet;
        }

        public unsafe int GetCameraFactoryList(
            ref short[] s16List
            )
        {
            int nRet = 0;
            int s32Flags = 0;
            uint nBytes = 0;
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST_NUMBER,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;

            // Same 1 + 2 × count sizing and pinned fetch as GetSoftwareUserList, here for the
            // factory list.
            s16List = new short[1 + 2 * s32Flags];
            fixed (short* ptr_s16List = s16List)
            {
                nBytes = (uint)((1 + 2 * s32Flags) * 2);

                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_GET_CAMERA_FACTORY_LIST,
                    (void*)ptr_s16List,
                    nBytes
                    );
            }
            return nRet;
        }

        public unsafe int GetCameraUserListExists(
            ref bool bExist
            )
        {
            int nRet = 0;
            int nResult = 0;
            int s32Flags = 0;
            nResult = CInterface.HotPixel(
                IS_HOTPIXEL_GET_CAMERA_USER_LIST_EXISTS,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            // Same success-means-exists rule, for the camera user list.
            if (nResult == (int)CInterface.IS_SUCCESS)
            {
                bExist = true;
            }
            else
            {
                bExist = false;
            }
            return nRet;
        }

        public int GetCameraUserListNumber(
            ref int s32Number
            )
        {
            int nRet = 0;
            unsafe
            {

                // Pinned so the driver writes the entry count of the camera user list into the
                // caller's variable.
                fixed (int* ptr_s32Number = &s32Number)
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER,
                        ptr_s32Number,
                        (uint)Marshal.SizeOf(s32Number)
                        );
                }

            }
            return nRet;
        }

        public unsafe int GetCameraUserList(
            ref short[] s16List
            )
        {
            int nRet = 0;
            int s32Flags = 0;
            uint nBytes = 0;

            // The same count query as GetCameraUserListNumber, but into a local; Marshal.SizeOf
            // gives the same 4 bytes.
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER,
                (void*)&s32Flags,
                (uint)Marshal.SizeOf(s32Flags)
                );
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;
            // Sized like the other list getters: 2 entries give 5 shorts and 10 bytes.
            s16List = new short[1 + 2 * s32Flags];
            fixed (short* ptr_s16List = s16List)
            {
                nBytes = (uint)((1 + 2 * s32Flags) * 2);

                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_GET_CAMERA_USER_LIST,
                    (void*)ptr_s16List,
                    nBytes
                    );
            }
            return nRet;
        }

        /// <summary>
        /// The byte size sent is taken from List.Length, not from the camera's current entry count.
        /// For a list of 9 shorts that is 9 * 2 = 18 bytes.
        /// </summary>
        public unsafe int SetCameraUserList(
            short[] List
            )
        {
            int nRet = 0;
            int s32Flags = 0;
            int s32Size = 0;
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_GET_CAMERA_USER_LIST_NUMBER,
                (void*)&s32Flags,
                (uint)Marshal.SizeOf(s32Flags)
                );
            // The count query acts as a gate: if it fails, its status is returned and the list is
            // not sent.
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;
            s32Size = List.Length;

            fixed (short* ptr_List = List)
            {
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_SET_CAMERA_USER_LIST,
                    (void*)ptr_List,
                    (uint)(s32Size * 2)
                    );
            }
            return nRet;
        }

        public unsafe int DeleteCameraUserList()
        {
            int nRet = 0;
            int s32Flags = 0;
            // The delete command sends a zeroed 4-byte integer, as the mode changes do.
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_DELETE_CAMERA_USER_LIST,
                (void*)&s32Flags,
                (uint)Marshal.SizeOf(s32Flags)
                );
            return nRet;
        }

        public int GetCameraUserListMaxNumber(
            ref int s32Number
            )
        {
            int nRet = 0;
            unsafe
            {

                // Pinned while the driver writes the value from the max-number query into the
                // caller's variable.
                fixed (int* ptr_s32Number = &s32Number)
                {
                    nRet = CInterface.HotPixel(
                        IS_HOTPIXEL_GET_CAMERA_USER_LIST_MAX_NUMBER,
                        ptr_s32Number,
                        (uint)Marshal.SizeOf(s32Number)
                        );
                }

            }
            return nRet;
        }

        public unsafe int GetMergedCameraList(
            ref short[] s16List
            )
        {
            int nRet = 0;
            int s32Flags = 0;
            uint nBytes = 0;

            // The merged list has its own count command but the same two-step fetch and sizing as
            // the other list getters.
            nRet = CInterface.HotPixel(
                IS_HOTPIXEL_GET_MERGED_CAMERA_LIST_NUMBER,
                (void*)&s32Flags,
                (uint)sizeof(Int32)
                );
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;
            s16List = new short[1 + 2 * s32Flags];
            fixed (short* ptr_s16List = s16List)
            {
                nBytes = (uint)((1 + 2 * s32Flags) * 2);
                // The short pointer converts to void* without a cast here, unlike the explicit
                // casts in the other list getters.
                nRet = CInterface.HotPixel(
                    IS_HOTPIXEL_GET_MERGED_CAMERA_LIST,
                    ptr_s16List,
                    nBytes
                    );
            }
            return nRet;
        }
    }
}
