/*
 * Holds an integer code that serializes to XML as a code attribute plus English and French label
 * elements, each read from a semicolon-separated resource string indexed by the code.
 */
using System;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Threading;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
	[Serializable()]
	public class VermiculiteCode
	{
		[XmlAttribute("code")]
		public int Code;

		[XmlIgnore()]
		public String CodeAsString
		{
			get { return Code.ToString(); }

			// TryParse writes 0 to code on failure, so an unparsable string sets Code to 0 rather
			// than keeping the old value.
			set
			{
				int code = Code;
				Int32.TryParse(value, out code);
				Code = code;
			}
		}

		[XmlIgnore()]
		public String Text
		{
			get
			{
				// A code outside the split list throws IndexOutOfRangeException.
				return Resources.Labels.cbxVermiculite.Split(new char[] { ';' })[Code];
			}
		}

		[XmlElement("English")]
		public String English
		{
			get
			{
				// The UI culture switches to English only while reading and is restored to French
				// afterwards; any other culture stays as is, and the label comes from it.
				Boolean threadCultureChanged = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? true : false;
				if (threadCultureChanged) Thread.CurrentThread.CurrentUICulture = LanguageOptions.English.CultureInfo;
				String s = Resources.Labels.cbxVermiculite.Split(new char[] { ';' })[Code];
				if (threadCultureChanged) Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
				return s;
			}

			// The empty setter makes this a read/write property, which XmlSerializer needs in
			// order to emit it; values read back are discarded.
			set { }
		}

		[XmlElement("French")]
		public String French
		{
			get
			{
				Boolean threadCultureChanged = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en" ? true : false;
				if (threadCultureChanged) Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
				String s = Resources.Labels.cbxVermiculite.Split(new char[] { ';' })[Code];
				if (threadCultureChanged) Thread.CurrentThread.CurrentUICulture = LanguageOptions.English.CultureInfo;
				return s;
			}

			set { }
		}

		public VermiculiteCode(Int32 code)
		{
			Code = code;
		}

		public VermiculiteCode()
		{
			Code = 0;
		}
	}
}
