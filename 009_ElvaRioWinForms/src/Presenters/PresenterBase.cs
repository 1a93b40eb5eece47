using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElvaRio.Core.Models;
using ElvaRio.Data;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Views;
using FlexCell;

namespace ElvaRio.WinForms.Presenters
{
    /// <summary>
    /// Base of the list, entry and delete presenters: a query builder bound to a form (and a
    /// grid), with the form's Load, first Activated, KeyPress, KeyDown and FormClosed events
    /// turned into overridable hooks (the form previews keys for them), the task events, and
    /// the database helpers the presenters share.
    /// </summary>
    public class PresenterBase<TColumn> : QueryBuilderBase<TColumn, WhereClause>
        where TColumn : ColumnBase
    {
        public event PresenterTaskStartedEventHandler PresenterTaskStarted;
        public event PresenterTaskCompletedEventHandler PresenterTaskCompleted;

        protected FormBase _veiwForm = null;
        protected Form _Form = null;
        protected Grid _flexGrid = null;
        protected StringBuilder _sql = new StringBuilder();
        protected DataTable _formDataTable = null;
        protected DBConnectionBase _con = null;
        protected int _primaryKeyValue = 0;

        protected bool _allowInsert = true;
        protected bool _allowUpdate = true;
        protected bool _allowDelete = true;
        protected bool _allowQuickSaveKeys = true;
        protected bool _addMoreRecords = false;
        /// <summary>
        /// Deletes remove the row; without it an entry save also writes the last-updated column,
        /// which not every table of the program has.
        /// </summary>
        protected bool _performPhysicalDelete = true;
        protected bool _isPhysicalUndeleteCodeAdded = false;
        protected string _lastUpdatedColumnName = Config.DefaultLastUpdatedColumnName;

        private bool _activated = false;
        /// <summary>The task last started; a completion without its own type reports it.</summary>
        private QueryTypes? _task = null;

        public PresenterBase(FormBase viewForm, Grid flexGrid)
            : this(viewForm, flexGrid, QueryTypes.Select)
        {
        }

        public PresenterBase(Form viewForm, Grid flexGrid)
            : this(viewForm, flexGrid, QueryTypes.Select)
        {
        }

        public PresenterBase(FormBase viewForm, Grid flexGrid, QueryTypes queryType)
            : this((Form)viewForm, flexGrid, queryType)
        {
        }

        public PresenterBase(Form viewForm, Grid flexGrid, QueryTypes queryType)
            : base(queryType)
        {
            _Form = viewForm;
            _veiwForm = viewForm as FormBase;
            _flexGrid = flexGrid;
            _con = Globals.Connection;
            if (viewForm == null)
                return;
            viewForm.KeyPreview = true;
            viewForm.Load += delegate (object sender, EventArgs e) { OnViewFormLoaded(e); };
            EventHandler firstActivation = delegate (object sender, EventArgs e)
            {
                if (_activated)
                    return;
                _activated = true;
                OnViewFormActivatedFirstTime(e);
            };
            viewForm.Activated += firstActivation;
            // Shown as well: under Mono without a window manager a form is never Activated.
            viewForm.Shown += firstActivation;
            viewForm.KeyPress += delegate (object sender, KeyPressEventArgs e) { OnViewFormKeyPress(e); };
            viewForm.KeyDown += delegate (object sender, KeyEventArgs e) { OnViewFormKeyDown(e); };
            viewForm.FormClosed += delegate (object sender, FormClosedEventArgs e) { OnViewFormClosed(e); };
        }

        /// <summary>The record the presenter works on; an entry form gets it too.</summary>
        public int PrimaryKeyValue
        {
            get { return _primaryKeyValue; }
            set
            {
                _primaryKeyValue = value;
                if (_veiwForm != null)
                    _veiwForm.PrimaryKeyValue = value;
            }
        }

        public bool PerformPhysicalDelete
        {
            get { return _performPhysicalDelete; }
            set { _performPhysicalDelete = value; }
        }

        public DataTable FormDataTable
        {
            get { return _formDataTable; }
            set { _formDataTable = value; }
        }

        protected virtual void OnViewFormLoaded(EventArgs e)
        {
        }

        protected virtual void OnViewFormActivatedFirstTime(EventArgs e)
        {
        }

        protected virtual void OnViewFormKeyPress(KeyPressEventArgs e)
        {
        }

        protected virtual void OnViewFormKeyDown(KeyEventArgs e)
        {
        }

        protected virtual void OnViewFormClosed(FormClosedEventArgs e)
        {
        }

        public PresenterTaskStartedEventArgs RaisePresenterTaskStarted()
        {
            return RaisePresenterTaskStarted(_queryType);
        }

        public PresenterTaskStartedEventArgs RaisePresenterTaskStarted(QueryTypes queryType)
        {
            _task = queryType;
            PresenterTaskStartedEventArgs e = new PresenterTaskStartedEventArgs(queryType);
            if (PresenterTaskStarted != null)
                PresenterTaskStarted(this, e);
            return e;
        }

        public void RaisePresenterTaskCompleted()
        {
            RaisePresenterTaskCompleted(_task ?? _queryType);
        }

        public void RaisePresenterTaskCompleted(QueryTypes queryType)
        {
            if (PresenterTaskCompleted != null)
                PresenterTaskCompleted(this, new PresenterTaskCompletedEventArgs(queryType));
        }

        /// <summary>Starts a load (a Select task); false when a listener cancels it.</summary>
        public virtual bool LoadData()
        {
            return !RaisePresenterTaskStarted(QueryTypes.Select).Cancel;
        }

        public virtual bool OpenChildForm(QueryTypes formMode)
        {
            return true;
        }

        public virtual bool OpenChildForm(QueryTypes formMode, FormBase chidForm)
        {
            return true;
        }

        public ColumnBase GetPrimaryColumn()
        {
            foreach (TColumn column in _selectedColumns)
                if (column.ColumnKeyType == ColumnKeyTypes.Primary)
                    return column;
            throw new Exception("Primary Key column not set.");
        }

        /// <summary>Asks the user Yes/No before the task (delete, or save).</summary>
        public bool GetConfirmation()
        {
            string question = _queryType == QueryTypes.Delete ? "Do you want to delete the selected record?" : "Do you want to save the record?";
            return MsgBox.Show(_Form, question, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Runs an insert, update or delete and gives the number of rows it changed (-1 when it
        /// failed). After an insert whose key the database makes, AutoNumber is the new key.
        /// </summary>
        public int PeformDML(StringBuilder sql)
        {
            _con = Globals.Connection;
            int rows = _con.ExecuteNonQuery(sql.ToString());
            if (rows > 0 && _queryType == QueryTypes.Insert && _fetchAutoNumber)
            {
                string autoNumberSQL = _autoNumberSQL;
                if (autoNumberSQL.Length == 0)
                    autoNumberSQL = string.Format("SELECT MAX({0}) FROM {1}", GetPrimaryColumn().ColumnName, _selectedColumns.PrimaryTable.Name);
                _autoNumber = Convert.ToInt32(_con.ExecuteScalar(autoNumberSQL));
            }
            return rows;
        }

        /// <summary>Runs a select into FormDataTable (null when it failed).</summary>
        public void ExecuteSelectSQL(StringBuilder sql)
        {
            _con = Globals.Connection;
            _formDataTable = _con.ExecuteDataTable(sql);
        }

        public void DisplayErrorMessage(string message)
        {
            MsgBox.Show(_Form, message, MessageBoxButtons.OK);
        }

        /// <summary>Reads every column's value from its control; false at the first invalid one.</summary>
        public bool ValidateData()
        {
            return _selectedColumns.AreAllFieldsValid();
        }

        public void ResetControlValues()
        {
            foreach (TColumn column in _selectedColumns)
            {
                ControlColumn controlColumn = column as ControlColumn;
                if (controlColumn != null && controlColumn.Control != null)
                    controlColumn.Control.ResetValue();
            }
        }
    }
}
