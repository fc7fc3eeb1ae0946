/*
 * Loads one language's XML text file from the Language folder beside the executable into a single
 * XmlDocument, which callers read through Xml, and records the chosen code in Tools.lang. Each
 * ChangeToLanguage call reloads that same document, and until the first call it stays empty.
 */
using System.Xml;
using LEDTypes;
using LEDTools;

namespace LED
{
   public class LanguageManage
    {
        XmlDocument xmlLanguage;
        public XmlDocument Xml
        {
            get
            {
                return xmlLanguage;
            }
        }
      public LanguageManage()
      {
          xmlLanguage = new XmlDocument();
      }
      public void ChangeToLanguage(LanguageCode code)
      {
          // The global code is set before loading, so it changes even if Load throws, for example
          // on a missing file.
          Tools.lang = code;
         
          string path = System.Windows.Forms.Application.StartupPath + "\\Language\\";
          // With no default branch, an unlisted code loads nothing and leaves the previous
          // document in place.
          switch (code)
          {
              case LanguageCode.English:
                  xmlLanguage.Load(path +"English.xml");
                  break;
              case LanguageCode.Chinese:
                  xmlLanguage.Load(path + "SimplifiedChinese.xml");
                  break;
              case LanguageCode.BIG5:
                  xmlLanguage.Load(path +"big5.xml");
                  break;
              case LanguageCode.German:
                  xmlLanguage.Load(path + "German.xml");
                  break;
              case LanguageCode.Korean:
                  xmlLanguage.Load(path + "Korean.xml");
                  break;
              case LanguageCode.Spanish:
                  xmlLanguage.Load(path + "Spanish.xml");
                  break;
              case LanguageCode.Russian:
                  xmlLanguage.Load(path + "Russian.xml");
                  break;
          }
      }
    }
}
