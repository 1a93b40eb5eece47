/*
 * Drives a form that edits one record. On first activation it takes the primary key from the view,
 * and if the key is positive and loading is enabled it switches to Update mode and loads that row
 * into the bound controls. LoadData builds a select query filtered on the primary key, runs it,
 * and copies the first row into each column's control, handling each control type in its own way.
 * Save checks whether the operation is allowed, validates the data, checks primary and unique
 * columns for duplicates, asks for confirmation, then builds and runs the insert or update. After
 * a successful save it either hides the form or resets it for another entry. The QueryType setter
 * keeps the view form's mode in step and rebuilds the primary-key where clause on Update, and key
 * handlers make Enter act as Tab and Ctrl+S quick-save.
 */
using System;
using System.Text;
using System.Windows.Forms;

using ElvaRio.Core.Models;

using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Views;
using System.Data;

using ElvaRio.Common.Log;
using ElvaRio.WinForms.Presenters;



namespace ElvaRio.WinForms.Presenters
{
    /// <summary>
    /// This class is used as a backend for the perticular form that is used to edit the single entity.
    /// </summary>
    public class EntryPresenter : PresenterBase<ControlColumn>
    {
        #region Private variables
        /// <summary>
        /// When true, OnViewFormActivatedFirstTime loads the record for a positive primary key; set
        /// it false before the form first activates to open with a key but without loading data.
        /// </summary>
        private bool _loadDataOnFormLoad = true;
        /// <summary>
        /// Set true by Save when it finishes or stops at validation, duplicate, confirmation or
        /// query-building stages; nothing in this class sets it back to false.
        /// </summary>
        private bool _SaveCompleated = false;
        #endregion

        #region Public variables
        /// <summary>
        /// Holds the answer to the add-more prompt from the last Save and is reset to None at the
        /// start of each Save: Yes clears the form for a new record, No hides it, Cancel aborts the
        /// save.
        /// </summary>
        public DialogResult Add_More_Record = DialogResult.None;
        #endregion

        /// <summary>
        /// This class is used to initialize the base class variable.
        /// </summary>
        /// <param name="viewForm"></param>
        public EntryPresenter( FormBase viewForm, FlexCell.Grid flexGrid)
            : base(viewForm,flexGrid)
        {
            // Going through the overridden setter means the view form gets the same Insert mode as
            // the presenter.
            this.QueryType = QueryTypes.Insert;
        }
        #region Public methods and properties.

        public bool SaveCompleated
        {
            get { return _SaveCompleated; }
            set { _SaveCompleated = value; }
        }

        public bool LoadDataOnFormLoad
        {
            get { return _loadDataOnFormLoad; }
            set { _loadDataOnFormLoad = value; }
        }

        /// <summary>
        /// Setting the mode also copies it to the view form. Entering Update replaces the where
        /// clause with one numeric equality on the primary column against the current
        /// _primaryKeyValue, so the key must be set before switching to Update.
        /// </summary>
        public override QueryTypes QueryType
        {
            get
            {
                return base.QueryType;
            }
            set
            {
                base.QueryType = value;
                if (_veiwForm != null)
                    _veiwForm.QueryType = value;
                if (base.QueryType == QueryTypes.Update)
                {
                    // Clearing first keeps repeated switches to Update from stacking several
                    // primary-key conditions.
                    _whereStatement.Clear();
                    _whereStatement.SelectedTableList = _selectedTables;
                    ColumnBase primaryColumn = GetPrimaryColumn();
                    this.AddWhere(new WhereClause(primaryColumn.ColumnName, DataTypes.Numeric, ComparisionTypes.Equal, this._primaryKeyValue));
                }
            }
        }

        /// <summary>
        /// Returns false when the base load refuses or the select cannot be built; otherwise
        /// returns whether a row was found and loaded into the controls.
        /// </summary>
        public override bool LoadData()
        {
            bool functionReturnValue = false;
            if (!base.LoadData())
                return false;
            try
            {
                // Select mode makes BuildQuery emit a SELECT; switching back to Update right after
                // also rebuilds the where clause that a later Save uses.
                this.QueryType = QueryTypes.Select;
                // The Select branch of the setter leaves the where clause alone, so it is cleared
                // and refilled here with the primary-key filter.
                _whereStatement.Clear();
                _whereStatement.SelectedTableList = _selectedTables;
                ColumnBase primaryColumn = GetPrimaryColumn();

                this.AddWhere(new WhereClause(primaryColumn.ColumnName, DataTypes.Numeric, ComparisionTypes.Equal, this._primaryKeyValue));
                _sql = this.BuildQuery();
                this.QueryType = QueryTypes.Update;
            }
            catch (Exception ex)
            {
                // Update mode is restored on failure too, so a later Save still produces an update
                // rather than a select.
                this.QueryType = QueryTypes.Update;
                LogTrace.WriteErrorLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
                this.DisplayErrorMessage(Globals.LangResource.Error["sql_generation_failed"]);
                RaisePresenterTaskCompleted();
                return false;
            }
            this.ExecuteSelectSQL(this._sql);
            // FormDataTable feeds the controls; the result is true only when that table holds at
            // least one row.
            functionReturnValue = this.LoadDataInControls(this.FormDataTable);
            RaisePresenterTaskCompleted();
            return functionReturnValue;
        }

        /// <summary>
        /// Resets every control, then fills them from row 0 only. Any exception for one column is
        /// caught and skipped so the rest still load, and the result is true whenever the table has
        /// a row, even if some columns failed.
        /// </summary>
        public virtual bool LoadDataInControls(DataTable dt)
        {
            bool functinoReturnValue = false;

            this.ResetControlValues();
            // Now set the resulting value into the controls.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (ColumnBase column in this._selectedColumns)
                {
                    // Only the first row is used; a two-row result still fills the controls from
                    // index 0.
                    DataRow dr = dt.Rows[0];
                    ControlColumn controlColumn = (ControlColumn)column;
                    // Columns with no bound control have nothing to display and are skipped.
                    if (controlColumn.Control == null)
                        continue;

                    try
                    {
                        // Controls are matched by exact full type name, so a subclass of these
                        // types falls through to the generic CrudeValue branch.
                        if (controlColumn.Control.GetType().ToString().Equals("ElvaRio.WinForms.Views.CrudeMultiColumnCombo"))
                        {
                            ((CrudeMultiColumnCombo)controlColumn.Control).selectedKeyItem = ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]);
                            ((CrudeMultiColumnCombo)controlColumn.Control).SelectedIndex = ((CrudeMultiColumnCombo)controlColumn.Control).SelectedIndex;
                        }
                        else if (controlColumn.Control.GetType().ToString().ToUpper().Equals("ELVARIO.WINFORMS.VIEWS.CRUDENEPALIDATEPICKER"))
                        {
                            // A blank or whitespace display value disables the Nepali date picker
                            // instead of assigning an empty date; a non-blank value is assigned
                            // and the picker enabled.
                            if (ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]).Trim().Length > 0)
                            {
                                ((ICrudeControl)controlColumn.Control).CrudeValue = ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]);
                                ((CrudeNepaliDatePicker)controlColumn.Control).Enabled = true;
                            }
                            else
                            {
                                ((CrudeNepaliDatePicker)controlColumn.Control).Enabled = false;
                            }
                        }
                        else if (controlColumn.Control.GetType().ToString().ToUpper().Equals("ELVARIO.WINFORMS.VIEWS.CRUDEDATETIMEPICKER"))
                        {
                            if (ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]).Trim().Length > 0)
                            {
                                // A picker with a check box shows an empty date as unchecked and
                                // stays enabled; one without a check box is disabled for an empty
                                // date.
                                if (((CrudeDateTimePicker)controlColumn.Control).ShowCheckBox)
                                {
                                    ((ICrudeControl)controlColumn.Control).CrudeValue = ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]);
                                    ((CrudeDateTimePicker)controlColumn.Control).Checked = true;
                                }
                                else
                                {
                                    ((ICrudeControl)controlColumn.Control).CrudeValue = ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]);
                                    ((CrudeDateTimePicker)controlColumn.Control).Enabled = true;
                                }
                            }
                            else
                            {
                                if (((CrudeDateTimePicker)controlColumn.Control).ShowCheckBox)
                                {
                                    ((CrudeDateTimePicker)controlColumn.Control).Checked = false;
                                }
                                else
                                {
                                    ((CrudeDateTimePicker)controlColumn.Control).Enabled = false;
                                }
                            }
                        }
                        else
                        {

                            // All other control types receive the formatted display value through
                            // ICrudeControl.
                            controlColumn.Control.CrudeValue = ColumnBase.GetDisplayValue(column.DataType, dr[column.ColumnAlias]);
                        }
                    }
                    catch
                    {
                    }
                }

                functinoReturnValue = true;
            }

            return functinoReturnValue;
        }
        /// <summary>
        /// This method is used to save the data in the database.
        /// It validates the data and inserts/updates in the database.
        /// </summary>
        /// <returns></returns>
        public virtual bool Save()
        {
            // Defaults to hiding the form after a successful save and asking for confirmation
            // first.
            return Save(true);
        }
        /// <summary>
        /// This method is used to save the data in the database.
        /// It validates the data and inserts/updates in the database.
        /// </summary>
        /// <param name="closeForm">If true, form is hidden after saving</param>
        /// <returns></returns>
        public virtual bool Save(bool closeForm)
        {
            // Hides the form on success as requested, with confirmation shown.
            return Save(closeForm, true);
        }

        /// <summary>
        /// This method is used to save the data in the database.
        /// It validates the data and inserts/updates in the database.
        /// </summary>
        /// <param name="closeForm">If true, form is hidden after saving</param>
        /// <param name="showConfirmation">If true, show the confirmation before save</param>
        /// <returns></returns>
        public virtual bool Save(bool closeForm, bool showConfirmation)
        {
            RaisePresenterTaskStarted();

            bool functinoReturnValue = false;
            // Cleared so an answer from an earlier save cannot decide what happens after this one.
            this.Add_More_Record = DialogResult.None;
            //First validate the form whether the operation is allowed or not.
            if (this._queryType == QueryTypes.Insert && !this._allowInsert)
            {
                // The check reads the _queryType field; an insert is refused when inserts are
                // disabled, and nothing is written.
                MsgBox.Show(this._veiwForm, Globals.LangResource.Error["insert_disabled"], MessageBoxButtons.OK);
                return false;
            }
            else if (this._queryType == QueryTypes.Update && !this._allowUpdate)
            {
                MsgBox.Show(this._veiwForm, Globals.LangResource.Error["update_disabled"], MessageBoxButtons.OK);
                return false;
            }

            //If operation is allowed, now validate the data.
            if (!this.ValidateData())
            {
                // The column list supplies the message collected during ValidateData.
                this.DisplayErrorMessage(this._selectedColumns.ErrorMsg);
                SaveCompleated = true;
                RaisePresenterTaskCompleted();
                return false;
            }

            // Now check whether the primary key and unique key values are unique or not.

            foreach (ControlColumn controlColumn in this.SelectedColumns)
            {
                // Each Primary, Unique or UniqueRequired column gets its own existence query
                // against the primary table, and the first match stops the save.
                if (controlColumn.ColumnKeyType == ColumnKeyTypes.Primary || controlColumn.ColumnKeyType == ColumnKeyTypes.Unique || controlColumn.ColumnKeyType == ColumnKeyTypes.UniqueRequired)
                {
                    string strSQL = string.Empty;
                    // The value is written into the statement as GetDBValue returns it, so that
                    // method's output must already be a valid SQL literal.
                    strSQL = string.Format(@"SELECT 1 
                        FROM {0}
                        WHERE {1} = {2}", this._selectedColumns.GetPrimaryTable().Name, controlColumn.ColumnName, controlColumn.GetDBValue());
                    // On update the record's own row is excluded by primary key, so saving an
                    // unchanged record does not count as a duplicate of itself.
                    if (this._queryType == QueryTypes.Update)
                    {
                        strSQL += string.Format(@"
                            AND {0} <> {1}", this.GetPrimaryColumn().ColumnName, this.PrimaryKeyValue);
                    }
                    this._con = Globals.Connection;

                    _autoNumber = 0;
                    // If the connection cannot open, the check for this column is skipped and the
                    // save goes on.
                    if (this._con.Open())
                    {
                        DataTable dt = this._con.ExecuteDataTable(strSQL);
                        if (dt.Rows != null && dt.Rows.Count > 0)
                        {
                            // Without an InvalidFieldName the message is formatted with the column
                            // name and the value is also appended after the text.
                            if (controlColumn.InvalidFieldName.Trim().Length == 0)
                                MsgBox.Show(this._veiwForm, string.Format(Globals.LangResource.Error["invalid_not_unique"] + " " + controlColumn.Value, controlColumn.ColumnName, controlColumn.Value), MessageBoxButtons.OK);
                            else
                                MsgBox.Show(this._veiwForm, string.Format(Globals.LangResource.Error["invalid_not_unique"], controlColumn.InvalidFieldName, controlColumn.Value), MessageBoxButtons.OK);
                            // Focus moves to the control holding the duplicate so the user can
                            // correct it.
                            controlColumn.Control.SetFocus();
                            SaveCompleated = true;
                            RaisePresenterTaskCompleted();
                            return false;

                        }
                    }
                }
            }
            if (showConfirmation)
            {
                // In add-more mode a Yes/No/Cancel prompt replaces the plain confirmation: Cancel
                // aborts, while Yes and No both save and only decide what happens afterward.
                if (this._addMoreRecords)
                {
                    this.Add_More_Record = MsgBox.Show(this._veiwForm, Globals.LangResource.Common["confirm_add_more"], MessageBoxButtons.YesNoCancel);
                    if (this.Add_More_Record == DialogResult.Cancel)
                    {
                        SaveCompleated = true;
                        RaisePresenterTaskCompleted();
                        return false;
                    }
                }
                else
                {
                    // A refused confirmation marks the save complete and raises the completed
                    // event only when closeForm is true.
                    if (!this.GetConfirmation())
                    {
                        if (closeForm)
                        {
                            SaveCompleated = true;
                            RaisePresenterTaskCompleted();
                        }
                        return false;
                    }
                }
            }
            //All right, now get ready to save the data in the database.
            this._sql = new StringBuilder();
            if ((this.QueryType == QueryTypes.Insert) || (this.QueryType == QueryTypes.Update))
            {
                // When rows are not physically deleted, a Boolean column named by
                // _lastUpdatedColumnName is appended to the selected columns so BuildQuery
                // includes it; the flag keeps it from being appended again on later saves.
                if (!_performPhysicalDelete)
                {
                    if (!_isPhysicalUndeleteCodeAdded)
                    {
                        this._selectedColumns.Add(
                            new ControlColumn(
                                this._lastUpdatedColumnName,
                                DataTypes.Boolean,
                                null,
                                ColumnKeyTypes.None,
                                NewIDSources.None,
                                string.Empty,
                                string.Empty));
                        _isPhysicalUndeleteCodeAdded = true;

                    }
                }
                this._sql.Length = 0;
                this._sql = this.BuildQuery();
                System.Diagnostics.Debug.Print(this._sql.ToString());
                // An empty statement from BuildQuery is reported as a failed save.
                if (this._sql.Length == 0)
                {
                    MsgBox.Show(this._veiwForm, Globals.LangResource.Error["data_save_fail"], MessageBoxButtons.OK);
                    SaveCompleated = true;
                    RaisePresenterTaskCompleted();
                    return false;
                }
            }
            else
            {
                // Any mode other than Insert or Update, for example Select, cannot be saved.
                MsgBox.Show(this._veiwForm, Globals.LangResource.Error["invalid_task"], MessageBoxButtons.OK);
                SaveCompleated = true;
                RaisePresenterTaskCompleted();
                return false;
            }
            // The save counts as successful only when PeformDML returns a positive count.
            if (PeformDML(this._sql) > 0)
                functinoReturnValue = true;

            if (functinoReturnValue)
            {
                // Outside add-more mode, success sets DialogResult to OK and hides the form, but
                // only when closeForm is true.
                if (!this._addMoreRecords)
                {
                    if (closeForm)
                    {
                        this._veiwForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this._veiwForm.Hide();
                    }
                }
                else
                {
                    if (this.Add_More_Record == DialogResult.Yes)
                    {
                        // Yes keeps the form open: controls are reset, the mode goes back to
                        // Insert, and the key and auto number are zeroed on both presenter and
                        // view, so the next save inserts a new row.
                        _veiwForm.DialogResult = DialogResult.None;
                        foreach (ControlColumn controlColumn in this._selectedColumns)
                        {
                            ICrudeControl crudecontrol = controlColumn.Control;
                            if (crudecontrol != null)
                                crudecontrol.ResetValue();
                        }
                        // The Insert branch of the setter leaves the where clause untouched; the
                        // key is zeroed right after.
                        this.QueryType = QueryTypes.Insert;
                        this._primaryKeyValue = 0;
                        this._veiwForm.PrimaryKeyValue = 0;
                        this.AutoNumber = 0;
                        // Focus returns to the form's first control, when one is set, ready for
                        // the next entry.
                        if (this._veiwForm.FirstControl != null)
                        {
                            this._veiwForm.FirstControl.Focus();
                        }
                    }
                    else if (this.Add_More_Record == DialogResult.No)
                    {
                        // No saves and then closes like a normal save, again only when closeForm
                        // is true.
                        if (closeForm)
                        {
                            this._veiwForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this._veiwForm.Hide();
                        }
                    }
                }
            }
            else
            {
                MsgBox.Show(this._veiwForm, Globals.LangResource.Error["data_save_fail"], MessageBoxButtons.OK);
            }
            SaveCompleated = true;
            RaisePresenterTaskCompleted();
            return functinoReturnValue;
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Whenever the view form is raised first time and the PrimaryKeyValue of the viewform is set, 
        /// then the data with that primary key value is loaded if LoadDataOnFormLoad variable is true. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnViewFormActivatedFirstTime(EventArgs e)
        {
            // The key comes from the view; a zero or negative key leaves the presenter in Insert
            // mode with empty controls.
            base.OnViewFormActivatedFirstTime(e);
            _primaryKeyValue = _veiwForm.PrimaryKeyValue;
            if (_primaryKeyValue > 0)
            {
                // Check whether we need to load the data on form load. 
                if (_loadDataOnFormLoad)
                {
                    // Update is set before loading so the view form shows the edit mode and
                    // LoadData leaves the presenter ready to update this key.
                    this.QueryType = QueryTypes.Update;
                    this.LoadData();
                }
            }
        }
        /// <summary>
        /// This event handler method emulates TAB jump whenever the ENTER key is pressed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnViewFormKeyPress(KeyPressEventArgs e)
        {
            base.OnViewFormKeyPress(e);

            // Enter is turned into a Tab press to move to the next control, except in a multiline
            // text box, where focus stays on the box.
            if (e.KeyChar == '\r') // Enter key.
            {
                if( this._veiwForm.ActiveControl is TextBox)
                {
                        TextBox txtBox = (TextBox)this._veiwForm.ActiveControl;
                        if (txtBox.Multiline)
                            txtBox.Focus();
                        else
                        System.Windows.Forms.SendKeys.Send("{TAB}");     
                }
                else
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
        }
        /// <summary>
        /// This method is used to do quick save operation whenever the Ctrl+S keys are pressed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnViewFormKeyDown(KeyEventArgs e)
        {
            base.OnViewFormKeyDown(e);

            // Matches Ctrl+S only with no other modifier, so Ctrl+Shift+S does not trigger a save.
            if(e.Modifiers == Keys.Control && e.KeyCode == Keys.S)
            {
                if(this._allowQuickSaveKeys)
                {
                    // Add-more mode is forced for this call so Save shows the Yes/No/Cancel prompt
                    // and Yes clears the form instead of closing it; the flag is turned off again
                    // afterward.
                    this._addMoreRecords = true;
                    this.Save();
                    this._addMoreRecords = false;
                }
            }
        }
        #endregion
    }
}
