using System;

namespace Gardenor.Device
{
    /// <summary>
    /// A call into Briteria.dll reported failure (returned 0).
    /// </summary>
    [Serializable]
    public class BriteriaProtocolException : Exception
    {
        public BriteriaProtocolException()
        {
        }
        public BriteriaProtocolException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// An image-processor command descriptor carries a command type this side does not accept.
    /// </summary>
    [Serializable]
    public class BriteriaProtocolTokenException : BriteriaProtocolException
    {
        public BriteriaProtocolTokenException()
        {
        }
    }
}
