/*
 * Holds the data that describes one captured image: device and system timestamps, IO status, AOI
 * index and cycle, frame number, buffer counts and image size. It is a struct of private fields,
 * each behind a get/set property that stores its value without checks or conversion, so copies of
 * it are independent.
 */
using System;

namespace uEye.Types
{
    public struct ImageInfo
    {

        /// <summary>
        /// The device timestamp is a raw UInt64 tick count, kept apart from the DateTime in the
        /// next field; nothing here converts between them or keeps them in step.
        /// </summary>
        private UInt64 m_u64TimestampDevice;
        private DateTime m_TimestampSystem;
        private Int32 m_s32IoStatus;
        private Int32 m_s32AOIIndex;
        private Int32 m_s32AOICycle;
        private UInt64 m_u64FrameNumber;
        /// <summary>
        /// The total buffer count and the in-use count are stored independently, and nothing here
        /// ensures that the in-use count stays at or below the total.
        /// </summary>
        private Int32 m_s32ImageBuffers;
        private Int32 m_s32ImageBuffersInUse;
        private Size<Int32> m_ImageSize;

         public UInt64 TimestampTick
        {
            get { return m_u64TimestampDevice; }
            set { m_u64TimestampDevice = value; }
        }

        public DateTime TimestampSystem
        {
            get { return m_TimestampSystem; }
            set { m_TimestampSystem = value; }
        }
        public Int32 IoStatus
        {
            get { return m_s32IoStatus; }
            set { m_s32IoStatus = value; }
        }
        public Int32 AOIIndex
        {
            get { return m_s32AOIIndex; }
            set { m_s32AOIIndex = value; }
        }

        public Int32 AOICycle
        {
            get { return m_s32AOICycle; }
            set { m_s32AOICycle = value; }
        }
        public UInt64 FrameNumber
        {
            get { return m_u64FrameNumber; }
            set { m_u64FrameNumber = value; }
        }
        public Int32 ImageBuffersCount
        {
            get { return m_s32ImageBuffers; }
            set { m_s32ImageBuffers = value; }
        }
        public Int32 ImageBuffersInUse
        {
            get { return m_s32ImageBuffersInUse; }
            set { m_s32ImageBuffersInUse = value; }
        }
        public Size<Int32> ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }
    }
}
