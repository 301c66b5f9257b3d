/*
 * Owns the lifetime of one native camera session and exposes each feature area through its own
 * helper object that shares the session handle. InitCamera opens the camera, stores the handle the
 * native call writes back, builds every helper with that handle and starts a CameraEventHandler.
 * eventHandler turns that handler's numeric notifications into the public .NET events. Exit, also
 * run by the finalizer, stops the event forwarding, closes the native session, zeroes the handle
 * and swaps every helper for a handle-less instance. The handle acts as the open flag: InitCamera
 * refuses to open again while it is non-zero, and Exit makes no native close while it is zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    // --------------------------- Camera

    public class Camera : IBaseCamera
    {
        // Constructor.
        public Camera()
        {
            // Builds every helper with its parameterless constructor, so the feature properties
            // are non-null before Init is called. These instances carry no camera handle and are
            // replaced once InitCamera succeeds.
            m_Timing            = new Timing();
            m_IO                = new IO();
            m_Trigger           = new Trigger();
            m_EnableMessage     = new EnableMessage();
            m_Memory            = new Memory();
            m_Gain              = new Gain();
            m_Information       = new Information();
            m_Device            = new Device();
            m_Acquisition       = new Acquisition();
            m_Image             = new Image();
            m_Parameter         = new Parameter();
            m_Convert           = new Convert();
            m_ColorConverter    = new ColorConverter();
            m_Hdr               = new Hdr();
            m_EEPROM            = new EEPROM();
            m_I2C               = new I2C();
            m_Size              = new Size();
            m_LUT               = new LUT();
            m_PixelFormat       = new PixelFormat();
            m_ColorDepth        = new ColorDepth();
            m_Saturation        = new Saturation();
            m_ColorTemperature  = new ColorTemperature();
            m_ColorCorrection   = new ColorCorrection();
            m_SoftwareGamma     = new SoftwareGamma();
            m_HardwareGamma     = new HardwareGamma();
            m_DeviceFeature     = new DeviceFeature();
            m_Timeout           = new Timeout();
            m_Display           = new Display();
            m_DirectRenderer    = new DirectRenderer();
            m_AutoFeatures      = new AutoFeatures();
            m_TestImage         = new TestImage();
            m_GigE              = new GigE();
            m_Hotpixel          = new Hotpixel();
            m_EdgeEnhancement   = new EdgeEnhancement();
            m_RopEffect         = new RopEffect();
            m_ImageStabilization = new ImageStabilization();
            m_BlackLevel        = new BlackLevel();
            m_Sharpness         = new Sharpness();
            m_ScenePreset       = new ScenePreset();
            m_Focus             = new Focus();
            m_Zoom              = new Zoom();
            m_FaceDetection     = new FaceDetection();
            m_Event             = new Event();
        }

        // Constructor With parameters.
        public Camera(ref Int32 hCam, Int32 hWnd) : base(ref hCam)
        {
            // InitCamera only opens when the handle is 0, so clearing it here lets the open go
            // ahead whatever the base constructor left in the field.
            m_CameraHandle = 0;

            Int32 nRet = 0;
            // hCam travels by reference all the way down to the native open, so any handle written
            // back there also reaches the caller, besides being kept in m_CameraHandle.
            nRet = (Int32)InitCamera(ref hCam, hWnd);

            // Unlike the Init overloads, which return a status, this constructor turns any
            // non-success status into a CameraException, so a failed open never yields a usable
            // object. The helper fields stay null in that case, because this constructor does not
            // build the handle-less set.
            if (nRet != (Int32)Defines.Status.SUCCESS)
                throw new CameraException((Defines.Status)nRet, "");
        }

        // Destructor.
        ~Camera()
        {
            // Closing here releases the native session and stops event forwarding if the owner
            // never called Exit. Exit checks the handle before the native close, so running it
            // after an explicit Exit or a failed open makes no second close call.
            Exit();
        }

        /// <summary>
        /// Opens the camera given by s32Cam with window handle s32hWnd. s32Cam is a value
        /// parameter, so the handle written back by the native open ends up only in the field, not
        /// at the caller. Returns ALREADY_OPENED without calling the native layer while a handle is
        /// already held.
        /// </summary>
        public Defines.Status Init(Int32 s32Cam, Int32 s32hWnd)
        {
            return InitCamera(ref s32Cam, s32hWnd);
        }

        /// <summary>
        /// Same as the two-argument overload with window handle 0.
        /// </summary>
        public Defines.Status Init(Int32 s32Cam)
        {
            return InitCamera(ref s32Cam, 0);
        }

        public Defines.Status Init()
        {
            // A local set to 0 is passed by reference. InitCamera stores the handle written back by
            // the native open in the field.
            Int32 s32Cam = 0;
            return InitCamera(ref s32Cam, 0);
        }

        /// <summary>
        /// Returns the native close status, or the status with value 0 when no session was open.
        /// </summary>
        public Defines.Status Exit()
        {
            Int32 nRet = 0;

            // Events are shut down before the native close, so eventHandler is detached and the
            // handler stopped while the handle it was built with is still open. ExitEvents runs
            // even when no handle is held, but acts only once a CameraEventHandler exists.
            ExitEvents();

            if (m_CameraHandle != 0)
            {
                // The handle is cleared and the helpers replaced whatever status the close
                // returns. After Exit the object therefore counts as closed and Init can open
                // again even if the native close failed.
                nRet = uEye.Interface.C.ExitCamera(m_CameraHandle);

                //destroy object
                m_CameraHandle = 0;
                // Each helper is rebuilt without a handle, mirroring the default constructor, so
                // the objects handed out through the properties after Exit are handle-less.
                // References that callers obtained before Exit keep pointing at the old instances,
                // not these.
                m_Timing = new Timing();
                m_IO = new IO();
                m_Trigger = new Trigger();
                m_EnableMessage = new EnableMessage();
                m_Memory = new Memory();
                m_Gain = new Gain();
                m_Information = new Information();
                m_Device = new Device();
                m_Acquisition = new Acquisition();
                m_Image = new Image();
                m_Parameter = new Parameter();
                m_Convert = new Convert();
                m_ColorConverter = new ColorConverter();
                m_Hdr = new Hdr();
                m_EEPROM = new EEPROM();
                m_I2C = new I2C();
                m_Size = new Size();
                m_LUT = new LUT();
                m_PixelFormat = new PixelFormat();
                m_ColorDepth = new ColorDepth();
                m_Saturation = new Saturation();
                m_ColorTemperature = new ColorTemperature();
                m_ColorCorrection = new ColorCorrection();
                m_SoftwareGamma = new SoftwareGamma();
                m_HardwareGamma = new HardwareGamma();
                m_DeviceFeature = new DeviceFeature();
                m_Timeout = new Timeout();
                m_Display = new Display();
                m_DirectRenderer = new DirectRenderer();
                m_AutoFeatures = new AutoFeatures();
                m_TestImage = new TestImage();
                m_GigE = new GigE();
                m_Hotpixel = new Hotpixel();
                m_EdgeEnhancement = new EdgeEnhancement();
                m_RopEffect = new RopEffect();
                m_ImageStabilization = new ImageStabilization();
                m_BlackLevel = new BlackLevel();
                m_Sharpness = new Sharpness();
                m_ScenePreset = new ScenePreset();
                m_Focus = new Focus();
                m_Zoom = new Zoom();
                m_FaceDetection = new FaceDetection();
                m_Event = new Event();
            }

            return (Defines.Status)nRet;
        }

        // ------------------------ Internal member functions

        private Defines.Status InitCamera(ref Int32 s32Cam, Int32 s32hWnd)
        {
            // Shared open path for the parameterised constructor and every Init overload. The
            // returned status is the native open's code, or ALREADY_OPENED.
            Int32 nRet = 0;

            // A non-zero handle means a session is already open, and opening again is refused with
            // ALREADY_OPENED rather than closing the existing one.
            if (m_CameraHandle == 0)
            {
                // The native open receives s32Cam by reference and its written-back value becomes
                // the stored handle; only a return of 0 counts as success here.
                nRet = uEye.Interface.C.InitCamera(ref s32Cam, s32hWnd);

                if (nRet == 0)
                {
                    //create object
                    m_CameraHandle = s32Cam;
                    // The handle must be stored before the helpers are built, since each receives
                    // m_CameraHandle by reference in its constructor, and InitEvents below also
                    // builds its handler from it.
                    m_Timing = new Timing(ref m_CameraHandle);
                    m_IO = new IO(ref m_CameraHandle);
                    m_Trigger = new Trigger(ref m_CameraHandle);
                    m_EnableMessage = new EnableMessage(ref m_CameraHandle);
                    m_Memory = new Memory(ref m_CameraHandle);
                    m_Gain = new Gain(ref m_CameraHandle);
                    m_Information = new Information(ref m_CameraHandle);
                    m_Device = new Device(ref m_CameraHandle);
                    m_Acquisition = new Acquisition(ref m_CameraHandle);
                    m_Image = new Image(ref m_CameraHandle);
                    m_Parameter = new Parameter(ref m_CameraHandle);
                    m_Convert = new Convert(ref m_CameraHandle);
                    m_ColorConverter = new ColorConverter(ref m_CameraHandle);
                    m_Hdr = new Hdr(ref m_CameraHandle);
                    m_EEPROM = new EEPROM(ref m_CameraHandle);
                    m_I2C = new I2C(ref m_CameraHandle);
                    m_Size = new Size(ref m_CameraHandle);
                    m_LUT = new LUT(ref m_CameraHandle);
                    m_PixelFormat = new PixelFormat(ref m_CameraHandle);
                    m_ColorDepth = new ColorDepth(ref m_CameraHandle);
                    m_Saturation = new Saturation(ref m_CameraHandle);
                    m_ColorTemperature = new ColorTemperature(ref m_CameraHandle);
                    m_ColorCorrection = new ColorCorrection(ref m_CameraHandle);
                    m_SoftwareGamma = new SoftwareGamma(ref m_CameraHandle);
                    m_HardwareGamma = new HardwareGamma(ref m_CameraHandle);
                    m_DeviceFeature = new DeviceFeature(ref m_CameraHandle);
                    m_Timeout = new Timeout(ref m_CameraHandle);
                    m_Display = new Display(ref m_CameraHandle);
                    m_DirectRenderer = new DirectRenderer(ref m_CameraHandle);
                    m_AutoFeatures = new AutoFeatures(ref m_CameraHandle);
                    m_TestImage = new TestImage(ref m_CameraHandle);
                    m_GigE = new GigE(ref m_CameraHandle);
                    m_Hotpixel = new Hotpixel(ref m_CameraHandle);
                    m_EdgeEnhancement = new EdgeEnhancement(ref m_CameraHandle);
                    m_RopEffect = new RopEffect(ref m_CameraHandle);
                    m_ImageStabilization = new ImageStabilization(ref m_CameraHandle);
                    m_BlackLevel = new BlackLevel(ref m_CameraHandle);
                    m_Sharpness = new Sharpness(ref m_CameraHandle);
                    m_ScenePreset = new ScenePreset(ref m_CameraHandle);
                    m_Focus = new Focus(ref m_CameraHandle);
                    m_Zoom = new Zoom(ref m_CameraHandle);
                    m_FaceDetection = new FaceDetection(ref m_CameraHandle);
                    m_Event = new Event(ref m_CameraHandle);

                    // Event forwarding starts last, after every helper exists, so code reacting to
                    // the public events can already reach any helper property. On a failed open
                    // none of this block runs, and the previous helpers and the zero handle stay
                    // as they were.
                    InitEvents();
                }
            }
            else
            {
                nRet = (Int32)(Defines.Status.ALREADY_OPENED);
            }

            return (Defines.Status)nRet;
        }

        // ------------------------ Fields

        // Class fields.
        private Timing              m_Timing;              // Allocate a Timing object
        private Trigger             m_Trigger;             // Allocate a Trigger object
        private IO                  m_IO;                  // Allocate an IO object
        private EnableMessage       m_EnableMessage;       // Allocate an EnableMessage object
        private Memory              m_Memory;              // Allocate a Memory object
        private Gain                m_Gain;                // Allocate a Gain object
        private Information         m_Information;         // Allocate an Information object
        private Device              m_Device;              // Allocate a Device object
        private Acquisition         m_Acquisition;         // Allocate an Acquisition object
        private Image               m_Image;               // Allocate an Image object
        private Parameter           m_Parameter;           // Allocate a Parameter object
        private Convert             m_Convert;             // Allocate a Convert object
        private ColorConverter      m_ColorConverter;      // Allocate a Colorconverter object
        private Hdr                 m_Hdr;                 // Allocate an Hdr object
        private EEPROM              m_EEPROM;              // Allocate an EEPROM object
        private I2C                 m_I2C;                 // Allocate an I2C object
        private Size                m_Size;                // Allocate a Size object
        private LUT                 m_LUT;                 // Allocate a LUT object
        private PixelFormat         m_PixelFormat;         // Allocate a PixelFormat object
        private ColorDepth          m_ColorDepth;          // Allocate a ColorDepth object
        private Saturation          m_Saturation;          // Allocate a Saturation object
        private ColorTemperature    m_ColorTemperature;    // Allocate a ColorTemperature object
        private ColorCorrection     m_ColorCorrection;     // Allocate a ColorCorrection object
        private SoftwareGamma       m_SoftwareGamma;       // Allocate a SoftwareGamma object
        private HardwareGamma       m_HardwareGamma;       // Allocate a HardwareGamma object
        private DeviceFeature       m_DeviceFeature;       // Allocate a DeviceFeature object
        private Timeout             m_Timeout;             // Allocate a Timeout object
        private Display             m_Display;             // Allocate a Display object
        private DirectRenderer      m_DirectRenderer;      // Allocate a DirectRenderer object
        private AutoFeatures        m_AutoFeatures;        // Allocate an AutoFeatures object
        private TestImage           m_TestImage;           // Allocate a TestImage object
        private GigE                m_GigE;                // Allocate a GigE object
        private Hotpixel            m_Hotpixel;            // Allocate a Hotpixel object
        private EdgeEnhancement     m_EdgeEnhancement;     // Allocate an EdgeEnhancement object
        private RopEffect           m_RopEffect;           // Allocate an RopEffect object
        private ImageStabilization  m_ImageStabilization;  // Allocate an ImageStabilization object
        private Sharpness           m_Sharpness;           // Allocate a Sharpness object
        private BlackLevel          m_BlackLevel;          // Allocate a BlackLevel object
        private ScenePreset         m_ScenePreset;         // Allocate a ScenePreset object
        private Focus               m_Focus;               // Allocate a Focus object
        private Zoom                m_Zoom;                // Allocate a Zoom object
        private FaceDetection       m_FaceDetection;       // Allocate a FaceDetection object
        private Event               m_Event;               // Allocate an Event object

        /// <summary>
        /// Every feature property is a plain get/set over its field. A helper assigned through a
        /// setter is used as given, with whatever handle it was built with. It lasts only until the
        /// next successful InitCamera or Exit, which overwrite all helper fields.
        /// </summary>
        public Timing Timing
        {
            get { return m_Timing; }
            set { m_Timing = value; }
        }

        public Trigger Trigger
        {
            get { return m_Trigger; }
            set { m_Trigger = value; }
        }

        public IO IO
        {
            get { return m_IO; }
            set { m_IO = value; }
        }

        public EnableMessage EnableMessage
        {
            get { return m_EnableMessage; }
            set { m_EnableMessage = value; }
        }

        public Memory Memory
        {
            get { return m_Memory; }
            set { m_Memory = value; }
        }

        public Gain Gain
        {
            get { return m_Gain; }
            set { m_Gain = value; }
        }

        public Information Information
        {
            get { return m_Information; }
            set { m_Information = value; }
        }

        public Device Device
        {
            get { return m_Device; }
            set { m_Device = value; }
        }

        public Acquisition Acquisition
        {
            get { return m_Acquisition; }
            set { m_Acquisition = value; }
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public Parameter Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }

        public Convert Convert
        {
            get { return m_Convert; }
            set { m_Convert = value; }
        }

        public ColorConverter ColorConverter
        {
            get { return m_ColorConverter; }
            set { m_ColorConverter = value; }
        }

        public Hdr Hdr
        {
            get { return m_Hdr; }
            set { m_Hdr = value; }
        }

        public EEPROM EEPROM
        {
            get { return m_EEPROM; }
            set { m_EEPROM = value; }
        }

        public I2C I2C
        {
            get { return m_I2C; }
            set { m_I2C = value; }
        }

        public Size Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public LUT LUT
        {
            get { return m_LUT; }
            set { m_LUT = value; }
        }

        public PixelFormat PixelFormat
        {
            get { return m_PixelFormat; }
            set { m_PixelFormat = value; }
        }

        public ColorDepth ColorDepth
        {
            get { return m_ColorDepth; }
            set { m_ColorDepth = value; }
        }

        public Saturation Saturation
        {
            get { return m_Saturation; }
            set { m_Saturation = value; }
        }

        public ColorTemperature ColorTemperature
        {
            get { return m_ColorTemperature; }
            set { m_ColorTemperature = value; }
        }

        public ColorCorrection ColorCorrection
        {
            get { return m_ColorCorrection; }
            set { m_ColorCorrection = value; }
        }

        public SoftwareGamma SoftwareGamma
        {
            get { return m_SoftwareGamma; }
            set { m_SoftwareGamma = value; }
        }

        public HardwareGamma HardwareGamma
        {
            get { return m_HardwareGamma; }
            set { m_HardwareGamma = value; }
        }

        public DeviceFeature DeviceFeature
        {
            get { return m_DeviceFeature; }
            set { m_DeviceFeature = value; }
        }

        public Timeout Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        public Display Display
        {
            get { return m_Display; }
            set { m_Display = value; }
        }

        public DirectRenderer DirectRenderer
        {
            get { return m_DirectRenderer; }
            set { m_DirectRenderer = value; }
        }

        public AutoFeatures AutoFeatures
        {
            get { return m_AutoFeatures; }
            set { m_AutoFeatures = value; }
        }

        public TestImage TestImage
        {
            get { return m_TestImage; }
            set { m_TestImage = value; }
        }

        public GigE GigE
        {
            get { return m_GigE; }
            set { m_GigE = value; }
        }

        public Hotpixel Hotpixel
        {
            get { return m_Hotpixel; }
            set { m_Hotpixel = value; }
        }

        public EdgeEnhancement EdgeEnhancement
        {
            get { return m_EdgeEnhancement; }
            set { m_EdgeEnhancement = value; }
        }

        public RopEffect RopEffect
        {
            get { return m_RopEffect; }
            set { m_RopEffect = value; }
        }

        public ImageStabilization ImageStabilization
        {
            get { return m_ImageStabilization; }
            set { m_ImageStabilization = value; }
        }

        public Sharpness Sharpness
        {
            get { return m_Sharpness; }
            set { m_Sharpness = value; }
        }

        public BlackLevel BlackLevel
        {
            get { return m_BlackLevel; }
            set { m_BlackLevel = value; }
        }

        public ScenePreset ScenePreset
        {
            get { return m_ScenePreset; }
            set { m_ScenePreset = value; }
        }

        public Focus Focus
        {
            get { return m_Focus; }
            set { m_Focus = value; }
        }

        public Zoom Zoom
        {
            get { return m_Zoom; }
            set { m_Zoom = value; }
        }

        public FaceDetection FaceDetection
        {
            get { return m_FaceDetection; }
            set { m_FaceDetection = value; }
        }

        /// <summary>
        /// This helper property named Event is separate from the public .NET events declared below,
        /// and it is rebuilt with the handle on each open like the other helpers.
        /// </summary>
        public Event Event
        {
            get { return m_Event; }
            set { m_Event = value; }
        }

        // ---- EVENTS --------------------------------------------------------
        // --------------------------------------------------------------------

        // wird intern bei init aufgerufen
        CameraEventHandler m_CameraEvent;
        /// <summary>
        /// Builds a new CameraEventHandler for the current handle, starts it and routes its OnEvent
        /// notifications to eventHandler. A new handler is created on every successful open. After
        /// an Exit, the previous handler has already been stopped by ExitEvents before this field
        /// is overwritten.
        /// </summary>
        private void InitEvents()
        {
            m_CameraEvent = new CameraEventHandler(m_CameraHandle);
            m_CameraEvent.run();
            // The delegate added here is matched by the removal in ExitEvents, which builds its
            // own delegate for the same method on the same instance.
            m_CameraEvent.OnEvent += new WhichEventHandler(eventHandler);

        }

        /// <summary>
        /// Translates the numeric e.Which code into one of the public events, raised with this
        /// camera as sender and EventArgs.Empty. Codes without a case, such as 4 or 7, are dropped
        /// silently. Each event is checked for null first, so an event with no subscribers is
        /// skipped instead of throwing.
        /// </summary>
        private void eventHandler(object sender, WhichEventArgs e) 
        {
            // Example: a notification with Which == 13 raises EventAutoBrightnessFinished, and
            // Which == 12 raises EvenWhitebalanceFinished, named exactly as declared below.
            switch (e.Which)
            {
                case 2:
                    if (EventFrame != null) { EventFrame(this, EventArgs.Empty); }
                    break;
                case 3:
                    if (EventExtTrigger != null) { EventExtTrigger(this, EventArgs.Empty); }
                    break;
                case 13:
                    if (EventAutoBrightnessFinished != null) { EventAutoBrightnessFinished(this, EventArgs.Empty); }  
                    break;
                case 8:
                    if (EventCaptureStatus != null) { EventCaptureStatus(this, EventArgs.Empty); }
                    break;
                case 6:
                    if (EventSteal != null) { EventSteal(this, EventArgs.Empty); }
                    break;
                case 5:
                    if (EventSequence != null) { EventSequence(this, EventArgs.Empty); }
                    break;
		        case 12:
                    if (EvenWhitebalanceFinished != null) { EvenWhitebalanceFinished(this, EventArgs.Empty); }
                    break;
		        case 10:
                    if (EventMemoryModeFinished != null) { EventMemoryModeFinished(this, EventArgs.Empty); }
                    break;

                default:
                    break;
            }
       
        
        }

        /// <summary>
        /// Exits Events still in progress
        /// After calling ExitEvents() no more Events for this camera can be received!
        /// </summary>
        private void ExitEvents(){
            // Only acts once InitEvents has created a handler, so Exit on a never-opened camera
            // skips it. The field keeps the stopped handler until the next InitEvents replaces it.
            if (m_CameraEvent != null)
            { 
                // A freshly created delegate removes the earlier subscription because delegates
                // wrapping the same method on the same instance compare equal. eventHandler is
                // detached before stop() is called on the handler.
                m_CameraEvent.OnEvent -= new WhichEventHandler(eventHandler);
                m_CameraEvent.stop();
            }
        
        }


        /// <summary>
        /// Raised by eventHandler when Which is 2. Subscriptions survive Exit and a later Init,
        /// since only the CameraEventHandler behind them is replaced.
        /// </summary>
        public event EventHandler EventFrame;
        /// <summary>
        /// Raised by eventHandler when Which is 8.
        /// </summary>
        public event EventHandler EventCaptureStatus;
        /// <summary>
        /// Raised by eventHandler when Which is 13.
        /// </summary>
        public event EventHandler EventAutoBrightnessFinished;
        /// <summary>
        /// Raised by eventHandler when Which is 6.
        /// </summary>
        public event EventHandler EventSteal;
        /// <summary>
        /// Raised by eventHandler when Which is 3.
        /// </summary>
        public event EventHandler EventExtTrigger;
        /// <summary>
        /// Raised by eventHandler when Which is 5.
        /// </summary>
        public event EventHandler EventSequence;
        /// <summary>
        /// Raised by eventHandler when Which is 12.
        /// </summary>
        public event EventHandler EvenWhitebalanceFinished;
        /// <summary>
        /// Raised by eventHandler when Which is 10.
        /// </summary>
        public event EventHandler EventMemoryModeFinished;

    }
}
