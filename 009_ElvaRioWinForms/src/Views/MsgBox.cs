/*
 * Routes message boxes through one shared frmMessageBox object created when the class is first
 * used. The overloads differ in whether they pass an owner form and a caption. Where the caller
 * gives no caption, Application.ProductName is passed in its place.
 */
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    public static class MsgBox
    {
        /// <summary>
        /// Every overload uses this one instance, so all messages shown through this class share
        /// the same form object.
        /// </summary>
        public static frmMessageBox msgBox = new frmMessageBox();

        public static DialogResult Show(Form owner, string caption, string message, MessageBoxButtons msgButtons)
        {
            return msgBox.Show(owner, caption, message, msgButtons);
        }

        public static DialogResult Show(string message, MessageBoxButtons msgButtons)
        {
            return msgBox.Show(Application.ProductName, message, msgButtons);
        }




        public static DialogResult Show(string caption, string message, MessageBoxButtons msgButtons)
        {
            return msgBox.Show(caption, message, msgButtons);
        }
        public static DialogResult Show(Form owner, string message, MessageBoxButtons msgButtons)
        {
            return msgBox.Show(owner, Application.ProductName, message, msgButtons);
        }

        /// <summary>
        /// The extra flag is handed unchanged to frmMessageBox, which decides what it does.
        /// </summary>
        public static DialogResult Show(string message, MessageBoxButtons msgButtons, bool isUnicode_Message)
        {
            return msgBox.Show(Application.ProductName, message, msgButtons, isUnicode_Message);
        }
    }
}
