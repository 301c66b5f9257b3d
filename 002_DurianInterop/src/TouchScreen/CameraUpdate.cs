namespace Durian.Interop.TouchScreen
{
    //
    // Call back function for notifying camera update status
    //
    public delegate void CameraUpdateCallback(uint deviceId, uint p_eError);
}
