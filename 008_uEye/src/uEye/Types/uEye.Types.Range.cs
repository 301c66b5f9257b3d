namespace uEye.Types
{
    /// <summary>
    /// A mutable class holding a value range as the driver reports it: minimum, maximum and step.
    /// The parameterless constructor leaves all three at default(T).
    /// </summary>
    public class Range<T>
    {
        private T m_Minimum;
        private T m_Maximum;
        private T m_Increment;

        public Range()
        {
        }

        public T Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                m_Minimum = value;
            }
        }
        public T Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                m_Maximum = value;
            }
        }
        public T Increment
        {
            get
            {
                return m_Increment;
            }
            set
            {
                m_Increment = value;
            }
        }
    }
}
