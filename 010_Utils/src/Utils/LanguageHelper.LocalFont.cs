/*
 * Adds a nested enumeration of local font choices to the partial LanguageHelper class.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using LorriNo;

namespace Utils
{
    public static partial class LanguageHelper
    {
        public enum LocalFont
        {
            /// <summary>
            /// Sole member, so its value is zero, the enum's default.
            /// </summary>
            Font_SourceHanSansTC_ExtraLight,
        }
    }
}
