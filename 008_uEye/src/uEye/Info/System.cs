/*
 * Thin wrappers over the native OS and DLL version queries that always report SUCCESS and pass the
 * native values through unchecked.
 */
using System;
using uEye.Defines;
using uEye.Interface;

namespace uEye.Info
{
    public static class System
    {
        /// <summary>
        /// returns the actual OperatingSystem Information to Integer
        /// </summary>
        /// <param name="s32Value"></param>
        /// <returns></returns>
        public static Status GetOsVersion(out int s32Value)
        {
            int s32Result = (int)Status.SUCCESS;
            s32Value = C.GetOsVersion();
            return (Status)s32Result;

        }

        public static Status GetDLLVersion(out Int32 s32Version)
        {
            int s32Result = (int)Status.SUCCESS;

            s32Version = C.GetDLLVersion();
            return ((Status)s32Result);
        }

        public static Status GetDLLVersion(out Int32 s32Major, out Int32 s32Minor, out Int32 s32Build)
        {
            int s32Result = (int)Status.SUCCESS;
            Int32 s32Version = 0;

            s32Version = C.GetDLLVersion();
            // The version is split as build in bits 0–15, minor in 16–23 and major in 24–31, so
            // 0x04020010 gives major 4, minor 2, build 16.
            s32Build = ((Int32)((s32Version & 0xFFFF)));
            s32Version >>= 16;
            s32Minor = ((Int32)((s32Version & 0xFF)));
            s32Version >>= 8;
            s32Major = ((Int32)((s32Version & 0xFF)));
            return ((Status)s32Result);
        }

    }
}
