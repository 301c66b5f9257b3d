/*
 * A generic mutable width and height pair of type T. As a class, it is shared by reference
 * wherever it is stored; the parameterless constructor leaves both at default(T).
 */
namespace uEye.Types
{
    public class Size<T>
    {
        private T m_Width;
        private T m_Height;

        public Size(T width, T height)
        {
            m_Width = width;
            m_Height = height;
        }
        public Size()
        {
        }

        public T Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }
        public T Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }
    }
}
