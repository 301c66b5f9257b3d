/*
 * Holds a MAC address as six separate byte fields, set together through the six-argument
 * constructor or one at a time through the properties; the parameterless constructor leaves every
 * octet 0. The properties only read and write their field, with no checks, since any byte is a
 * valid octet.
 */
using System;

namespace uEye.Types.ETH
{
    /// <summary>
    /// A MAC address as six octets in buffer order. A class, so the octets of a held address can be
    /// set one by one.
    /// </summary>
    public class MacAddr
    {
        #region Members
        /// <summary>
        /// FirstByte holds the octet that comes first in buffer order, SixthByte the last.
        /// </summary>
        private byte m_FirstByte;
        private byte m_SecondByte;
        private byte m_ThirdByte;
        private byte m_FourthByte;
        private byte m_FifthByte;
        private byte m_SixthByte;
        #endregion
        #region Constructors
        public MacAddr()
        {
        }

        /// <summary>
        /// Arguments map in order, first to FirstByte through sixth to SixthByte.
        /// </summary>
        public MacAddr(byte first, byte second, byte third, byte fourth, byte fifth, byte sixth)
        {
            m_FirstByte = first;
            m_SecondByte = second;
            m_ThirdByte = third;
            m_FourthByte = fourth;
            m_FifthByte = fifth;
            m_SixthByte = sixth;
        }
        #endregion
        #region Properties
        public byte FirstByte { get { return m_FirstByte; } set { m_FirstByte = value; } }
        public byte SecondByte { get { return m_SecondByte; } set { m_SecondByte = value; } }
        public byte ThirdByte { get { return m_ThirdByte; } set { m_ThirdByte = value; } }
        public byte FourthByte { get { return m_FourthByte; } set { m_FourthByte = value; } }
        public byte FifthByte { get { return m_FifthByte; } set { m_FifthByte = value; } }
        public byte SixthByte { get { return m_SixthByte; } set { m_SixthByte = value; } }
        #endregion
    }
}
