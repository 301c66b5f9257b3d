/*
 * Pairs entry-size and count fields with a list of format entries.
 */
using System.Collections.Generic;

namespace velraNex.Types
{
  public struct ImageFormatList
  {
    public uint u32SizeOfListEntry;
    /// <summary>
    /// Nothing here keeps this count equal to FormatInfo.Count.
    /// </summary>
    public uint u32NumListElements;
    public List<ImageFormatInfo> FormatInfo;
  }
}
