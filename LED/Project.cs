/*
 * Holds project-wide state: the language code, a screen-number counter limited to 1000, the
 * language manager and the card manager. It also keeps the last project path in path.xml inside
 * the config directory. The constructor publishes the language XML to Tools and the card manager
 * to MainTools, so those must exist before other code reads them. Serialize writes the language
 * code and then the counter, and Deserialize reads them back in that same order ahead of the
 * screen data. Screen numbers come from GetNextItemNum and are returned to the counter through the
 * delete event wired by AddScreenDeleteEvent.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;


using LEDEntity;
using LEDTools;
using LEDTypes;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace LED
{
    // <summary>
    // 工程类，工程文件由屏幕对象集合构成
    // </summary>    
    public class Project : ISubitemCounting
    {
        // 最大屏幕数量
        private const int MAX_SCREEN_COUNT = 1000;
        // 上次存储的工程名
        private const string LAST_SAVE_FILE_NAME = "path.xml";
        public const string EXTRACT_NAME = ".proj";
        // 上次存储的工程路径
        private string lastSavePath;
        // 软件语言类型
        private LanguageCode langCode;
        // 编号计数器
        private SubItemCounting subItemCounting;
        // 语言管理
        private LanguageManage languageMgr;
        // 小机管理
        private CardManager cardManager;

        /// <summary>
        /// 获取语言编码
        /// </summary>
        public LanguageCode LangCode
        {
            get { return this.langCode; }
            set { this.langCode = value; }
        }

        /// <summary>
        /// 获取语言管理
        /// </summary>
        public LanguageManage LanguageMgr
        {
            get { return this.languageMgr; }
        }

        /// <summary>
        /// 获取小机管理
        /// </summary>
        public CardManager CardMgr
        {
            get { return this.cardManager; }
        }

        /// <summary>
        /// 获取上次存储路径
        /// </summary>
        public string LastSavePath
        {
            get { return this.lastSavePath; }
        }
        /// <summary>
        /// 加载默认工程
        /// </summary>
        public string LoadDefaultProject()
        {
            // Returns the default project path only when dft.pj exists. Otherwise it shows a
            // warning whose text comes from the NoDefaultProject entry under the language XML's
            // message label node, and returns null.
            if(!System.IO.File.Exists(GetDefaultProjectPath()))
            {
                MessageBox.Show(Tools.xmlLang.SelectSingleNode("descendant::" + XmlNodeText.MessageLabel)["NoDefaultProject"].InnerText
                        , Tools.GetSoftName() , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return GetDefaultProjectPath();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Project()
        {
            // 先清空lastSavePath
            lastSavePath = "";            
            // 编号计数器初始化
            subItemCounting = new SubItemCounting(Project.MAX_SCREEN_COUNT);
            // 语言管理
            languageMgr = new LanguageManage();
            // Must come before any lookup through Tools.xmlLang, such as the warning in
            // LoadDefaultProject.
            Tools.xmlLang = languageMgr.Xml;
            // 小机管理
            try
            {
                cardManager = new CardManager();
                MainTools.cardMgr =cardManager;
            }
            catch (Exception)
            {
                // Application.Exit returns to the caller, so construction still finishes, with
                // cardManager and MainTools.cardMgr left unassigned.
                Application.Exit();
            }
        }

        /// <summary>
        /// 清空save
        /// </summary>
        public void EmptyLastSavePath()
        {
            // Deleting path.xml as well makes LoadLastSaveInfo return false on the next start.
            lastSavePath = "";
            if (File.Exists(GetPathXmlPath()))
                File.Delete(GetPathXmlPath());
        }

        /// <summary>
        /// 打开一个工程
        /// </summary>        
        public void OpenProject(string path)
        {
            // Persists the path to path.xml, so the same project is known on the next start.
            SaveProjectPath(path);
            lastSavePath = path;
        }

        /// <summary>
        /// 获得下个屏幕编号
        /// </summary>
        /// <returns></returns>
        public int GetNextItemNum()
        {
            return subItemCounting.GetNextItemNum();
        }

        /// <summary>
        /// 恢复一个编号
        /// </summary>
        /// <param name="itemNum"></param>
        public void RecoverItemNum(int itemNum)
        {
            subItemCounting.RecoverItemNum(itemNum);
        }

        /// <summary>
        /// 标记屏幕编号已被使用
        /// </summary>
        /// <param name="itemNum"></param>
        public void MakeNumUsed(int itemNum)
        {
            subItemCounting.MakeNumUsed(itemNum);
        }

        /// <summary>
        /// 序列化 在序列化projects之前，要先序列化子项编号
        /// </summary>
        /// <param name="fs"></param>
        public void Serialize(FileStream fs, BinaryFormatter formatter)
        {
            // The order is part of the file format: langCode first, then the counter.
            formatter.Serialize(fs, this.langCode);
            formatter.Serialize(fs, this.subItemCounting);
        }

        /// <summary>
        /// 反序列化 在反序列化projects之前，要先反序列化子项编号
        /// </summary>
        /// <param name="fs"></param>
        public void Deserialize(FileStream fs, BinaryFormatter formatter)
        {
            this.langCode = (LanguageCode)(formatter.Deserialize(fs));
            // Replaces the counter built in the constructor, so numbers already used in the loaded
            // project stay reserved.
            subItemCounting = (SubItemCounting)(formatter.Deserialize(fs));
        }

        /// <summary>
        /// 加载上次关闭时保存的信息
        /// </summary>
        /// <returns></returns>
        public bool LoadLastSaveInfo()
        {
            // Returns true only when path.xml exists, after reading the single XML-serialized
            // string in it. When it returns false, lastSavePath keeps its current value.
            if (File.Exists(GetPathXmlPath()))
            {
                using (FileStream fs = new FileStream(GetPathXmlPath(), FileMode.Open))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(string));
                    this.lastSavePath = (string)xs.Deserialize(fs);
                    fs.Close();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 关闭后保存工程路径
        /// </summary>
        public void SaveProjectPath(string path)
        {
            // FileMode.Create overwrites any earlier path.xml, so it only ever holds the most
            // recent path.
            using (FileStream fs = new FileStream(GetPathXmlPath(), FileMode.Create))
            {
                XmlSerializer xs = new XmlSerializer(typeof(string));
                string tmp = path;
                this.lastSavePath = path;
                xs.Serialize(fs, tmp);
            }
        }

        /// <summary>
        /// 为屏幕对象添加删除事件的处理方法
        /// </summary>
        public void AddScreenDeleteEvent(LedScreen screenObj)
        {
            // When the screen raises deleteEvent, its number goes back to the counter for reuse by
            // GetNextItemNum.
            screenObj.deleteEvent += new RecoverItemNumDelegate(RecoverItemNum);
        }

        /// <summary>
        /// 获取Path.xml的文件路径
        /// </summary>
        private string GetPathXmlPath()
        {
            // Built by joining the config directory and the file name with a backslash.
            return Tools.GetConfigFileDir() + "\\" + LAST_SAVE_FILE_NAME;
        }

        ///<summary>
        ///获取默认工程路径
        /// </summary>
        public static string GetDefaultProjectPath()
        {
            // The default project always sits in the config directory under the fixed name dft.pj.
            return Tools.GetConfigFileDir() + "\\dft.pj";
        }
    }
}
