/*
 * Describes one item of a response list, with a service type, a destination, a start fee and an
 * add fee, for XML and MireVo field mapping. Each standard value is held as a string that is
 * mapped and XML-serialized but marked SkipOutput. A matching int property, ignored by XML, parses
 * that string on read and writes it back as text on set.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
	[Serializable]
	[XmlRoot(ElementName = "templateinfolist")]
	public class TemplateInfo : IMireVoResponseListFieldItem
	{
		private string serviceType;

		private string destination;

		private double startFee;

		private string startStandardString;

		private double addFee;

		private string addStandardString;

		[MireVoResponseField("service_type", typeof(string), false, false, "", false, false, false)]
		public string Service_type
		{
			get
			{
				return serviceType;
			}
			set
			{
				serviceType = value;
			}
		}

		[MireVoResponseField("destination", typeof(string), false, false, "", false, false, false)]
		public string Destination
		{
			get
			{
				return destination;
			}
			set
			{
				destination = value;
			}
		}

		[MireVoResponseField("start_fee", typeof(double), false, false, "", false, false, false)]
		public double Staret_fee
		{
			get
			{
				return startFee;
			}
			set
			{
				startFee = value;
			}
		}

		/// <summary>
		/// This raw string is the XML-serialized form of start_standard. SkipOutput keeps it out of
		/// output, so StartStandard below is the one shown.
		/// </summary>
		[MireVoResponseField("start_standard", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string StartStandardString
		{
			get
			{
				return startStandardString;
			}
			set
			{
				startStandardString = value;
			}
		}

		[XmlIgnore]
		[MireVoResponseField("start_standard", typeof(int), false, false, "", false, false, false)]
		public int StartStandard
		{
			get
			{
				int result;
				// A null or non-numeric string reads as 0. For example, "3" reads as 3 and "abc"
				// reads as 0.
				if (!int.TryParse(StartStandardString, out result))
				{
					return 0;
				}
				return result;
			}
			set
			{
				// Setting 5 stores the string "5", so both properties stay in step through a
				// single field.
				StartStandardString = value.ToString();
			}
		}

		[MireVoResponseField("add_fee", typeof(double), false, false, "", false, false, false)]
		public double Add_fee
		{
			get
			{
				return addFee;
			}
			set
			{
				addFee = value;
			}
		}

		/// <summary>
		/// This string field backs AddStandard in the same way that StartStandardString backs
		/// StartStandard.
		/// </summary>
		[MireVoResponseField("add_standard", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
		public string AddStandardString
		{
			get
			{
				return addStandardString;
			}
			set
			{
				addStandardString = value;
			}
		}

		[MireVoResponseField("add_standard", typeof(int), false, false, "", false, false, false)]
		[XmlIgnore]
		public int AddStandard
		{
			get
			{
				int result;
				// The same parse rule applies here: a string that is missing or not an integer
				// reads as 0.
				if (!int.TryParse(AddStandardString, out result))
				{
					return 0;
				}
				return result;
			}
			set
			{
				AddStandardString = value.ToString();
			}
		}
	}
}
