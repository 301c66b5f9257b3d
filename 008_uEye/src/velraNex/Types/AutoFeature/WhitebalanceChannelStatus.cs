/*
 * One record per colour channel; the controller field lives in WhitebalanceStatus instead.
 */
namespace velraNex.Types.AutoFeature
{
  public struct WhitebalanceChannelStatus
  {
    public int s32Value;
    public int s32Error;
    public int s32CtrlStatus;
  }
}
