/*
 * Fills WinForms combo boxes from the items the core loader fetches and widens each drop-down to
 * fit its longest entry. LoadData first lets the base class load every registered info. It then
 * copies each info's items into its combo, skipping infos bound to a parent combo, which
 * ComboBoxLoadInfo refills on parent selection. The static overload wraps a single info in a
 * throwaway loader.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElvaRio.Core.Collections;
using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Models
{
    public class ComboBoxLoader : ComboItemsLoader<ComboBoxLoadInfo>
    {

        #region constr

        public ComboBoxLoader()
        {

        }

        #endregion

        #region function

        /// <summary>
        /// Returns true only when the base load succeeds and at least one info is registered.
        /// Otherwise it returns false and no combo is touched.
        /// </summary>
        public override bool LoadData()
        {
            if (base.LoadData())
            {
                // Determine the width of the drop-down list based on the text.
                Form parentForm = null;
                Graphics g = null;
                SizeF size = SizeF.Empty;
                decimal width = new decimal();
                string text = string.Empty;

                if (_comboLoadinfoItems.Count > 0)
                {
                    foreach (ComboBoxLoadInfo comboInfo in _comboLoadinfoItems)
                    {
                        if (comboInfo.DependentOnCombo != null)
                        {
                            continue;
                        }

                        parentForm = null;

                        // Cleared even when no items came back, so an empty result leaves an empty
                        // combo rather than old entries.
                        comboInfo.ComboBox.Items.Clear();
                        if (comboInfo.ComboItemList.Count > 0)
                        {
                            parentForm = comboInfo.OwnerForm;
                            width = new decimal();
                            foreach (ComboItem comboItem in comboInfo.ComboItemList)
                            {
                                comboInfo.ComboBox.Items.Add(comboItem);

                                // Width is measured only when the combo sits on a form, because
                                // the Graphics comes from that form's window handle. Without a
                                // form the items are still added, and DropDownWidth is left as it
                                // was.
                                if (parentForm != null)
                                {
                                    try
                                    {
                                        g = Graphics.FromHwnd(parentForm.Handle);
                                        text = comboItem.Value;
                                        size = g.MeasureString(text, comboInfo.ComboBox.Font);
                                        // Keeps the widest text so far: e.g. widths 80.4 then
                                        // 120.6 leave 120.6, which is set as DropDownWidth 121.
                                        if (Convert.ToDecimal(size.Width) > width)
                                        {
                                            width = Convert.ToDecimal(size.Width);
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                        // silently ignore this error.
                                    }
                                    finally
                                    {
                                        // Applied after every item, including one whose
                                        // measurement failed, so the width keeps the widest value
                                        // measured before the failure.
                                        if (width > 0)
                                        {
                                            comboInfo.ComboBox.DropDownWidth = Convert.ToInt32(width);
                                        }
                                        size = SizeF.Empty;
                                        g.Dispose();
                                    }
                                }
                            }
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The value of the drop-downs will be loaded from the passed ComboBoxLoadInfo
        /// </summary>
        public static bool LoadData(ComboBoxLoadInfo loadInfo)
        {
            ComboBoxLoader cboLoader = new ComboBoxLoader();
            cboLoader.ComboLoadinfoItems.Add(loadInfo);
            return cboLoader.LoadData();
        }

        #endregion
        
    }
}
