/*
 * Holds the general machine settings. The constructor sets defaults, and GetMiscData(XmlNode)
 * overwrites each setting whose child element appears, converting the text with System.Convert.
 * The IMiscData properties expose the fields read-write, and tags absent from the element keep
 * their defaults.
 */
using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	class MiscData : IMiscData
	{
		protected bool
			m_bHasJogBox,
			m_bHasRotaryTable,
			m_bIsArmMachine,
			m_bReadoutButton,
			m_bReverseIJKVector;

		protected byte
			m_nAxisX,
			m_nAxisY,
			m_nAxisZ;
		protected byte
			m_ucTerminator;
		protected double
			m_dXYZScale;
		protected int
			m_nRequestInterval;
		protected string
			m_sTransport;


		public MiscData()
		{
			m_bHasJogBox = false;
			m_bHasRotaryTable = false;
			m_bIsArmMachine = false;
			m_bReadoutButton = false;
			m_bReverseIJKVector = false;

			// These are the axis values used when AxisX, AxisY or AxisZ is absent.
			m_nAxisX = 0;
			m_nAxisY = 2;
			m_nAxisZ = 4;
			m_ucTerminator = 0x0D;
			m_dXYZScale = 1.0;
			m_nRequestInterval = 15;

			m_sTransport = "SERIAL";

		}

		public void GetMiscData(IReader reader)
		{
		}
		public void GetMiscData(IDocument doc)
		{
		}
		/// <summary>
		/// Tag names are compared exactly, so "HasJogbox" and "XYZscale" must appear in this letter
		/// case. Each child needs a text node. A conversion that fails throws and stops the loop,
		/// with the earlier fields already set.
		/// </summary>
		public void GetMiscData(XmlNode node)
		{
			foreach (XmlNode child in node)
			{
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "AxisX":
						// Convert.ToByte takes decimal text from 0 to 255, so "300" throws
						// OverflowException.
						m_nAxisX = System.Convert.ToByte(str);
						break;
					case "AxisY":
						m_nAxisY = System.Convert.ToByte(str);
						break;
					case "AxisZ":
						m_nAxisZ = System.Convert.ToByte(str);
						break;
					case "Terminator":
						m_ucTerminator = System.Convert.ToByte(str);
						break;
					case "HasJogbox":
						m_bHasJogBox = System.Convert.ToBoolean(str);
						break;
					case "HasRotaryTable":
						m_bHasRotaryTable = System.Convert.ToBoolean(str);
						break;
					case "IsArmMachine":
						m_bIsArmMachine = System.Convert.ToBoolean(str);
						break;
					case "ReadoutButton":
						m_bReadoutButton = System.Convert.ToBoolean(str);
						break;
					case "RequestInterval":
						// Convert.ToInt32 throws FormatException on non-numeric text and
						// OverflowException outside the int range.
						m_nRequestInterval = System.Convert.ToInt32(str);
						break;
					case "ReverseIJKVector":
						m_bReverseIJKVector = System.Convert.ToBoolean(str);
						break;
					case "Transport":
						// Stored as given; the text is not checked against any list of transport
						// names.
						m_sTransport = str;
						break;
						case "XYZscale":
						m_dXYZScale = System.Convert.ToDouble(str);
						break;
						default:
						break;
				}
			}
		}

		#region IMiscData Members
		bool IMiscData.HasJogBox
		{
			get { return m_bHasJogBox; }
			set { m_bHasJogBox = value; }
		}
		bool IMiscData.HasRotaryTable
		{
			get { return m_bHasRotaryTable; }
			set { m_bHasRotaryTable = value; }
		}
		bool IMiscData.IsArmMachine
		{
			get { return m_bIsArmMachine; }
			set { m_bIsArmMachine = value; }
		}
		bool IMiscData.ReadoutButton
		{
			get { return m_bReadoutButton; }
			set { m_bReadoutButton = value; }
		}
		bool IMiscData.ReverseIJKVector
		{
			get { return m_bReverseIJKVector; }
			set { m_bReverseIJKVector = value; }
		}
		double IMiscData.XYZScale
		{
			get { return m_dXYZScale; }
			set { m_dXYZScale = value; }
		}
		byte IMiscData.AxisX
		{
			get { return m_nAxisX; }
			set { m_nAxisX = value; }
		}
		byte IMiscData.AxisY
		{
			get { return m_nAxisY; }
			set { m_nAxisY = value; }
		}
		byte IMiscData.AxisZ
		{
			get { return m_nAxisZ; }
			set { m_nAxisZ = value; }
		}
		byte IMiscData.Terminator
		{
			get { return m_ucTerminator; }
			set { m_ucTerminator = value; }
		}
		int IMiscData.RequestInterval
		{
			get { return m_nRequestInterval; }
			set { m_nRequestInterval = value; }
		}
		string IMiscData.Transport
		{
			get { return m_sTransport; }
			set { m_sTransport = value; }
		}
		#endregion
	}
}
