/*
 * Reads two INI-style files through INISetting: a language settings file that lists language
 * codes, each mapped to a resource file path and a selected language, and per-language resource
 * files that hold Common and Error string sections plus an optional font. Each class resolves its
 * path in the constructor, then needs Load before its section data is used, and Sava to write
 * changes back. LangSetting fills in a zh-cn default when its sections are missing, and
 * LangResource builds its Font from a WindowsApp section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ElvaRio.Common;

namespace ElvaRio.Language
{
    #region LangResource
    /// <summary>
    /// 璇█璧勬簮
    /// </summary>
    public class LangResource
    {
        private string m_filename = string.Empty;
        private string m_commonFlag = "Common";
        private string m_errorFlag = "Error";
        /// <summary>
        /// Stays the font unless Load finds a WindowsApp section with a Name key.
        /// </summary>
        private Font m_font = new Font("Microsoft Sans Serif", 10);
        private INISetting m_ini = null;
        /// <summary>
        /// 璇█璧勬簮
        /// </summary>
        /// <param name="fileName"></param>
        public LangResource(string fileName)
        {
            TryLoad(fileName);
        }
        /// <summary>
        /// 灏濊瘯璇诲彇
        /// </summary>
        /// <param name="fileName"></param>
        private void TryLoad(string fileName)
        {
            m_filename = fileName;
            // A missing file throws here, so any constructed LangResource has a non-null m_ini.
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Exists)
            {
                m_ini = new INISetting(fileName);
                // Replaces the given, possibly relative, path with the absolute one.
                m_filename = fileInfo.FullName;
            }
            else
            {
                throw new Exception(string.Format("璇█璧勬簮鏂囦欢涓嶅瓨鍦細{0}", fileName));
            }
        }
        /// <summary>
        /// 璇█璧勬簮鏂囦欢
        /// </summary>
        public string FileName
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
        /// <summary>
        /// 閫氱敤淇℃伅
        /// </summary>
        public DictionaryFx<string, string> Common
        {
            // Reads the section from m_ini as it stands, so call Load first for file contents to
            // be present.
            get { return m_ini.Settings[m_commonFlag]; }
        }
        /// <summary>
        /// 閿欒淇℃伅
        /// </summary>
        public DictionaryFx<string, string> Error
        {
            get { return m_ini.Settings[m_errorFlag]; }
        }
        /// <summary>
        /// 瀛椾綋
        /// </summary>
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }
        /// <summary>
        /// 鍔犺浇璇█璧勬簮
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            m_ini.Load();
            // The font is replaced only when both the WindowsApp section and its Name key exist;
            // otherwise m_font keeps its previous value.
            bool hasAppFont = m_ini.Settings.ContainsKey("WindowsApp");
            if (hasAppFont)
            {
                bool hasName;
                hasName = m_ini.Settings["WindowsApp"].ContainsKey("Name");
                if (hasName)
                {
                    float fontSize = 0;
                    // A missing or unparsable Size leaves fontSize at 0, and any value below 1
                    // falls back to 10, so "0.5" also gives 10.
                    float.TryParse(m_ini["WindowsApp", "Size"], out fontSize);
                    if (fontSize < 1) fontSize = 10;
                    string fontStyle = m_ini["WindowsApp", "Style"];
                    FontStyle fs = FontStyle.Regular;
                    // Enum.IsDefined needs an exact single member name: "Bold" passes and becomes
                    // Bold, while "bold" or "Bold, Italic" fail and keep Regular.
                    bool isExternStyle = Enum.IsDefined(typeof(FontStyle), fontStyle);
                    if (isExternStyle)
                    {
                        fs = (FontStyle)Enum.Parse(typeof(FontStyle), fontStyle, true);
                    }
                    m_font = new Font(m_ini["WindowsApp", "Name"], fontSize, fs);

                }
            }
            // Load writes the file back after reading it, so the file is saved even when no font
            // was changed.
            m_ini.Save();
            return true;
        }
        /// <summary>
        /// 淇濆瓨淇℃伅
        /// </summary>
        public void Sava()
        {
            m_ini.Save();
        }                                           

    }
    #endregion //LangResource
    #region LangSetting
    /// <summary>
    /// 璇█璁剧疆
    /// </summary>
    public class LangSetting
    {
        private string m_filename = string.Empty;
        private string m_languagesFlag = "Languages";
        private string m_otherSetFlag = "OtherSetting";
        private string[] m_languages = null;
        private INISetting m_ini = null;
        /// <summary>
        /// 璇█璁剧疆
        /// </summary>
        public LangSetting()
        {
            // Defaults to a file named Lang.Setting in the process's current working directory,
            // not the executable's folder.
            TryLoad(string.Format(@"{0}\Lang.Setting", Directory.GetCurrentDirectory()));
        }
        /// <summary>
        /// 璇█璁剧疆
        /// </summary>
        /// <param name="fileName"></param>
        public LangSetting(string fileName)
        {
            TryLoad(fileName);
        }
        /// <summary>
        /// 灏濊瘯璇诲彇璇█璁剧疆
        /// </summary>
        /// <param name="fileName"></param>
        private void TryLoad(string fileName)
        {
            m_filename = fileName;
            FileInfo fileInfo = new FileInfo(fileName);
            // The parent folder is created so that a later Sava has somewhere to write, even when
            // the file does not yet exist.
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            if (fileInfo.Exists)
            {
                m_ini = new INISetting(fileName);
                // The absolute path replaces the given one only when the file exists; otherwise
                // FileName keeps the path as passed.
                m_filename = fileInfo.FullName;
            }
            m_ini = new INISetting(fileName);


        }
        /// <summary>
        /// 璇█璁剧疆鏂囦欢
        /// </summary>
        public string FileName
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
        /// <summary>
        /// 璇█缂栫爜
        /// </summary>
        public string[] Languages
        {
            // Null until Load has run.
            get { return m_languages; }
        }
        /// <summary>
        /// 閫夋嫨璇█
        /// </summary>
        public string SelectLanguage
        {
            // Holds "zh-cn" after Load if the file had no value.
            get { return m_ini[m_otherSetFlag, "SelectLanguage"]; }
            set { m_ini[m_otherSetFlag, "SelectLanguage"] = value; }
        }
        /// <summary>
        /// 鑾峰彇璇█鏂囦欢
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetLanguageFileName(string language)
        {
            // Returns the path stored under the language code in the Languages section, such as
            // "language/ZH_CN.ini" for "zh-cn".
            string fileName = m_ini[m_languagesFlag, language];
            return fileName;
        }
        /// <summary>
        /// 鍔犺浇璇█璁剧疆
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            m_ini.Load();
            bool hasLan = m_ini.Settings.ContainsKey(m_languagesFlag);
            if (hasLan)
            {
                // The array is sized to the section's entry count and filled with keys in
                // enumeration order, so a section with zh-cn and en-us yields {"zh-cn","en-us"},
                // and an empty section yields an empty array.
                m_languages = new string[m_ini.Settings[m_languagesFlag].Count];
                int i = 0;
                foreach (KeyValuePair<string, string> kv in m_ini.Settings[m_languagesFlag])
                {
                    m_languages[i] = kv.Key;
                    i++;
                }
            }
            else
            {
                // With no Languages section, a single zh-cn entry is added in memory and becomes
                // the only language.
                m_ini.AddSection(m_languagesFlag);
                m_ini[m_languagesFlag, "zh-cn"] = "language/ZH_CN.ini";
                m_languages = new string[] { "zh-cn" };
            }
            bool hasOtherSet = m_ini.Settings.ContainsKey(m_otherSetFlag);
            if (hasOtherSet)
            {
                bool hasSelectLanguage = m_ini.Settings[m_otherSetFlag].ContainsKey("SelectLanguage");
                // An existing SelectLanguage value is left alone, even if it names a code missing
                // from Languages.
                if (!hasSelectLanguage)
                {
                    m_ini[m_otherSetFlag, "SelectLanguage"] = "zh-cn";
                }
            }
            else
            {
                m_ini.AddSection(m_otherSetFlag);
                m_ini[m_otherSetFlag, "SelectLanguage"] = "zh-cn";
            }
            // Unlike LangResource.Load, this Load does not save, so the defaults it adds are
            // written only when Sava is called.
            return true;
        }
        /// <summary>
        /// 淇濆瓨璇█璁剧疆
        /// </summary>
        public void Sava()
        {
            m_ini.Save();
        }
    }
    #endregion //LangSetting
}
