using System;

namespace uEye
{
  /// <summary>
  /// Event Args for generic camera events
  /// </summary>
  public class WhichEventArgs : EventArgs
  {
    /// <summary>
    /// Holds the event id exactly as the sender passed it; no range is checked here.
    /// </summary>
    int m_Which;

    /// <summary>
    /// Construct event args with a value
    /// </summary>
    /// <param name="which"></param>
    public WhichEventArgs(int which)
    {
      m_Which = which;
    }

    /// <summary>
    /// Event value
    /// </summary>
    public int Which
    {
      get
      {
        return m_Which;
      }
    }
  }
}
