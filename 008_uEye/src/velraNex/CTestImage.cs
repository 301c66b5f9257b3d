/*
 * Set, GetValueRange and GetSupported each forward sensor test image requests to one CInterface
 * call and return its status, writing results through pinned ref arguments.
 */
using System;

namespace velraNex
{
    public class CTestImage
    {
        public CTestImage()
        {
        }

        public Int32 Set(Int32 s32Image, Int32 s32Param)
        {
            Int32 ret = 0;

            ret = CInterface.SetSensorTestImage(s32Image, s32Param);

            return ret;
        }

        public Int32 Get(Int32 s32Image, ref Int32 s32Param)
        {
            Int32 ret = 155;

            return ret;
        }

        public unsafe Int32 GetValueRange(Int32 s32Image, ref Int32 s32Min, ref Int32 s32Max)
        {
            Int32 ret = 0;

            // Both ref outputs are pinned together so the native call can write the minimum and
            // maximum directly into the caller's variables.
            fixed (Int32* s32MinPtr = &s32Min)
            fixed (Int32* s32MaxPtr = &s32Max)
            {
                ret = CInterface.GetTestImageValueRange(s32Image, s32MinPtr, s32MaxPtr);
            }

            return ret;
        }

        public unsafe Int32 GetSupported(ref Int32 s32Images)
        {
            Int32 ret = 0;

            fixed (Int32* s32ImagesPtr = &s32Images)
            {
                ret = CInterface.GetSupportedTestImages(s32ImagesPtr);
            }

            return ret;
        }
    }
}
