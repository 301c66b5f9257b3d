/*
 * Defines a serializable exception that carries a uEye Status next to its message, so callers can
 * inspect which status caused the failure. Only the constructors taking a Status set it.
 */
using System;
using uEye.Defines;
using System.Runtime.Serialization;

namespace uEye
{
  /// <summary>
  /// UEye Camera Exception class
  /// </summary>
  [Serializable]
  public class CameraException : System.Exception
  {

    /// <summary>
    /// Holds the enum's default value when the parameterless or serialization constructor is used.
    /// </summary>
    Status m_ErrorCode;

    /// <summary>
    /// Status
    /// </summary>
    public Status Status
    {
      get { return m_ErrorCode; }
    }

    public CameraException() : base() { }

    public CameraException(Status status, string message) : base(message) 
    { 
      m_ErrorCode = status; 
    }

    public CameraException(Status status, string message, System.Exception innerException) : base(message, innerException) 
    { 
      m_ErrorCode = status; 
    }

    protected CameraException(SerializationInfo info, StreamingContext context) : base(info, context) { }

  }
}
