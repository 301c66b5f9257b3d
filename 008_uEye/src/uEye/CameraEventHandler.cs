using System;
using uEye;
using System.Threading;
using uEye.Defines;
using CameraHandle = System.Int32;

namespace uEye
{
  /// <summary>
  /// Event handler containing a thread waiting for camera events
  /// </summary>
  class CameraEventHandler
  {
    /// <summary>
    /// Execute the InitEvent and EnableEvent for the passed event id and deliver an auto reset event
    /// </summary>
    /// <param name="s32Event">Event ID, i.e. IS_SET_EVENT_FRAME</param>
    /// <returns></returns>
    private AutoResetEvent InitEvent(int s32Event)
    {
      // Starts unsignaled so WaitAny blocks until the driver sets it for this event id.
      AutoResetEvent cEvent = new AutoResetEvent(false);
      IntPtr ptr = cEvent.SafeWaitHandle.DangerousGetHandle();
      // The raw handle goes to the driver, so this AutoResetEvent must stay open until ExitEvent
      // has run for the same id.
      uEye.Interface.C.InitEvent(m_CameraHandle, ptr, s32Event);
      uEye.Interface.C.EnableEvent(m_CameraHandle, s32Event);
      return cEvent;
    }

    public event WhichEventHandler OnEvent;
    Thread EventThread;
    int m_CameraHandle;
    WaitHandle[] m_EventWait;
    bool m_bFrameStop;

    /// <summary>
    /// Construct object with a camera handle and attach CloseEvent to the applications exit event handler.
    /// </summary>
    /// <param name="hCam"></param>
    public CameraEventHandler(CameraHandle hCam)
    {
      m_CameraHandle = hCam;
      // Runs stop on application exit so the wait thread is interrupted and joined before the
      // process ends.
      System.Windows.Forms.Application.ApplicationExit += CloseEvent;
    }

    /// <summary>
    /// Stop the event handler and join thread.
    /// </summary>
    public void stop()
    {
      // Setting the flag alone would not wake a thread blocked in WaitAny; Interrupt is what ends
      // the wait and runs the cleanup.
      m_bFrameStop = true;
      // Nothing to stop if run was never called, because EventThread is only assigned there.
      if (EventThread == null) return;
      EventThread.Interrupt();
      EventThread.Join();
    }

    private void CloseEvent(object sender, EventArgs e)
    {
      stop();

    }

    /// <summary>
    /// Start the event handler.
    /// </summary>
    public void run()
    {
      m_bFrameStop = false;
      EventThread = new Thread(WaitForEvent);
      EventThread.Start();
    }

    private void WaitForEvent()
    {
      // Array index and event id are paired: slot 0 is id 2, slot 1 is id 3, and so on, and the
      // switch below must keep the same order.
      m_EventWait = new WaitHandle[8];
      m_EventWait[0] = InitEvent(2);
      m_EventWait[1] = InitEvent(3);
      m_EventWait[2] = InitEvent(13);
      m_EventWait[3] = InitEvent(8);
      m_EventWait[4] = InitEvent(6);
      m_EventWait[5] = InitEvent(5);
      m_EventWait[6] = InitEvent(12);
      m_EventWait[7] = InitEvent(10);
      try
      {
        while (m_bFrameStop == false)
        {
          // Returns the lowest signaled index, so when several events fire together the earlier
          // slots are raised first.
          int id = WaitHandle.WaitAny(m_EventWait); //blocks till event occurs
          switch (id)
          {
            case 0:
              // Handlers run on this background thread, not on the UI thread, and the wait resumes
              // only after they return.
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(2));
              break;
            case 1:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(3));
              break;
            case 2:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(13));
              break;
            case 3:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(8));
              break;
            case 4:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(6));
              break;
            case 5:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(5));
              break;
            case 6:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(12));
              break;
            case 7:
              if (OnEvent != null) OnEvent(this, new WhichEventArgs(10));
              break;
            // Any other index ends the loop; the cleanup in the finally block still runs.
            default:
              m_bFrameStop = true;
              break;
          }

        }
      }
      catch (ThreadInterruptedException)
      {
      }
      finally
      {
        // Each handle is closed and its event disabled and exited with the same id it was set up
        // with.
        m_EventWait[0].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 2);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 2);

        m_EventWait[1].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 3);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 3);

        m_EventWait[2].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 13);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 13);

        m_EventWait[3].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 8);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 8);

        m_EventWait[4].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 6);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 6);

        m_EventWait[5].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 5);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 5);

        m_EventWait[6].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 12);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 12);

        m_EventWait[7].Close();
        uEye.Interface.C.DisableEvent(m_CameraHandle, 10);
        uEye.Interface.C.ExitEvent(m_CameraHandle, 10);
      }
    }
  }
}
