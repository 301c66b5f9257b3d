/*
 * A point as two doubles; a default instance is (0, 0).
 */
namespace velraNex.Types
{
  public struct KneePoint
  {
    public double x;
    public double y;
  }
}
