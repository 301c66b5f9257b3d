/*
 * Three channel records share a single controller field kept at this level.
 */
namespace velraNex.Types.AutoFeature
{
  public struct WhitebalanceStatus
  {
    public WhitebalanceChannelStatus RedChannel;
    public WhitebalanceChannelStatus GreenChannel;
    public WhitebalanceChannelStatus BlueChannel;
    public int s32Controller;
  }
}
