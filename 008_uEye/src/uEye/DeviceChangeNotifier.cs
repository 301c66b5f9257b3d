/*
 * Runs a hidden window on its own background STA thread so the uEye driver can post device
 * messages to it, and forwards those messages to static subscribers. Start launches the thread
 * once. When the form is shown, SetVisibleCore stores the instance, keeps the window invisible and
 * registers its handle for device removed and reconnected messages. WndProc raises DeviceNotify
 * for each message with the code 0x500. Stop marshals closing onto the window's thread, which ends
 * the message loop.
 */
using System;
using System.Runtime.Remoting;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace uEye
{
  internal class DeviceChangeNotifier : Form
  {
    #region Member

    /// <summary>
    /// Window handle as an int, passed to EnableMessage by AddEvent; it stays 0 until
    /// SetVisibleCore has run.
    /// </summary>
    private static int m_s32InstanceID = 0;
    private static bool m_bRunning = false;

    public delegate void DeviceNotifyDelegate(Message msg);

    private static DeviceNotifyDelegate ac;

    public static event DeviceNotifyDelegate DeviceNotify
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        ac += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        ac -= value;
      }
    }

    static DeviceChangeNotifier mInstance;

    #endregion

    #region Member functions

    public static void Start()
    {
      if (!m_bRunning)
      {
        Thread messageThread = new Thread(runForm);
        messageThread.SetApartmentState(ApartmentState.STA);
        messageThread.IsBackground = true;
        messageThread.Start();
        m_bRunning = true;
      }
    }

    ~DeviceChangeNotifier()
    {
      if (m_bRunning)
        Stop();
    }

    /// <summary>
    /// Add event for a camera handle to message loop.
    /// Messages are enabled via IS_ENABLE_MESSAGE
    /// </summary>
    /// <param name="hCam">Camera handle</param>
    /// <param name="cameraEvent">Event ID, e.g. 4098 for IS_SET_MESSAGE_DEVICE_REMOVED</param>
    public static void AddEvent(int hCam, int cameraEvent)
    {
      uEye.Interface.C.EnableMessage(hCam, cameraEvent, m_s32InstanceID);
    }

    /// <summary>
    /// Message loop runs in another thread
    /// Stopping it is done via custom message
    /// </summary>
    public static void Stop()
    {
      if (m_bRunning)
      {
        if (mInstance == null)
        {
          throw new InvalidOperationException("Notifier not started");
        }

        // Invoke runs endForm on the message thread, because a Form must be closed on the thread
        // that created it.
        mInstance.Invoke(new MethodInvoker(mInstance.endForm));
      }
    }

    static void runForm()
    {
      // Blocks the background thread in the message loop until endForm closes the form.
      Application.Run(new DeviceChangeNotifier());
    }

    void endForm()
    {
      Close();
      m_bRunning = false;
    }

    #endregion

    #region Callbacks

    protected override void SetVisibleCore(bool value)
    {
      if (mInstance == null)
      {
        CreateHandle();
      }
      mInstance = this;
      // Forcing false keeps the window hidden even though Application.Run asks to show it.
      value = false;

      //enable window message we need
      IntPtr ptr = mInstance.Handle;
      m_s32InstanceID = ptr.ToInt32();
      uEye.Interface.C.EnableMessage(0, 4098, Handle.ToInt32()); //4098 = DEVICE_REMOVED
      uEye.Interface.C.EnableMessage(0, 4097, Handle.ToInt32()); //4097 = DEVICE_RECONNECTED
      base.SetVisibleCore(value);
    }

    [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == 0x500) //WM_USER
      {
        // Copying the delegate first means a concurrent remove between the null check and the call
        // cannot invoke null.
        DeviceNotifyDelegate temp = ac; ;
        if (temp != null)
        {
          temp(m);
        }
      }
      base.WndProc(ref m);
    }

    #endregion
  }
}
