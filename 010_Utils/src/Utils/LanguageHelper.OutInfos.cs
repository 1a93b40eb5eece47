/*
 * Writes the visible text of a form or container into an XML node. The form title goes first, then
 * context-menu items, then child controls, then the value of every instance field. Each is passed
 * to OutControls under the same node, and Save then persists the document. A null node is looked
 * up by form name, and an empty name or a missing node makes the call do nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace Utils
{
    public static partial class LanguageHelper
    {
        /// <summary>
        /// 提取当前Form中界面组件的文本信息 
        /// </summary>
        /// <param name="cont">Form</param>
        /// <param name="formName">窗口名</param>
        /// <param name="node">父节点XmlNode</param>
        public static void OutInfos(dynamic cont, string formName, XmlNode node = null)
        {
            if (!string.IsNullOrEmpty(formName))
            {
                if (node == null)
                {
                    // Looked up by form name only when the caller passed no parent node.
                    node = GetFromControlsNode(formName);
                }
                if (node != null)
                {
                    try
                    {
                        #region Form窗口设置

                        //设置窗口标题
                        if (cont is Form)
                        {
                            var form = cont as Form;
                            if (form != null)
                            {
                                // The title is stored under the form's own name rather than a
                                // control name.
                                SetControlNodeValue(formName, form.Text, node);
                            }
                            Application.DoEvents(); //刷新屏幕，不会影响TextBox等的输入
                        }

                        #endregion

                        //获取该窗口所有的子控件  
                        #region 向子节点循环提取控件文本

                        if (cont.ContextMenuStrip != null)
                        {
                            // Because cont is dynamic, an object lacking ContextMenuStrip or
                            // Controls throws a runtime binder exception that lands in the catch
                            // below.
                            foreach (var item in cont.ContextMenuStrip.Items)
                            {
                                OutControls(item, formName, node);
                            }
                            Application.DoEvents(); //刷新屏幕，不会影响TextBox等的输入
                        }
                        //ContainerControl 和 Form
                        if (cont.Controls.Count > 0)
                        {
                            Control.ControlCollection ctrls = cont.Controls;
                            for (var i = 0; i < ctrls.Count; i++)
                            {
                                OutControls(ctrls[i], formName, node);
                            }
                            Application.DoEvents();
                        }

                        #endregion

                        #region 获取当前窗口中控件NAME和变量name的配置信息

                        // Reads public and non-public instance fields, so components held in
                        // fields but not in Controls are reached. Controls already visited above
                        // are passed again here.
                        FieldInfo[] fs = cont.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                        for (var i = 0; i < fs.Length; i++)
                        {
                            OutControls(fs[i].GetValue(cont), formName, node);
                        }
                        Application.DoEvents();

                        #endregion

                        //保存XML文件
                        Save();
                    }
                    catch (Exception e)
                    {
                        // Failures are only logged, so Save is skipped for this call.
                        Console.WriteLine(e.ToString());
                    }
                }
            }
        }
    }
}
