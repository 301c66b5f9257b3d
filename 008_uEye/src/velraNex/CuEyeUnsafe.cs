/*
 * Holds one CEvent and one CMemoryUnsafe, both created with the object and replaceable through
 * their properties.
 */
using System;

namespace velraNex
{
    public class CuEyeUnsafe
    {
        private CEvent m_Event = new CEvent();
        private CMemoryUnsafe m_Memory = new CMemoryUnsafe();

        public CEvent Event
        {
            get { return m_Event; }
            // Replacing Event swaps all four of its members at once.
            set { m_Event = value; }
        }

        public CMemoryUnsafe Memory
        {
            get { return m_Memory; }
            set { m_Memory = value; }
        }
    }
}
