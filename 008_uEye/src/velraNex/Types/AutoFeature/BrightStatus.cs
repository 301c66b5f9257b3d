/*
 * Plain value type holding four integers; assignment copies it, so edits need writing back.
 */
namespace velraNex.Types.AutoFeature
{
  public struct BrightStatus
  {
    public int s32Value;
    public int s32Error;
    public int s32Controller;
    public int s32CtrlStatus;
  }
}
