/*
 * Holds integer knee-point counts, minimum and maximum bounds for each axis, and a default point
 * list.
 */
using System.Collections.Generic;

namespace velraNex.Types
{
  public struct KneePointInformation
  {
    public int s32NumberOfSupportedKneepoints;
    public int s32NumberOfUsedKneepoints;
    public double f64MinValueX;
    public double f64MaxValueX;
    public double f64MinValueY;
    public double f64MaxValueY;
    /// <summary>
    /// Null in a default struct until a list is assigned.
    /// </summary>
    public List<KneePoint> DefaultKneePointList;
  }
}
