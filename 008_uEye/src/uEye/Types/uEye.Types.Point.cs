/*
 * A generic mutable pair of X and Y values of type T. The parameterless constructor leaves both at
 * default(T), for example 0 for Int16.
 */
namespace uEye.Types
{
    public class Point<T>
    {
        private T m_X;
        private T m_Y;

        public Point(T x, T y)
        {
            m_X = x;
            m_Y = y;
        }
        public Point()
        {
        }

        public T X
        {
            get
            {
                return m_X;
            }
            set
            {
                m_X = value;
            }
        }
        public T Y
        {
            get
            {
                return m_Y;
            }
            set
            {
                m_Y = value;
            }
        }
    }
}
