/*
 * Nests BrightStatus and WhitebalanceStatus by value, so one copy carries every capability integer
 * and both status records.
 */
namespace velraNex.Types.AutoFeature
{
  public struct Information
  {
    public int s32AutoAbility;
    public int s32AShutterPhotomCaps;
    public int s32AGainPhotomCaps;
    public int s32AAntiFlickerCaps;
    public int s32SensorWBModeCaps;
    public BrightStatus brightStatus;
    public WhitebalanceStatus whitebalanceStatus;
  }
}
