/*
 * A mutable value type holding four Int32 brightness status values: value, error, controller and
 * controller status. Each value has a plain get/set property with no checks. Because all fields
 * are value types, a copy of this struct is fully independent of the original.
 */
using System;

namespace uEye.Types.AutoFeature
{
    /// <summary>
    /// Brightness Statusinformation
    /// </summary>
    public struct BrightStatus
    {
        private Int32 m_s32Value;
        private Int32 m_s32Error;
        private Int32 m_s32Controller;
        private Int32 m_s32CtrlStatus;

        public Int32 Value
        {
            set { m_s32Value = value; }
            get { return m_s32Value; }
        }

        public Int32 Error
        {
            set { m_s32Error = value; }
            get { return m_s32Error; }
        }

        public Int32 Controller
        {
            set { m_s32Controller = value; }
            get { return m_s32Controller; }
        }

        public Int32 CtrlStatus
        {
            set { m_s32CtrlStatus = value; }
            get { return m_s32CtrlStatus; }
        }
    }
}
