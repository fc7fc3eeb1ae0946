/*
 * Holds the settings of one text animation (text, font, colors, alpha, speed, position and
 * background options) and moves them to and from the attributes of one XML element. GetXmlValue
 * writes each persisted property as a string attribute, with colors as signed ARGB integers and
 * booleans as True or False. SetXmlValue reads the same names back through LedSystemConst, so a
 * missing or bad attribute becomes 0, false, an empty string or red rather than the field's
 * initial value. Clone chains the two through a fresh document, so only persisted properties are
 * copied. The Font property builds a drawing font from the family, size and style flags.
 */
using System.Drawing;
using System.Xml;

namespace AnimationEffect
{
	public class SwfTextParam
	{
		/// <summary>
		/// Starts true and is neither written to XML nor read from it, so a clone always starts
		/// with it true.
		/// </summary>
		private bool isChanged = true;
		private  string movieEffectDisplayName = "OverlapEmergence";
		private  string movieEffectName = "OverlapEmergence";
		private  string movieString = "Welcome"; 
		private  Color movieBackcolor = Color.Black; 
		private  string movieFont = "SimSun"; 
		/// <summary>
		/// Round-tripped through the MovieTextAlign attribute; an unreadable value loads as 0, not
		/// this initial 1.
		/// </summary>
		private  int movieTextAlign = 1; 
		private  Color movieColor1 = Color.Red; 
		/// <summary>
		/// Spacing, position, font size, speed and stay time are kept as strings. Only the font
		/// size is parsed in this class, by the Font getter; the others are written and read
		/// verbatim.
		/// </summary>
		private  string movieTextSpace = "0"; 
		private  string movieTextX = "0"; 
		private  string movieTextY = "0"; 
		private  Color movieColor2 = Color.Red;
		private  Color movieColor3 = Color.Red; 
		private  string movieFontSize = "10"; 
		private  bool movieBold = true; 
		private  bool movieItalic = false;
		private  bool movieUnderline = false;  
		private  int movieAlpha = 100; 
		private  string movieSpeed = "10";

		//背景信息
		private bool movieRandomColor = false;
		private  string movieBackgroundFile = "爱心"; 
		private  int movieBackgroundAlpha = 100; 
		private  bool movieBackgroundUse = false; 
		private  bool movieBackgroundRandomColor = false;
		private  Color movieBackgroundColor1 = Color.Red; 
		private  Color movieBackgroundColor2 = Color.Red; 
		private  Color movieBackgroundColor3 = Color.Red; 
		private  Color movieBackgroundColor4 = Color.Red; 
		private  int movieBackGroundNumber1 = 10; 
		private  int movieBackGroundNumber2 = 10; 
		private  int movieBackGroundNumber3 = 10; 
		private  int movieBackGroundNumber4 = 10; 
		/// <summary>
		/// The two string arrays and movieBackgroundFileName are never serialized, so a clone has
		/// them null.
		/// </summary>
		private  string[] movieBackgroundParamName;
		private  int movieBackgroundIndex = 0;   
		private  string movieBackgroundFileName ;
		private  string[] movieBackgroundParamValue;
		private  string movieStay = "500";


		/// <summary>
		/// Writes this instance into a detached AnimationNew element, reparses its OuterXml as a
		/// new document and loads that root into a fresh instance, so the copy shares no
		/// references. Fields without an attribute keep the new instance's initial values, not this
		/// instance's values.
		/// </summary>
		public SwfTextParam Clone()
		{
			
			SwfTextParam pClone = new SwfTextParam();

			// The element is created by pDocument but never appended to it; only its markup is
			// used.
			XmlDocument pDocument = new XmlDocument();
			XmlElement pElement =pDocument.CreateElement("AnimationNew") ;

			XmlDocument pCopyDocument = new XmlDocument();
			// Setting InnerXml parses the markup, so the copy's root element carries exactly the
			// attributes GetXmlValue wrote.
			pCopyDocument.InnerXml = GetXmlValue(pElement).OuterXml;
			pClone.SetXmlValue(pCopyDocument.DocumentElement);
			return pClone;
		}

		public Font Font
		{
			get 
			{
				// Starts at Regular (zero) and ORs in each enabled flag; for example, bold plus
				// underline gives Bold | Underline.
				System.Drawing.FontStyle pFontStyle=System.Drawing.FontStyle.Regular;
				Font pFont;

				if(this.movieItalic == true)
				{
					pFontStyle |= System.Drawing.FontStyle.Italic;
				}

				if(this.movieBold == true)
				{
					pFontStyle |= System.Drawing.FontStyle.Bold;
				}

				if(this.movieUnderline == true)
				{
					pFontStyle |= System.Drawing.FontStyle.Underline;
				}
				try
				{
					// The font is two points below the stored size: MovieFontSize "10" gives an
					// 8-point font.
					pFont = new Font(this.MovieFontFamily, float.Parse(this.movieFontSize)-2.0F, pFontStyle);
				}
				catch
				{
					// Reached when the styled constructor throws, for example when the family
					// lacks the requested style. This retry drops the style but parses the size
					// again, so a size that float.Parse rejects still escapes the getter.
					pFont = new Font(this.MovieFontFamily, float.Parse(this.movieFontSize)-2.0F);
				}
                
				return pFont;
			}
		}

		public bool IsChanged
		{
			get{return this.isChanged;}
			set{this.isChanged = value;}
		}

		public string MovieEffectDisplayName
		{
			get{return this.movieEffectDisplayName;}
			set{this.movieEffectDisplayName = value;}
		}

		public string MovieEffectName
		{
			get{return this.movieEffectName;}
			set{this.movieEffectName = value;}
		}

		public string MovieString
		{
			get{return this.movieString;}
			set{this.movieString = value;}
		}

		public Color MovieBackcolor
		{
			get{return this.movieBackcolor;}
			set{this.movieBackcolor = value;}
		}

		/// <summary>
		/// Backed by movieFont and persisted under the MovieFontFamily attribute; the Font getter
		/// uses this name.
		/// </summary>
		public string MovieFontFamily
		{
			get{return this.movieFont;}
			set{this.movieFont = value;}
		}

		public int MovieTextAlign
		{
			get{return this.movieTextAlign;}
			set{this.movieTextAlign = value;}
		}

		public string MovieTextSpace
		{
			get{return this.movieTextSpace;}
			set{this.movieTextSpace = value;}
		}

		public string MovieTextX
		{
			get{return this.movieTextX;}
			set{this.movieTextX = value;}
		}

		public string MovieTextY
		{
			get{return this.movieTextY;}
			set{this.movieTextY = value;}
		}

		public Color MovieColor1
		{
			get{return this.movieColor1;}
			set{this.movieColor1 = value;}
		}

		public Color MovieColor2
		{
			get{return this.movieColor2;}
			set{this.movieColor2 = value;}
		}

		public Color MovieColor3
		{
			get{return this.movieColor3;}
			set{this.movieColor3 = value;}
		}

		/// <summary>
		/// A numeric string that the Font getter parses with float.Parse before subtracting 2.
		/// </summary>
		public string MovieFontSize
		{
			get{return this.movieFontSize;}
			set{this.movieFontSize = value;}
		}

		public bool MovieBold
		{
			get{return this.movieBold;}
			set{this.movieBold = value;}
		}

		public bool MovieItalic
		{
			get{return this.movieItalic;}
			set{this.movieItalic = value;}
		}

		public bool  MovieUnderline
		{
			get{return this.movieUnderline;}
			set{this.movieUnderline = value;}
		}

		public int MovieAlpha
		{
			get{return this.movieAlpha;}
			set{this.movieAlpha = value;}
		}

		public string MovieSpeed
		{
			get{return this.movieSpeed;}
			set{this.movieSpeed = value;}
		}

		/// <summary>
		/// Not written by GetXmlValue nor read by SetXmlValue, so Clone leaves the copy at false.
		/// </summary>
		public bool MovieRandomColor
		{
			get{return this.movieRandomColor;}
			set{this.movieRandomColor = value;}
		}


		public string MovieBackgroundFile
		{
			get{return this.movieBackgroundFile;}
			set{this.movieBackgroundFile = value;}
		}

		public int MovieBackgroundAlpha
		{
			get{return this.movieBackgroundAlpha;}
			set{this.movieBackgroundAlpha = value;}
		}

		/// <summary>
		/// Reads and writes movieBackgroundUse, which is persisted under the MovieBackgroundEnable
		/// attribute name.
		/// </summary>
		public bool MovieBackgroundEnable
		{
			get{return this.movieBackgroundUse;}
			set{this.movieBackgroundUse = value;}
		}

		public bool MovieBackgroundRandomColor
		{
			get{return this.movieBackgroundRandomColor;}
			set{this.movieBackgroundRandomColor = value;}
		}

		public Color MovieBackgroundColor1
		{
			get{return this.movieBackgroundColor1;}
			set{this.movieBackgroundColor1 = value;}
		}

		public Color MovieBackgroundColor2
		{
			get{return this.movieBackgroundColor2;}
			set{this.movieBackgroundColor2 = value;}
		}

		public Color MovieBackgroundColor3
		{
			get{return this.movieBackgroundColor3;}
			set{this.movieBackgroundColor3 = value;}
		}

		public Color MovieBackgroundColor4
		{
			get{return this.movieBackgroundColor4;}
			set{this.movieBackgroundColor4 = value;}
		}

		public int MovieBackGroundNumber1
		{
			get{return this.movieBackGroundNumber1;}
			set{this.movieBackGroundNumber1 = value;}
		}

		public int MovieBackGroundNumber2
		{
			get{return this.movieBackGroundNumber2;}
			set{this.movieBackGroundNumber2 = value;}
		}

		public int MovieBackGroundNumber3
		{
			get{return this.movieBackGroundNumber3;}
			set{this.movieBackGroundNumber3 = value;}
		}

		/// <summary>
		/// Gets and sets the array reference itself, so changes made through it affect this
		/// instance; not persisted.
		/// </summary>
		public string[] MovieBackgroundParamName
		{
			get{return this.movieBackgroundParamName;}
			set{this.movieBackgroundParamName = value;}
		}

		public int MovieBackgroundIndex
		{
			get{return this.movieBackgroundIndex;}
			set{this.movieBackgroundIndex = value;}
		}

		public string MovieBackgroundFileName
		{
			get{return this.movieBackgroundFileName;}
			set{this.movieBackgroundFileName = value;}
		}

		public string[] MovieBackgroundParamValue
		{
			get{return this.movieBackgroundParamValue;}
			set{this.movieBackgroundParamValue = value;}
		}

		public int MovieBackGroundNumber4
		{
			get{return this.movieBackGroundNumber4;}
			set{this.movieBackGroundNumber4 = value;}
		}

		public string MovieStay
		{
			get{return this.movieStay;}
			set{this.movieStay = value;}
		}


		/// <summary>
		/// Adds or overwrites attributes on the caller's element and returns that same element, so
		/// it works on an element from any document. Attributes already on the element under other
		/// names are left alone.
		/// </summary>
		public XmlElement GetXmlValue(XmlElement pElement)
		{
			
			pElement.SetAttribute("MovieAlpha",this.MovieAlpha.ToString());
			// ToArgb packs alpha, red, green and blue into one signed int; for example, Color.Red
			// becomes -65536, which GetColorFromArgb turns back with Color.FromArgb. Only the ARGB
			// value survives, not the named-color identity.
			pElement.SetAttribute("MovieBackcolor",this.MovieBackcolor.ToArgb().ToString());
			pElement.SetAttribute("MovieBackgroundAlpha",this.MovieBackgroundAlpha.ToString());

			pElement.SetAttribute("MovieBackgroundColor1",this.MovieBackgroundColor1.ToArgb().ToString());
			pElement.SetAttribute("MovieBackgroundColor2",this.MovieBackgroundColor2.ToArgb().ToString());
			pElement.SetAttribute("MovieBackgroundColor3",this.MovieBackgroundColor3.ToArgb().ToString());
			pElement.SetAttribute("MovieBackgroundColor4",this.MovieBackgroundColor4.ToArgb().ToString());

			// bool.ToString writes True or False, which bool.Parse in GetXMLValueBoolean accepts
			// when reading back.
			pElement.SetAttribute("MovieBackgroundEnable",this.MovieBackgroundEnable.ToString());
			pElement.SetAttribute("MovieBackgroundFile",this.MovieBackgroundFile.ToString());
			pElement.SetAttribute("MovieBackgroundIndex",this.MovieBackgroundIndex.ToString());

			pElement.SetAttribute("MovieBackGroundNumber1",this.MovieBackGroundNumber1.ToString());
			pElement.SetAttribute("MovieBackGroundNumber2",this.MovieBackGroundNumber2.ToString());
			pElement.SetAttribute("MovieBackGroundNumber3",this.MovieBackGroundNumber3.ToString());
			pElement.SetAttribute("MovieBackGroundNumber4",this.MovieBackGroundNumber4.ToString());

			pElement.SetAttribute("MovieBackgroundRandomColor",this.MovieBackgroundRandomColor.ToString());
			pElement.SetAttribute("MovieBold",this.MovieBold.ToString());
			
			pElement.SetAttribute("MovieColor1",this.MovieColor1.ToArgb().ToString());
			pElement.SetAttribute("MovieColor2",this.MovieColor2.ToArgb().ToString());
			pElement.SetAttribute("MovieColor3",this.MovieColor3.ToArgb().ToString());
			pElement.SetAttribute("MovieEffectName",this.MovieEffectName);

			pElement.SetAttribute("MovieEffectDisplayName",this.MovieEffectDisplayName);
			pElement.SetAttribute("MovieFontFamily",this.MovieFontFamily);
			
			pElement.SetAttribute("MovieFontSize",this.MovieFontSize);
			pElement.SetAttribute("MovieItalic",this.MovieItalic.ToString());
			
			pElement.SetAttribute("MovieSpeed",this.MovieSpeed);
			pElement.SetAttribute("MovieString",this.MovieString);
			
			pElement.SetAttribute("MovieTextAlign",this.MovieTextAlign.ToString());
			pElement.SetAttribute("MovieTextSpace",this.MovieTextSpace);
			pElement.SetAttribute("MovieTextX",this.MovieTextX);
			pElement.SetAttribute("MovieTextY",this.MovieTextY);
			
			pElement.SetAttribute("MovieUnderline",this.MovieUnderline.ToString());
			
			pElement.SetAttribute("MovieStay",this.MovieStay);
			
			return pElement;
		}

		/// <summary>
		/// Overwrites every persisted property from the node's attributes, reading each one
		/// independently so that one bad value does not stop the rest. isChanged, movieRandomColor,
		/// the parameter arrays and movieBackgroundFileName are left untouched, and the return
		/// value is always false.
		/// </summary>
		public bool SetXmlValue(XmlNode pNode)
		{
			// A missing MovieAlpha loads as 0, not the initial 100. In the same way, missing
			// strings load as empty, so MovieFontFamily would lose "SimSun".
			this.MovieAlpha=LedSystemConst.GetXMLValueInt32(pNode,"MovieAlpha");
			// Colors are read as strings first and then converted, so an absent attribute yields
			// an unparseable string and falls back to red.
			this.MovieBackcolor=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieBackcolor"));
			this.MovieBackgroundAlpha=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackgroundAlpha");

			this.MovieBackgroundColor1=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieBackgroundColor1"));
			this.MovieBackgroundColor2=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieBackgroundColor2"));
			this.MovieBackgroundColor3=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieBackgroundColor3"));
			this.MovieBackgroundColor4=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieBackgroundColor4"));

			this.MovieBackgroundEnable=LedSystemConst.GetXMLValueBoolean(pNode,"MovieBackgroundEnable");
			this.MovieBackgroundFile=LedSystemConst.GetXMLValueString(pNode,"MovieBackgroundFile");
			this.MovieBackgroundIndex=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackgroundIndex");

			this.MovieBackGroundNumber1=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackGroundNumber1");
			this.MovieBackGroundNumber2=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackGroundNumber2");
			this.MovieBackGroundNumber3=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackGroundNumber3");
			this.MovieBackGroundNumber4=LedSystemConst.GetXMLValueInt32(pNode,"MovieBackGroundNumber4");

			this.MovieBackgroundRandomColor=LedSystemConst.GetXMLValueBoolean(pNode,"MovieBackgroundRandomColor");
			this.MovieBold=LedSystemConst.GetXMLValueBoolean(pNode,"MovieBold");
			
			this.MovieColor1=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieColor1"));
			this.MovieColor2=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieColor2"));
			this.MovieColor3=LedSystemConst.GetColorFromArgb(LedSystemConst.GetXMLValueString(pNode,"MovieColor3"));
			this.MovieEffectName=LedSystemConst.GetXMLValueString(pNode,"MovieEffectName");

			this.MovieEffectDisplayName=LedSystemConst.GetXMLValueString(pNode,"MovieEffectDisplayName");
			this.MovieFontFamily=LedSystemConst.GetXMLValueString(pNode,"MovieFontFamily");

			// No numeric check happens here; a non-numeric MovieFontSize only fails later, when
			// the Font getter parses it.
			this.MovieFontSize=LedSystemConst.GetXMLValueString(pNode,"MovieFontSize");
			this.MovieItalic=LedSystemConst.GetXMLValueBoolean(pNode,"MovieItalic");

			this.MovieSpeed=LedSystemConst.GetXMLValueString(pNode,"MovieSpeed");
			this.MovieString=LedSystemConst.GetXMLValueString(pNode,"MovieString");

			this.MovieTextAlign=LedSystemConst.GetXMLValueInt32(pNode,"MovieTextAlign");
			this.MovieTextSpace=LedSystemConst.GetXMLValueString(pNode,"MovieTextSpace");
			this.MovieTextX=LedSystemConst.GetXMLValueString(pNode,"MovieTextX");
			this.MovieTextY=LedSystemConst.GetXMLValueString(pNode,"MovieTextY");

			this.MovieUnderline=LedSystemConst.GetXMLValueBoolean(pNode,"MovieUnderline");
			this.MovieStay=LedSystemConst.GetXMLValueString(pNode,"MovieStay");

			return false;
		}


	}
}
