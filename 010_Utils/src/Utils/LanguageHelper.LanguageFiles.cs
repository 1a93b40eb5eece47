/*
 * Keeps an in-memory XML language document and edits it: it finds or creates named sections under
 * a root, adds or updates Add elements keyed by name, and writes the document to a per-language
 * file when saving is enabled. On top of this it stores combo-box item texts grouped by combo box
 * and type, and table and field display titles, recording any missing title under its own name, so
 * lookups can grow the document. It also gathers text: control names and captions, tab page texts,
 * forms and user controls built with placeholder arguments, and a recursive scan of .cs files for
 * message-code calls. Other helpers size combo-box drop-downs and load embedded fonts into cached
 * private font collections, falling back to Arial. Every node created here comes from the shared
 * doc field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using DevExpress.XtraBars;
using System.Drawing;
using DevExpress.XtraNavBar;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using DevExpress.XtraTab;

namespace Utils
{
    public static partial class LanguageHelper
    {
        #region 变量
        #region 文件操作
        /// <summary>
        /// Gate for Save: while false, Save writes nothing, so edits made by the lookup methods
        /// below stay only in memory.
        /// </summary>
        public static bool SaveXML = false;
        /// <summary>
        /// 当前版本（语言包对应的系统版本号）
        /// </summary>
        public static string CurrentVersion = "1.0.0.0";
        #endregion 
        private static CultureInfo curCulture = null;
        #region xml doc
        /// <summary>
        /// Shared document that creates every element and attribute added here; XmlNode.AppendChild
        /// rejects nodes from another document, so the parent nodes passed in, and root, must
        /// belong to this one.
        /// </summary>
        private static XmlDocument doc = new XmlDocument();
        #endregion
        #endregion


        #region 获取控件上的文本
        /// <summary>
        /// 获取控件上的文本
        /// </summary>
        /// <param name="control"></param>
        /// <param name="node"></param>
        public static void OutControlNameCaption(dynamic control, XmlNode node)
        {
            // Name and Caption are bound at run time through dynamic, so a non-null object lacking
            // either member throws a binder exception here rather than failing at compile time;
            // null is ignored.
            if (control != null)
            {
                SetControlNodeValue(control.Name, control.Caption, node);
            }
        }
        private static void OutTreeView(dynamic control, XmlNode node)
        {
        }
        private static void OutXtraTabControlLocalizedString(dynamic control, XmlNode node)
        {
            if (control != null)
            {
                // Converting the dynamic value to XtraTabControl throws at run time if the object
                // is not one; each page then contributes its Name as key and its Text as value, in
                // page order.
                XtraTabControl TabControl = control;
                for (int i = 0; i < TabControl.TabPages.Count; i++)
                {
                    XtraTabPage TabPage = TabControl.TabPages[i];
                    SetControlNodeValue(TabPage.Name, TabPage.Text, node);
                }
            }
        }
        #endregion


        #region 更新文件
        public static void GenerateLanguageFile(Type[] classes, String SolutionPath, out Dictionary<string, ConstructorInfo> dicFailedType)
        {
            // Set first so the out parameter is assigned even if Reload throws; the exception is
            // then swallowed below and the caller receives null rather than an empty dictionary.
            dicFailedType = null;
            try
            {
                ShowMsgInfos.Reload();
                MessageManagement.Reload();
                // Both Reload calls complete before any form or control constructor runs. Any
                // exception from them or from here is caught and discarded, so after a failure
                // dicFailedType may be null or partly filled.
                GenerateControlLang(classes, out dicFailedType);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Instantiates every Form and UserControl subclass in classes once per public constructor,
        /// filling each parameter with the placeholder from GetTypeDefaultValue; the object is
        /// dropped at once, so only what the constructor itself does has any effect. A constructor
        /// with a parameter type missing from that table is skipped and recorded under
        /// "FullName:index", e.g. "App.MainForm:1" for the second constructor; exceptions thrown by
        /// constructors are ignored.
        /// </summary>
        private static void GenerateControlLang(Type[] classes, out Dictionary<string, ConstructorInfo> dicFailedType)
        {
            bool canCall;
            ConstructorInfo[] cInfos;
            ParameterInfo[] pInfos;
            object[] oInfos = null;
            object tmpObject;
            Dictionary<Type, object> dicTypes = GetTypeDefaultValue();
            dicFailedType = new Dictionary<string, ConstructorInfo>();
            // Checked after the dictionary is created, so a null array still yields an empty,
            // non-null dicFailedType.
            if (classes == null) return;
            foreach (Type t in classes)
            {
                // IsSubclassOf excludes Form and UserControl themselves and matches any deeper
                // descendant, such as a form derived from another form.
                if (t.IsSubclassOf(typeof(Form)) || t.IsSubclassOf(typeof(UserControl)))
                {
                    // GetConstructors without binding flags returns only public instance
                    // constructors, so private or protected ones are never called.
                    cInfos = t.GetConstructors();
                    for (int i = 0; i < cInfos.Length; i++)
                    {
                        canCall = true;
                        oInfos = null;
                        pInfos = cInfos[i].GetParameters();
                        if (pInfos != null && pInfos.Length > 0)
                        {
                            oInfos = new object[pInfos.Length];
                            foreach (ParameterInfo pInfo in pInfos)
                            {
                                // Exact type match only: a parameter of a derived, nullable or
                                // by-ref type is not found, and the first unknown parameter stops
                                // filling this constructor.
                                if (!dicTypes.ContainsKey(pInfo.ParameterType))
                                {
                                    canCall = false;
                                    dicFailedType.Add(t.FullName + ":" + i, cInfos[i]);
                                    break;
                                }
                                // Indexed by Position so the arguments line up with the
                                // constructor signature.
                                oInfos[pInfo.Position] = dicTypes[pInfo.ParameterType];
                            }
                            if (canCall)
                            {
                                try
                                {
                                    tmpObject = Activator.CreateInstance(t, oInfos);
                                    tmpObject = null;
                                }
                                catch (Exception e)
                                {
                                }
                            }

                        }
                        else
                        {
                            try
                            {
                                // Parameterless case: pInfos is empty, so the default constructor
                                // is invoked directly.
                                tmpObject = Activator.CreateInstance(t);
                                tmpObject = null;
                            }
                            catch (Exception e)
                            {
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Walks dirInfo and its subdirectories depth first and reads each file whose name ends in
        /// .cs. For each ShowMsgInfos.GetInfo call whose first argument is a string literal, it
        /// passes that code and the next quoted text to ShowMsgInfos.GetInfo. A file that fails to
        /// open or parse is closed and skipped, and the walk goes on with the next file.
        /// </summary>
        private static void GenerateMsgLang(DirectoryInfo dirInfo)
        {
            if (dirInfo != null)
            {
                DirectoryInfo[] dirs;
                FileInfo[] files = dirInfo.GetFiles();
                if (files != null && files.Length > 0)
                {
                    FileStream fs = null;
                    StreamReader sr = null;
                    for (int i = 0; i < files.Length; i++)
                    {
                        if (!files[i].Name.EndsWith(".cs"))
                            continue;
                        try
                        {
                            fs = File.Open(files[i].FullName, FileMode.Open);
                            sr = new StreamReader(fs);
                            // All spaces and CRLF pairs are removed before matching, so the
                            // pattern matches regardless of spacing; spaces inside the harvested
                            // message text are removed too, and lone LF line breaks stay.
                            string context = sr.ReadToEnd().Replace(" ", "").Replace("\r\n", "");
                            int pos = -1;
                            string str1 = "ShowMsgInfos.GetInfo(\"";
                            string str2 = "\"";
                            string str3 = "\"";
                            string code, msg;
                            pos = context.IndexOf(str1);
                            while (pos > 0)
                            {
                                code = msg = string.Empty;
                                // The search starts one character past the code's first character,
                                // so an empty literal's closing quote is skipped and the next
                                // quote is used instead.
                                int ePos = context.IndexOf(str2, pos + str1.Length + 1);
                                if (ePos > 0)
                                {
                                    // Example: for ShowMsgInfos.GetInfo("E01","Saved") the opening
                                    // pattern is 22 characters, so code runs from pos + 22 up to
                                    // the quote before the comma, giving E01.
                                    code = context.Substring(pos + str1.Length, ePos - pos - str1.Length);

                                    // Adding 3 steps over the closing quote, the comma and the
                                    // opening quote of the second argument, landing on the S of
                                    // Saved; msg then runs to the next quote. If the second
                                    // argument is not a literal, msg picks up whatever lies
                                    // between the following quotes.
                                    pos = ePos + 3;
                                    ePos = context.IndexOf(str3, pos);
                                    if (pos > 0 && ePos > 0)
                                    {
                                        msg = context.Substring(pos, ePos - pos);
                                    }
                                    if (!string.IsNullOrEmpty(code))
                                    {
                                        // Only a non-empty code is passed on; msg stays empty when
                                        // no closing quote follows.
                                        ShowMsgInfos.GetInfo(code, msg);
                                    }
                                }
                                // Continues from the last quote found, so a message literal is not
                                // rescanned as a new match.
                                pos = context.IndexOf(str1, ePos);
                            }
                            sr.Close();
                            fs.Close();
                            sr = null; fs = null;
                        }
                        catch (Exception ex)
                        {
                            if (sr != null)
                            {
                                sr.Close();
                                sr = null;
                            }
                            if (fs != null)
                            {
                                fs.Close();
                                fs = null;
                            }
                        }
                    }
                }

                // Subdirectories are handled after this directory's files, giving a files-first,
                // depth-first order.
                dirs = dirInfo.GetDirectories();
                if (dirs != null && dirs.Length > 0)
                {
                    foreach (DirectoryInfo dir in dirs)
                    {
                        GenerateMsgLang(dir);
                    }
                }
            }
        }
        /// <summary>
        /// 获取类型对应的默认初始值
        /// </summary>
        /// <returns></returns>
        public static Dictionary<Type, object> GetTypeDefaultValue()
        {
            Dictionary<Type, object> dic = new Dictionary<Type, object>();
            dic.Add(typeof(bool), false);
            dic.Add(typeof(byte), 0);
            dic.Add(typeof(sbyte), 0);
            dic.Add(typeof(char), '\0');
            dic.Add(typeof(decimal), 0);
            dic.Add(typeof(double), 0.0);
            dic.Add(typeof(float), 0.0f);
            dic.Add(typeof(short), 0);
            dic.Add(typeof(ushort), 0);
            dic.Add(typeof(int), 0);
            dic.Add(typeof(uint), 0);
            dic.Add(typeof(long), 0);
            dic.Add(typeof(ulong), 0);
            dic.Add(typeof(string), "");
            // List<int> parameters receive a list holding one element, 1, rather than an empty
            // list.
            List<int> t = new List<int>();
            t.Add(1);
            dic.Add(typeof(List<int>), t);
            return dic;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public static void Save()
        {
            // Writes to a Languages folder beside the executable, named from the current language
            // code, e.g. language_en.xml when m_lang is en; XmlDocument.Save throws if that folder
            // does not exist.
            if (SaveXML)
                doc.Save(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Languages" + "\\" + "language_" + m_lang + ".xml");
        }
        /// <summary>
        /// 获取根节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode GetRootNode(string nodeName)
        {
            // When root is null, the Lang property is read and its value discarded. root is then
            // checked again rather than assumed to be null, and null is returned if it still is.
            if (root == null)
            {
                string lang = LanguageHelper.Lang;
            }
            if (root != null)
            {
                XmlNode node = root.SelectSingleNode(nodeName);
                if (node == null)
                {
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, nodeName, "");
                    root.AppendChild(node);
                }
                return node;
            }
            return null;
        }
        /// <summary>
        /// 添加控件节点上Value属性和value
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="nodeValue"></param>
        /// <param name="node"></param>
        public static void SetAddNodeValue(string nodeName, string nodeValue, XmlNode node, bool CaseSensitive = false)
        {
            if (node != null)
            {
                XmlNodeList list = node.ChildNodes;
                bool add = false;
                // With no children there is nothing to match, so the search is skipped and a new
                // entry is appended.
                if ((list != null) && (list.Count > 0))
                {
                    XmlNode n = null;
                    if (CaseSensitive)
                    {
                        n = node.SelectSingleNode("Add[@name='" + nodeName + "']");
                    }
                    else
                    {
                        n = node.SelectSingleNode("Add[translate(@name, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ') = '" + nodeName.ToUpper() + "']");
                    }
                    if (n != null)
                    {
                        add = true;
                        // With duplicates only the first match in document order is updated, since
                        // SelectSingleNode returns a single node.
                        n.Attributes["value"].Value = nodeValue;
                    }
                }
                if (!add)
                {
                    XmlNode tmp = doc.CreateNode(XmlNodeType.Element, "Add", "");
                    XmlAttribute attr = doc.CreateAttribute("name");
                    attr.Value = nodeName;
                    tmp.Attributes.Append(attr);
                    attr = doc.CreateAttribute("value");
                    attr.Value = nodeValue;
                    tmp.Attributes.Append(attr);
                    node.AppendChild(tmp);
                }
            }
        }
        /// <summary>
        /// 根据属性值查找
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string GetAddNodeValueByName(string nodeName, XmlNode node, bool CaseSensitive = false)
        {
            string value = string.Empty;
            if (node != null)
            {
                XmlNodeList list = node.ChildNodes;
                if ((list != null) && (list.Count > 0))
                {
                    XmlNode n = null;
                    if (CaseSensitive)
                    {
                        n = node.SelectSingleNode("Add[@name='" + nodeName + "']");
                    }
                    else
                    {
                        n = node.SelectSingleNode("Add[translate(@name, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ') = '" + nodeName.ToUpper() + "']");
                    }
                    if (n != null)
                    {
                        value = n.Attributes["value"].Value;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodeName"></param>
        /// <param name="attributeName"></param>
        /// <returns></returns>
        public static XmlNode CreateNode(XmlNode node, string nodeName, string attributeName, string attributeValue)
        {
            if (node == null || string.IsNullOrWhiteSpace(nodeName) || string.IsNullOrWhiteSpace(attributeName) || string.IsNullOrWhiteSpace(attributeValue))
                return null;
            XmlNode res = doc.CreateNode(XmlNodeType.Element, nodeName, "");
            XmlAttribute attr = doc.CreateAttribute(attributeName);
            attr.Value = attributeValue;
            res.Attributes.Append(attr);
            node.AppendChild(res);
            return res;
        }
        #endregion

        #region 控件操作
        /// <summary>
        /// 设置窗体背景图为纯色背景色
        /// 此方法将会新建一个Bitmap对象作为窗体背景图
        /// </summary>
        /// <param name="frm">Form窗口对象</param>
        /// <param name="bgColor">背景色</param>
        private static void SetFormBackImg(Form frm, Color bgColor)
        {
            Bitmap bmp;

            // Bitmap requires positive dimensions, so a form with zero client width or height
            // makes the Bitmap constructor below throw.
            SolidBrush br = new SolidBrush(bgColor);
            // 创建一个与窗体客户区等大小的图像
            bmp = new Bitmap(frm.ClientSize.Width, frm.ClientSize.Height);
            // 将该图像作为一个Graphics对象
            Graphics g = System.Drawing.Graphics.FromImage(bmp);
            // The bitmap remains in use as the form's BackgroundImage and is not disposed here;
            // only the Graphics object is released.
            g.FillRectangle(br, new Rectangle(new Point(0, 0), frm.ClientSize));
            //设置窗体m的背景图为bmp
            frm.BackgroundImage = bmp;

            //释放对象g所有资源
            g.Dispose();
            g = null;
        }

        /// <summary>
        /// 宽度自适应
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="form"></param>
        public static void ComboBoxAutoSize(ComboBox cmb, UserControl form)
        {
            int width = 0;
            int offset = 0;

            if (cmb.Items.Count > cmb.MaxDropDownItems)
            {
                offset = 16;
            }

            System.Drawing.Graphics objGraphics = form.CreateGraphics();

            for (int i = 0; i < cmb.Items.Count; i++)
            {
                System.Drawing.SizeF sizef = objGraphics.MeasureString(cmb.Items[i].ToString(), cmb.Font);
                // The (int) cast truncates fractional widths, so a measured 119.7 counts as 119.
                if (width < (int)sizef.Width)
                {
                    width = (int)sizef.Width + offset;
                }
            }

            // Reset to the control width first, so a drop-down widened earlier shrinks back when
            // the items get narrower.
            cmb.DropDownWidth = cmb.Width;

            if (cmb.DropDownWidth < width)
            {
                cmb.DropDownWidth = width;
            }
        }

        /// <summary>
        /// 宽度自适应
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="form"></param>
        public static void ComboBoxAutoSize(ComboBox cmb, Form form)
        {
            int width = 0;
            int offset = 0;

            if (cmb.Items.Count > cmb.MaxDropDownItems)
            {
                offset = 16;
            }

            Graphics objGraphics = form.CreateGraphics();

            for (int i = 0; i < cmb.Items.Count; i++)
            {
                SizeF sizef = objGraphics.MeasureString(cmb.Items[i].ToString(), cmb.Font);
                if (width < (int)sizef.Width)
                {
                    width = (int)sizef.Width + offset;
                }
            }

            cmb.DropDownWidth = cmb.Width;

            if (cmb.DropDownWidth < width)
            {
                cmb.DropDownWidth = width;
            }
        }

        #endregion

        #region 改变combobox列表中的文本
        /// <summary>
        /// 获取改变combobox列表中的文本的信息节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static XmlNode GetComboxNode(XmlNode node, string nodeName)
        {
            XmlNodeList comNode = node.ChildNodes;
            if (comNode != null && comNode.Count > 0)
            {
                for (int i = 0; i < comNode.Count; i++)
                {
                    if (comNode[i].Name.ToLower() == "combobox")
                    {
                        if (comNode[i].Attributes != null && comNode[i].Attributes.Count > 0 && comNode[i].Attributes[0].Value.ToLower() == nodeName.ToLower())
                        {
                            return comNode[i];
                        }
                    }
                }
            }
            XmlNode newNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "ComboBox", "");
            node.AppendChild(newNode);
            XmlAttribute attr = doc.CreateAttribute("name");
            attr.Value = nodeName;
            newNode.Attributes.Append(attr);
            return newNode;
        }
        /// <summary>
        /// 改变combobox列表中的文本类型
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static XmlNode GetComboxTypeNode(XmlNode node, string nodeName)
        {
            XmlNodeList comNode = node.ChildNodes;
            if (comNode != null && comNode.Count > 0)
            {
                for (int i = 0; i < comNode.Count; i++)
                {
                    if (comNode[i].Name.ToLower() == "type")
                    {
                        if (comNode[i].Attributes != null && comNode[i].Attributes.Count > 0 && comNode[i].Attributes[0].Value.ToLower() == nodeName.ToLower())
                        {
                            return comNode[i];
                        }
                    }
                }
            }
            XmlNode newNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Type", "");
            node.AppendChild(newNode);
            XmlAttribute attr = doc.CreateAttribute("name");
            attr.Value = nodeName;
            newNode.Attributes.Append(attr);
            return newNode;
        }
        /// <summary>
        /// 获取节点值
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> GetComboxInfo(string nodeName)
        {
            Dictionary<string, Dictionary<string, string>> mList = new Dictionary<string, Dictionary<string, string>>();
            XmlNode rNode = GetRootNode("ComboBoxs");
            if (rNode != null)
            {
                XmlNode cNode = GetComboxNode(rNode, nodeName);
                if (cNode != null)
                {
                    XmlNodeList cList = cNode.ChildNodes;
                    if (cList != null && cList.Count > 0)
                    {
                        for (int i = 0; i < cList.Count; i++)
                        {
                            if (cList[i].Name.ToLower() == "type")
                            {
                                if (cList[i].Attributes != null && cList[i].Attributes.Count > 0)
                                {
                                    // The first Type with a given name wins; later ones whose
                                    // names differ only in case are skipped entirely.
                                    if (!mList.ContainsKey(cList[i].Attributes[0].Value.ToLower()))
                                    {
                                        Dictionary<string, string> tDic = new Dictionary<string, string>();
                                        mList.Add(cList[i].Attributes[0].Value.ToLower(), tDic);
                                        XmlNodeList tList = cList[i].ChildNodes;
                                        if (tList != null && tList.Count > 0)
                                        {
                                            for (int j = 0; j < tList.Count; j++)
                                            {
                                                // Items need at least two attributes and are read by
                                                // position, so name must come before value, the
                                                // order SetAddNodeValue writes; items repeating a
                                                // key are ignored.
                                                if (tList[j].Attributes != null && tList[j].Attributes.Count >= 2)
                                                {
                                                    if (!tDic.ContainsKey(tList[j].Attributes[0].Value.ToLower()))
                                                    {
                                                        tDic.Add(tList[j].Attributes[0].Value.ToLower(), tList[j].Attributes[1].Value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return mList;
        }
        /// <summary>
        /// 设置节点值
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="mlist"></param>
        public static void SetComboxInfo(string nodeName, Dictionary<string, Dictionary<string, string>> mlist)
        {
            XmlNode rNode = GetRootNode("ComboBoxs");
            if (rNode != null && mlist != null)
            {
                XmlNode cNode = GetComboxNode(rNode, nodeName);
                if (cNode != null)
                {
                    foreach (KeyValuePair<string, Dictionary<string, string>> kv in mlist)
                    {
                        XmlNode dNode = GetComboxTypeNode(cNode, kv.Key);
                        if (dNode != null)
                        {
                            foreach (KeyValuePair<string, string> vdic in kv.Value)
                            {
                                SetAddNodeValue(vdic.Key, vdic.Value, dNode);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 对数据库的各表的字段做的转换。
        /// <summary>
        /// 获取指定表的指定字段中文名
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public static string GetFieldTitle(string TableName, string FieldName)
        {
            XmlNode rNode = GetRootNode("FieldTitle");
            string name = GetAddNodeValueByName(TableName, rNode, false);
            // Table entries are Add elements inside FieldTitle whose own Add children are the
            // field entries.
            XmlNode tNode = rNode.SelectSingleNode("Add[translate(@name, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ') = '" + TableName.ToUpper() + "']");
            string res = GetAddNodeValueByName(FieldName, tNode, false);
            if (!string.IsNullOrEmpty(res))
            {
                return res;
            }
            else
            {
                SetAddNodeValue(FieldName, FieldName, tNode, false);
                return FieldName;
            }
        }
        /// <summary>
        /// 获取指定表的中文名
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public static string GetTableTitle(string TableName)
        {
            XmlNode rNode = GetRootNode("FieldTitle");
            string res = GetAddNodeValueByName(TableName, rNode, false);
            if (!string.IsNullOrEmpty(res))
            {
                return res;
            }
            else
            {
                SetAddNodeValue(TableName, TableName, rNode, false);
                return TableName;
            }
        }
        /// <summary>
        /// 获取语言包中存储的所有表与字段对应的中文名
        /// </summary>
        /// <returns>当返回值DataTable为空时，表示未设定有TableTitle</returns>
        public static DataTable GetAllFields()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TableName", typeof(string));
            dt.Columns.Add("TableTitle", typeof(string));
            dt.Columns.Add("FieldName", typeof(string));
            dt.Columns.Add("FieldTitle", typeof(string));
            XmlNode rNode = GetRootNode("FieldTitle");
            if (rNode != null && rNode.ChildNodes.Count > 0)
            {
                string TableName;
                string TableTitle;//表中文名
                string FieldName;//字段名
                string FieldTitle;//中文名
                DataRow Row;
                foreach (XmlNode node in rNode.ChildNodes)
                {
                    if (node != null && node.ChildNodes.Count > 0)
                    {
                        if (node.Attributes["name"] == null || node.Attributes["name"].Value == null || "" == node.Attributes["name"].Value.Trim())
                        {
                            
                            continue;
                        }
                        TableName = node.Attributes["name"].Value;
                        TableTitle = node.Attributes["value"].Value;
                        foreach (XmlNode fNode in node.ChildNodes)
                        {
                            if (fNode.Attributes == null || fNode.Attributes["name"] == null || fNode.Attributes["name"].Value == null || "" == fNode.Attributes["name"].Value.Trim())
                            {
                                 
                                continue;
                            }
                            FieldName = fNode.Attributes["name"].Value;
                            FieldTitle = fNode.Attributes["value"].Value;
                            Row = dt.NewRow();
                            Row["TableName"] = TableName;
                            Row["TableTitle"] = TableTitle;
                            Row["FieldName"] = FieldName;
                            Row["FieldTitle"] = FieldTitle;
                            dt.Rows.Add(Row);
                        }
                    }
                }
                return dt;
            }
            else
            {

                return dt;

            }

        }
        #endregion

        #region 语言包字体
        /// <summary>
        /// Cache holding one private font collection per LocalFont, so each embedded font's bytes
        /// are copied into unmanaged memory only once per process; entries are never removed.
        /// </summary>
        private static readonly Dictionary<LocalFont, System.Drawing.Text.PrivateFontCollection> memoryFonts = new Dictionary<LocalFont, System.Drawing.Text.PrivateFontCollection>();

        /// <summary>
        /// Returns the cached collection for lf, creating it from data on the first request only;
        /// later calls ignore data. The lock makes lookup and insertion a single step, so two
        /// threads asking for the same font do not both allocate.
        /// </summary>
        private static System.Drawing.Text.PrivateFontCollection GetMemoryFontCollection(LocalFont lf, byte[] data)
        {
            lock (memoryFonts)
            {
                System.Drawing.Text.PrivateFontCollection pfc;
                if (!memoryFonts.TryGetValue(lf, out pfc))
                {
                    // The font memory stays allocated for as long as the cached collection refers to it.
                    var pFont = Marshal.AllocHGlobal(data.Length);
                    Marshal.Copy(data, 0, pFont, data.Length);
                    pfc = new System.Drawing.Text.PrivateFontCollection();
                    pfc.AddMemoryFont(pFont, data.Length);
                    memoryFonts.Add(lf, pfc);
                }
                return pfc;
            }
        }

        /// <summary>
        /// Loads the byte[] resource named after the enum member (lf.ToString()) and builds a Font
        /// from its first family. When the resource is absent or not a byte array, an Arial font
        /// with the same arguments is returned instead.
        /// </summary>
        public static Font GetFont(LanguageHelper.LocalFont lf, float emSize, System.Drawing.FontStyle style, GraphicsUnit unit, byte gdiCharSet, bool gdiVerticalFont)
        {
            var o = LorriNo.Properties.Resource.ResourceManager.GetObject(lf.ToString());
            if (o == null || o.GetType() != typeof(byte[]))
                return new Font("Arial", emSize, style, unit, gdiCharSet, gdiVerticalFont);

            var pfc = GetMemoryFontCollection(lf, o as byte[]);
            // Families[0] requires the resource data to contain at least one font family.
            return new Font(pfc.Families[0], emSize, style, unit, gdiCharSet, gdiVerticalFont);
        }

        /// <summary>
        /// Shorter overload with the same resource lookup and Arial fallback, giving regular style
        /// in points at emSize, which defaults to 12.
        /// </summary>
        public static Font GetFont(LanguageHelper.LocalFont lf, float emSize = 12.0f)
        {
            var o = LorriNo.Properties.Resource.ResourceManager.GetObject(lf.ToString());
            if (o == null || o.GetType() != typeof(byte[]))
                return new Font("Arial", emSize);

            var pfc = GetMemoryFontCollection(lf, o as byte[]);
            return new Font(pfc.Families[0], emSize);
        }

        /// <summary>
        /// Builds a font in the embedded face, copying size, style, unit and GDI settings from f. A
        /// null f gives Arial 12 without reading the resource; a missing resource gives Arial with
        /// f's settings.
        /// </summary>
        public static Font GetFontCopyFrom(LanguageHelper.LocalFont lf, Font f)
        {
            if (f == null)
                return new Font("Arial", 12.0f);
            var o = LorriNo.Properties.Resource.ResourceManager.GetObject(lf.ToString());
            if (o == null || o.GetType() != typeof(byte[]))
                return new Font("Arial", f.Size, f.Style, f.Unit, f.GdiCharSet, f.GdiVerticalFont);

            var pfc = GetMemoryFontCollection(lf, o as byte[]);
            return new Font(pfc.Families[0], f.Size, f.Style, f.Unit, f.GdiCharSet, f.GdiVerticalFont);
        }
        #endregion
    }
}
