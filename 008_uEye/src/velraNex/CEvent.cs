/*
 * Bundles four objects, of types CInit, CExit, CEnable and CDisable, each created when a CEvent is
 * built and exposed through a read-write property.
 */
namespace velraNex
{
    public class CEvent
    {
        /// <summary>
        /// Each field starts with a fresh instance, so reads return non-null until a setter stores
        /// null; no setter checks its value.
        /// </summary>
        private CInit m_Init = new CInit();
        private CExit m_Exit = new CExit();
        private CEnable m_Enable = new CEnable();
        private CDisable m_Disable = new CDisable();

        public CInit Init
        {
            get { return m_Init; }
            set { m_Init = value; }
        }

        public CExit Exit
        {
            get { return m_Exit; }
            set { m_Exit = value; }
        }

        public CEnable Enable
        {
            get { return m_Enable; }
            set { m_Enable = value; }
        }

        public CDisable Disable
        {
            get { return m_Disable; }
            set { m_Disable = value; }
        }
    }
}
