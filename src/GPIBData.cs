/*
 * Holds the GPIB controller and jog box names, read from the Controller and Jogbox children of the
 * GPIB element. The fields are static, so each new GPIBData resets them to its defaults for every
 * instance.
 */
using System.Xml;	// includes XmlNode class


namespace BelriRix
{
	class GPIBData : IGPIBData
	{
		private static string
			m_sController;

		private static string
			m_sJogBox;

		public GPIBData()
		{
			m_sController = "ZENLELIO0";
			m_sJogBox = "ZENLELIO1";
		}

		public void GetGPIBData(XmlNode node)
		{
			foreach (XmlNode child in node)
			{
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "Controller":
						m_sController = str;
						break;
					case "Jogbox":
						m_sJogBox = str;
						break;
					default:
						break;
				}
			}
		}

		#region IGPIBData Members: Properties

		string IGPIBData.Controller
		{
			get { return m_sController; }
			set { m_sController = value; }
		}
		string IGPIBData.JogBox
		{
			get { return m_sJogBox; }
			set { m_sJogBox = value; }
		}

		#endregion
	}
}
