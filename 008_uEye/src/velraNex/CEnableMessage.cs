/*
 * Wraps one native call, CInterface.EnableMessage, which takes a message code and a window handle
 * and returns a status. Enable forwards whatever code the caller gives. Every other method fixes
 * one code and takes only the handle. No state is kept, so the methods can be called in any order
 * and on any instance.
 */
namespace velraNex
{
    public class CEnableMessage
    {
        public CEnableMessage()
        {
        }

        /// <summary>
        /// Msg is passed through unchanged, so any code can be sent, including the ones the named
        /// methods below hard-wire.
        /// </summary>
        public int Enable(int Msg, int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(Msg, hWnd);
            return ret;
        }

        public int Frame(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(0, hWnd);
            return ret;
        }
     
        public int Sequenz(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(1, hWnd);
            return ret;
        }

        public int CaptureStatus(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(3, hWnd);
            return ret;
        }

        public int Trigger(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(2, hWnd);
            return ret;
        }

        /// <summary>
        /// The codes are not consecutive: DeviceRemoved sends 4096, DeviceRemoval 4097 and
        /// NewDevice 4098, while DeviceReconnected sends 4.
        /// </summary>
        public int DeviceRemoved(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(4096, hWnd);
            return ret;
        }

        public int DeviceReconnected(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(4, hWnd);
            return ret;
        }

        public int NewDevice(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(4098, hWnd);
            return ret;
        }

        public int DeviceRemoval(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(4097, hWnd);
            return ret;
        }

        public int AWBFinished(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(9, hWnd);
            return ret;
        }

        public int AESFinished(int hWnd)
        {
            int ret = 0;
            ret = CInterface.EnableMessage(10, hWnd);
            return ret;
        }
    }   
}
