/*
 * Event data that pairs a query mode with a child form and a writable Cancel flag.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms.Presenters
{
    public class BeforeOpeningChildFormEventArg: EventArgs
    {
        /// <summary>
        /// Delegates to the three-argument constructor with Cancel set to false.
        /// </summary>
        public BeforeOpeningChildFormEventArg(QueryTypes formMode, FormBase childForm): this(formMode, childForm, false) { }
        public QueryTypes FormMode = QueryTypes.None;
        public FormBase ChildForm = null;
        /// <summary>
        /// A public field rather than a property, so any code holding these args can change it
        /// after construction.
        /// </summary>
        public Boolean Cancel = false;

        public BeforeOpeningChildFormEventArg(QueryTypes formMode, FormBase childForm, Boolean cancel)
        {
            this.FormMode = formMode;
            this.ChildForm = childForm;
            this.Cancel = cancel;
        }
    }
}
