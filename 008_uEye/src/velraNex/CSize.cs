/*
 * Groups the image-size sub-objects (AOI, binning, subsampling, image format and sensor scaler).
 * Each is created with the instance and exposed through get/set properties. The AOI property
 * yields the CAOI wrapper, whose methods send rectangle and position commands through
 * CInterface.AOI.
 */
namespace velraNex
{
	public class CSize
	{
		// Attributes

		private CAOI m_AOI							= new CAOI();
		private CBinning m_Binning					= new CBinning();
		private CSubsampling m_Subsampling			= new CSubsampling();
		private CImageFormat m_ImageFormat			= new CImageFormat();
		private CSensorScaler m_SensorScaler		= new CSensorScaler();

		// Constructor & Destructor


		// Operations


		// Accessors & Mutators

		public CAOI AOI
		{
			get { return m_AOI; }
			set { m_AOI = value; }
		}

		public CBinning Binning
		{
			get { return m_Binning; }
			set { m_Binning = value; }
		}

		public CSubsampling Subsampling
		{
			get { return m_Subsampling; }
			set { m_Subsampling = value; }
		}

		public CImageFormat ImageFormat
		{
			get { return m_ImageFormat; }
			set { m_ImageFormat = value; }
		}

		public CSensorScaler SensorScaler
		{
			get { return m_SensorScaler; }
			set { m_SensorScaler = value; }
		}
	}
}
