/*
 * Groups capture error counters in one reference object: two top-level UInt64 counters (Total and
 * DevTimeout) and four nested counter classes for API, driver, USB and Ethernet. The group objects
 * are exposed through get-only properties, so callers read and fill their counters in place rather
 * than replacing a group. Since every type here is a class, all holders of one CaptureStatus share
 * the same counter objects and see each other's updates.
 */
using System;

namespace uEye.Types
{
    /// <summary>
    /// Type to fill capture status information.  
    /// </summary>
    public class CaptureStatus
    {
        /// <summary>
        /// The field initializers have already created each group before this body runs. The body
        /// replaces them with fresh instances, so after construction every group is non-null.
        /// </summary>
        public CaptureStatus()
        {
            m_API = new Types.CaptureStatus.CaptureStatusApi();
            m_Driver = new Types.CaptureStatus.CaptureStatusDriver();
            m_Eth = new Types.CaptureStatus.CaptureStatusEth();
            m_Usb = new Types.CaptureStatus.CaptureStatusUsb();
        }

        public UInt64 Total
        {
            set { m_u64StatusTotal = value; }
            get { return m_u64StatusTotal; }
        }
        /// <summary>
        /// No setter: the group object cannot be swapped, only its counters changed; the same holds
        /// for Driver, Usb and Eth.
        /// </summary>
        public CaptureStatusApi Api
        {
            get { return m_API; }
        }
        public CaptureStatusDriver Driver
        {
            get { return m_Driver; }
        }
        public CaptureStatusUsb Usb
        {
            get { return m_Usb; }
        }
        public UInt64 DevTimeout
        {
            set { m_u64StatusDevTimeout = value; }
            get { return m_u64StatusDevTimeout; }
        }
        public CaptureStatusEth Eth
        {
            get { return m_Eth; }
        }

        /// <summary>
        /// API-level counters; each is a plain UInt64 that accepts any value, with no accumulation
        /// logic of its own.
        /// </summary>
        public class CaptureStatusApi
        {
            private UInt64 m_u64StatusApiNoDestMem;
            private UInt64 m_u64StatusApiConversionFailed;
            private UInt64 m_u64StatusApiImageLocked;

            public UInt64 NoDestMem
            {
                set { m_u64StatusApiNoDestMem = value; }
                get { return m_u64StatusApiNoDestMem; }
            }
            public UInt64 ConversionFailed
            {
                set { m_u64StatusApiConversionFailed = value; }
                get { return m_u64StatusApiConversionFailed; }
            }
            public UInt64 ImageLocked
            {
                set { m_u64StatusApiImageLocked = value; }
                get { return m_u64StatusApiImageLocked; }
            }
        }
        public class CaptureStatusDriver
        {
            private UInt64 m_u64StatusDrvOutOfBuffers;
            private UInt64 m_u64StatusDrvDeviceNotReady;

            /// <summary>
            /// Exposed as OutOfBuffer, but it stores into the out-of-buffers field.
            /// </summary>
            public UInt64 OutOfBuffer
            {
                set { m_u64StatusDrvOutOfBuffers = value; }
                get { return m_u64StatusDrvOutOfBuffers; }
            }
            public UInt64 DeviceNotReady
            {
                set { m_u64StatusDrvDeviceNotReady = value; }
                get { return m_u64StatusDrvDeviceNotReady; }
            }
        }
        public class CaptureStatusUsb
        {
            private UInt64 m_u64StatusUsbTransferFailed;

            public UInt64 TransferFailed
            {
                set { m_u64StatusUsbTransferFailed = value; }
                get { return m_u64StatusUsbTransferFailed; }
            }
        }
        /// <summary>
        /// Ethernet counters; like the other groups, the values are only stored here and never
        /// derived.
        /// </summary>
        public class CaptureStatusEth
        {
            private UInt64 m_u64StatusEthBufferOverrun;
            private UInt64 m_u64StatusEthMissedImages;

            public UInt64 BufferOverrun
            {
                set { m_u64StatusEthBufferOverrun = value; }
                get { return m_u64StatusEthBufferOverrun; }
            }
            public UInt64 MissedImages
            {
                set { m_u64StatusEthMissedImages = value; }
                get { return m_u64StatusEthMissedImages; }
            }
        }

        /// <summary>
        /// These backing fields sit after the nested classes, but their initializers still run
        /// before the constructor body.
        /// </summary>
        private UInt64 m_u64StatusTotal;
        private CaptureStatusApi m_API = new CaptureStatusApi();
        private CaptureStatusDriver m_Driver = new CaptureStatusDriver();
        private CaptureStatusUsb m_Usb = new CaptureStatusUsb();
        private UInt64 m_u64StatusDevTimeout;
        private CaptureStatusEth m_Eth = new CaptureStatusEth();
    }
}
