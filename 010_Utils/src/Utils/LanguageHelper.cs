/*
 * Translates Windows Forms from per-language XML files kept in a Languages folder under the
 * application's base directory, creating a minimal file for the language when none exists. Load
 * must run before ReadResource, since lookups read the shared root node that Load sets; until then
 * ReadResource returns an empty table. LocaleForm reads one form's entries into a table keyed by
 * lowercased control name, sets the form caption, then walks the control tree recursively and
 * applies any entry whose key matches a control's lowercased name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Diagnostics;
using System.IO;

namespace Utils
{
    /// <summary>
    /// 语言辅助类
    /// </summary>
    public static partial class LanguageHelper
    {
        /// <summary>
        /// Document element of the loaded language file, shared by every lookup; null until Load
        /// runs.
        /// </summary>
        static XmlNode root;

        /// <summary>
        /// 选中语言的文化
        /// </summary>
        public static CultureInfo CurCulture
        {
            get
            {
                // With no culture selected, a new en-US culture is returned on each call.
                if (curCulture == null)
                    return new CultureInfo("en-US");
                else
                    return curCulture;
            }
        }

        /// <summary>
        /// 选中语言
        /// </summary>
        static string m_lang
        {
            // Gives an empty string when no culture is selected, so Load would then use the file
            // name "language_.xml".
            get { return curCulture == null ? string.Empty : curCulture.TextInfo.CultureName; }
            set
            {
                // Blank values are ignored and the previous culture is kept; an unknown culture
                // name makes GetCultureInfo throw.
                if (!string.IsNullOrWhiteSpace(value))
                    curCulture = CultureInfo.GetCultureInfo(value);
            }
        }
        /// <summary>
        /// 当前语言名称
        /// </summary>
        public static string Lang
        {
            get { return m_lang; }
            set { m_lang = value; }
        }

        #region 读取资源
        /// <summary>
        /// 读取配置文件
        /// </summary>
        public static void Load()
        {
            // Uses the current language; for example, Lang "zh-CN" resolves to language_zh-CN.xml.
            Load(Lang);
        }


        private static void Load(string lang)
        {
            #region 验证xml文件

            DirectoryInfo Di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\\\Languages");
            // The folder is created first so that the default file can be written into it below.
            if (!Di.Exists)
            {
                Di.Create();

            }

            //验证文件是否存在，不存在创建文件
            FileInfo Fi = new FileInfo(Di.FullName + "\\language_" + lang + ".xml");
            if (Fi.Exists)
            {
                doc.Load(Fi.FullName);
                root = doc.DocumentElement;
            }
            else
            {
                // Writes a skeleton holding the current version and an empty MainForm entry, then
                // loads the same text from memory so that root is set without reading the file
                // back.
                StreamWriter sw = new StreamWriter(Fi.FullName);
                sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><Resource LanType = '"
                + System.Globalization.CultureInfo.GetCultureInfo("en-US").NativeName + "'><VerXml><data value = \"" + CurrentVersion + "\"/></VerXml><Form><Name>MainForm</Name><Controls></Controls></Form></Resource>");

                sw.Flush();
                sw.Close();
                sw = null;

                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Resource LanType = '"
                + System.Globalization.CultureInfo.GetCultureInfo("en-US").NativeName + "'><VerXml><data value = \"" + CurrentVersion + "\"/></VerXml><Form><Name>MainForm</Name><Controls></Controls></Form></Resource>");
                root = doc.DocumentElement;
            }

            #endregion

        }

        public static Hashtable ReadResource(string frmName)
        {
            Hashtable lsLang = new Hashtable();
            if (root == null)
            {
                string lan = LanguageHelper.Lang;
            }
            if (root != null)
            {
                try
                {
                    // Selects the Control elements under the Form whose Name child equals frmName;
                    // a name that breaks the XPath expression lands in the outer catch and yields
                    // an empty table.
                    XmlNodeList nlUserNodes = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
                    if (nlUserNodes != null && nlUserNodes.Count > 0)
                    {
                        foreach (XmlNode node in nlUserNodes)
                        {
                            // Pumps pending window messages between entries so the UI keeps
                            // responding during long lists.
                            Application.DoEvents();
                            try
                            {
                                // Only elements with exactly two attributes, the first being
                                // "name" in any case, are used; for example, name="BtnOk"
                                // text="OK" adds "btnok" mapped to "OK". A repeated name makes Add
                                // throw ArgumentException, which this inner catch does not handle,
                                // so the loop ends with a partial table.
                                if (node.Attributes != null && node.Attributes.Count == 2 && node.Attributes[0].Name.ToLower() == "name")
                                {
                                    lsLang.Add(node.Attributes[0].Value.ToLower(), node.Attributes[1].Value);
                                }
                            }
                            catch(FormatException e) 
                            {
                                Console.WriteLine(e.ToString());
                                
                            }
                        }
                    }
                }
                catch
                {
                    //在语言没有的时候，不应该报错
                }
            }
            return lsLang;
        }
        #endregion
        /// <summary>
        /// 调用语言包翻译窗体
        /// </summary>
        /// <param name="form"></param>
        /// <param name="frmName"></param>
        /// <param name="onlyText">只更改Text属性，增加是为了有的地方需要使用文件路径</param>
        public static void LocaleForm(dynamic form, string frmName, bool onlyText = false)
        {
            Hashtable lsLang = null;

            if (form != null && !string.IsNullOrEmpty(frmName))
            {
                lsLang = LanguageHelper.ReadResource(frmName);
                if (lsLang == null)
                {
                    lsLang = new Hashtable();
                }
                try
                {
                    if (form is Form)
                    {
                        Form frm = (Form)form;
                        // The form's own caption is looked up under its lowercased form name.
                        if (lsLang.Contains(frmName.ToLower()))
                        {
                            string frmText = (string)lsLang[frmName.ToLower()];
                            if (!string.IsNullOrEmpty(frmText))
                            {
                                frm.Text = frmText;
                            }
                        }
                    }
                    // Dynamic dispatch lets any object with a Controls collection be passed, not
                    // only a Form.
                    FillSubControls(form.Controls, lsLang);
                    //设置窗体控件属性
                    if (!onlyText)
                    {
                        FillProps(form, lsLang);
                    }
                }
                catch (Exception e)
                {
                    // Failures in the steps above are only traced, and OutInfos still runs.
                    System.Diagnostics.Trace.WriteLine(e.Message);
                }
                OutInfos(form, frmName);
            }
        }

        /// <summary>
        /// 填充子控件
        /// </summary>
        /// <param name="controls">控件集合</param>
        /// <param name="langtable">语言表</param>
        public static void FillSubControls(Control.ControlCollection controls, Hashtable langtable)
        {
            foreach (Control c in controls)
            {
                // The match is on the lowercased control name, the same form as the keys built by
                // ReadResource.
                if (langtable.Contains(c.Name.ToLower()))
                {
                    SetControlTextByName(c, langtable);
                }
                // Children are visited whether or not their parent matched, so nested controls are
                // translated too.
                if (c.Controls.Count > 0)
                {
                    FillSubControls(c.Controls, langtable);
                }
            }
        }
    }
}
