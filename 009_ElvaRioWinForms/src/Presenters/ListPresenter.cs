/*
 * Presents a FlexCell grid as a list of records: it builds the grid's columns and style when the
 * view form loads, fills the grid from a select query on the calling thread or on a background
 * thread, and opens child forms for insert and edit. After a child form closes, the affected row
 * is re-queried by primary key and written back into the grid, or the whole grid is reloaded,
 * depending on the auto-refresh mode. Deletes are handed to a separate delete presenter, whose
 * events are re-raised as delete tasks of this presenter. The row under the grid's active cell
 * supplies the primary key for edits and deletes, and a shared busy flag makes LoadData return
 * early while a load is running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ElvaRio;
using ElvaRio.WinForms;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using ElvaRio.WinForms.Models;
using FlexCell;
using ElvaRio.Core.Models;
using ElvaRio.Common.Log;

namespace ElvaRio.WinForms.Presenters
{
	public class ListPresenter : PresenterBase<GridColumn>
	{
		/// <summary>
		/// Re-raised from the grid presenter's event of the same name, with this presenter as
		/// sender.
		/// </summary>
		public event BeforeSettingCellTextEventHandler BeforeSettingCellText;
		/// <summary>
		/// Raised by OpenChildForm(QueryTypes). Unless a handler cancels, it must supply ChildForm,
		/// otherwise no form opens.
		/// </summary>
		public event BeforeOpeningChildFormEventHandler BeforeOpeningChildForm;
		/// <summary>
		/// Raised at the end of AddGridColumns, after the columns and the default print properties
		/// are set.
		/// </summary>
		public event EventHandler GridColumnAdded;

		private bool _useCustomGridLayout = false;
		private bool _useCustomGridColumns = false;

		private Grid _flexGrid = null;
		private bool _displayRowNumber = true;
		private FormBase _newEditForm = null;
		private DeletePresenter _deletePrsntr = null;
		private ReportPresenter _reportPrsntr = null;
		private FlexGridPrensenter _gridPresenter = null;
		private string _customGridStyleXML = string.Empty;
		/// <summary>
		/// Busy flag set at the start of LoadData and cleared on each of its return paths. LoadData
		/// and LoadDataAsync return early while it is set.
		/// </summary>
		private bool _taskBeingPerformed = false;

		QueryBuilderBase<GridColumn, WhereClause> _queryBldr = new QueryBuilderBase<GridColumn, WhereClause>(QueryTypes.Select);

		private CrudeProgressBar _progressBar = new CrudeProgressBar();
		private bool _showProgressBar = true;

		private short _headerRowHeight = 20;

		private bool _OnEnterLoadData = true;
		public bool _no_header = false;

		/// <summary>
		/// Chooses how RefreshUpdatedValuesInGrid brings the grid up to date after an edit dialog
		/// closes.
		/// </summary>
		private AutoRefreshTypes _autoRefreshMode = AutoRefreshTypes.OnlyUpdatedRow;

		/// <summary>
		/// The grid must already sit in a parent container, because the progress bar is added to
		/// the grid's parent.
		/// </summary>
		public ListPresenter(FormBase viewForm, Grid flexGrid)
			: base(viewForm, flexGrid)
		{
			this._queryType = QueryTypes.Select;
			this._flexGrid = flexGrid;
			this._flexGrid.DefaultRowHeight = Config.DefaultRowHeight;
			// Header rows are made 1.2 times the default row height, e.g. a default of 20 gives
			// 24.
			this._headerRowHeight = Convert.ToInt16(Config.DefaultRowHeight * 1.2);
			this._deletePrsntr = new DeletePresenter(viewForm, flexGrid);
			this._reportPrsntr = new ReportPresenter(flexGrid);
			this._gridPresenter = new FlexGridPrensenter(flexGrid, this._selectedColumns);
			this._gridPresenter.GridRowSelected += new EventHandler(this.gridPresenter_GridRowSelected);
			this._gridPresenter.GridDeleteKeyPressed += new EventHandler(this.gridPresenter_GridDeleteKeyPressed);
			this._gridPresenter.BeforeSettingCellText += new BeforeSettingCellTextEventHandler(this.gridPresenter_BeforeSettingCellText);
			base.WhereClauseCreated += new ClauseCreatedEventHandler(this_WhereClauseCreated);
			this._deletePrsntr.WhereClauseCreated += new ClauseCreatedEventHandler(deletePrsntr_WhereClauseCreated);
			this._deletePrsntr.QueryCreated += new QueryCreatedEventHandler(deletePrsntr_QueryCreated);
			this._deletePrsntr.PresenterTaskStarted += new PresenterTaskStartedEventHandler(deletePrsntr_PresenterTaskStarted);
			this._deletePrsntr.PresenterTaskCompleted += new PresenterTaskCompletedEventHandler(deletePrsntr_PresenterTaskCompleted);


			// The progress bar stays hidden until LoadData starts it. It is placed at child index
			// 0 and brought to the front so it draws above the grid.
			this._progressBar.Visible = false;
			this._flexGrid.Parent.Controls.Add(this._progressBar);
			this._flexGrid.Parent.Controls.SetChildIndex(this._progressBar, 0);
			this._progressBar.BringToFront();
		}

		/// <summary>
		/// Same setup as the FormBase overload, plus KeyPreview so the form sees key presses before
		/// its controls, which lets Escape close it through ViewForm_KeyDown.
		/// </summary>
		public ListPresenter(Form viewForm, Grid flexGrid)
			: base(viewForm, flexGrid)
		{
			viewForm.KeyPreview = true;
			viewForm.KeyDown += new KeyEventHandler(ViewForm_KeyDown);
			viewForm.StartPosition = FormStartPosition.CenterParent;
			this._queryType = QueryTypes.Select;
			this._flexGrid = flexGrid;
			this._flexGrid.DefaultRowHeight = Config.DefaultRowHeight;
			this._headerRowHeight = Convert.ToInt16(Config.DefaultRowHeight * 1.2);
			this._deletePrsntr = new DeletePresenter(viewForm, flexGrid);
			this._reportPrsntr = new ReportPresenter(flexGrid);
			this._gridPresenter = new FlexGridPrensenter(flexGrid, this._selectedColumns);
			this._gridPresenter.GridRowSelected += new EventHandler(this.gridPresenter_GridRowSelected);
			this._gridPresenter.GridDeleteKeyPressed += new EventHandler(this.gridPresenter_GridDeleteKeyPressed);
			this._gridPresenter.BeforeSettingCellText += new BeforeSettingCellTextEventHandler(this.gridPresenter_BeforeSettingCellText);
			base.WhereClauseCreated += new ClauseCreatedEventHandler(this_WhereClauseCreated);
			this._deletePrsntr.WhereClauseCreated += new ClauseCreatedEventHandler(deletePrsntr_WhereClauseCreated);
			this._deletePrsntr.QueryCreated += new QueryCreatedEventHandler(deletePrsntr_QueryCreated);
			this._deletePrsntr.PresenterTaskStarted += new PresenterTaskStartedEventHandler(deletePrsntr_PresenterTaskStarted);
			this._deletePrsntr.PresenterTaskCompleted += new PresenterTaskCompletedEventHandler(deletePrsntr_PresenterTaskCompleted);


			this._progressBar.Visible = false;
			this._flexGrid.Parent.Controls.Add(this._progressBar);
			this._flexGrid.Parent.Controls.SetChildIndex(this._progressBar, 0);
			this._progressBar.BringToFront();
		}

		void ViewForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (this._Form != null) this._Form.Close();
			}
		}

		/// <summary>
		/// The four delete presenter handlers re-raise its events from this presenter, always
		/// tagged as delete tasks.
		/// </summary>
		void deletePrsntr_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
		{
			this.RaisePresenterTaskCompleted(QueryTypes.Delete);
		}

		void deletePrsntr_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
		{
			this.RaisePresenterTaskStarted(QueryTypes.Delete);
		}

		void deletePrsntr_QueryCreated(object sender, QueryCreatedEventArgs e)
		{
			this.RaiseQueryCreated(QueryTypes.Delete, e.Query);
		}

		void deletePrsntr_WhereClauseCreated(object sender, ClauseCreatedEventArgs e)
		{
			RaiseWhereClauseCreated(QueryTypes.Delete, e.QueryClause);
		}

		public ReportPresenter ReportPrsntr
		{
			get { return this._reportPrsntr; }
			set { this._reportPrsntr = value; }
		}

		/// <summary>
		/// Setting the height reapplies the header style at once.
		/// </summary>
		public short HeaderRowHeight
		{
			get { return this._headerRowHeight; }
			set
			{
				this._headerRowHeight = value;
				this.SetGridHeaderStyle();
			}
		}

		public bool ShowProgressBar
		{
			get { return this._showProgressBar; }
			set { this._showProgressBar = value; }
		}

		public CrudeProgressBar ProgressBar
		{
			get { return this._progressBar; }
			set { this._progressBar = value; }
		}

		public Grid FlexGrid
		{
			get { return this._flexGrid; }
			set { this._flexGrid = value; }
		}

		public FormBase NewEditForm
		{
			get { return this._newEditForm; }
			set { this._newEditForm = value; }
		}

		public FlexGridPrensenter GridPresenter
		{
			get { return this._gridPresenter; }
			set { this._gridPresenter = value; }
		}

		public string CustomGridFormattingXML
		{
			get { return this._customGridStyleXML; }
			set { this._customGridStyleXML = value; }
		}

		/// <summary>
		/// Builds columns and styling when the view loads. No data is queried here; that happens in
		/// LoadData or LoadDataAsync.
		/// </summary>
		protected override void OnViewFormLoaded(EventArgs e)
		{
			base.OnViewFormLoaded(e);
			this.LoadGrid();
		}

		void this_WhereClauseCreated(object sender, ClauseCreatedEventArgs e)
		{
			if (!this._performPhysicalDelete)
			{
				if (e.QueryClause.Length > 0)
				{
				}
			}
		}

		protected override void OnViewFormActivatedFirstTime(EventArgs e)
		{
			base.OnViewFormActivatedFirstTime(e);
		}

		public void LoadGrid()
		{
			AddGridColumns();

			SetGridStyle();
		}



		/// <summary>
		/// The loader's header flag is copied before the columns are built, so it matches
		/// _no_header. Print properties are set only after the columns exist.
		/// </summary>
		public void AddGridColumns()
		{
			this._gridPresenter.GridLoader._no_header = this._no_header;
			this._gridPresenter.GridLoader.AddGridColumns(this._customGridStyleXML, true);
			this._reportPrsntr.SetDefaultPrintProperties();
			if (GridColumnAdded != null) GridColumnAdded(this, new EventArgs());
		}

		/// <summary>
		/// The shared styler runs first, so the fixed settings below override whatever it set for
		/// row numbers, multi-select and last-column stretching.
		/// </summary>
		public void SetGridStyle()
		{
			Config.GridStyler.SetStyle(this._flexGrid);
			this._flexGrid.DisplayRowNumber = this._displayRowNumber;
			this._flexGrid.MultiSelect = false;
			this._flexGrid.ExtendLastCol = false;

			SetGridHeaderStyle();
		}

		public delegate void GridDelegate();

		private void InvokeTask(GridDelegate dlg)
		{
			dlg();
		}

		/// <summary>
		/// For every fixed header row, turns on text wrapping in each cell and auto-fits the row
		/// height.
		/// </summary>
		public void SetGridHeaderStyle()
		{
			if (this._flexGrid.Rows >= 0)
			{
				for (int r = 0; r < this._flexGrid.FixedRows; r++)
				{
					for (int i = 0; i < this._flexGrid.Cols; i++)
					{
						this._flexGrid.Row(r).AutoFit();
						this._flexGrid.Cell(r, i).WrapText = true;
					}
				}
			}
		}

		/// <summary>
		/// Runs LoadData on a background thread named threadLoadData, so the caller returns at
		/// once. As a background thread, it does not keep the process alive at exit. If the thread
		/// cannot be created or started, the error is logged and the busy flag cleared.
		/// </summary>
		public void LoadDataAsync()
		{
			if (this._taskBeingPerformed) return;

			ThreadStart threadStart = new ThreadStart(() => { LoadData(); });

			try
			{
				Thread workholderThread = new Thread(threadStart);
				workholderThread.Name = "threadLoadData";
				workholderThread.IsBackground = true;
				workholderThread.Start();
			}
			catch (Exception ex)
			{
				this._taskBeingPerformed = false;
				LogTrace.WriteErrorLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
			}
		}

		/// <summary>
		/// Synchronous load. After the base check passes, it starts the progress bar, builds the
		/// select SQL, runs it into the form's data table and writes that table into the grid. Each
		/// return after the flag is set clears it, and both the build-failure path and the success
		/// path raise PresenterTaskCompleted.
		/// </summary>
		public override bool LoadData()
		{
			if (this._taskBeingPerformed) return false;

			this._taskBeingPerformed = true;

			bool retVal = false;

			if (!base.LoadData())
			{
				this._taskBeingPerformed = false;
				return false;
			}

			this._progressBar.SetProgressBarLocation(this._flexGrid);
			this._progressBar.Start(this._showProgressBar);
			this._progressBar.SetControlText(this._progressBar.MainTaskLabel, "Data Loading start...");

			try
			{
				this._sql = this.BuildQuery();
			}
			catch (Exception ex)
			{
				LogTrace.WriteErrorLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
				DisplayErrorMessage(Globals.LangResource.Error["sql_generation_failed"]);
				this._taskBeingPerformed = false;
				this.RaisePresenterTaskCompleted();
				return false;
			}

			this._progressBar.SetControlText(this._progressBar.SubTaskLabel, "Executing query....");
			// Marquee style is shown while the query runs, then switched back to continuous before
			// rows are written into the grid.
			this.ChangeStyle(ProgressBarStyle.Marquee);
			this.ExecuteSelectSQL(this._sql);
			this.ChangeStyle(ProgressBarStyle.Continuous);

			this.LoadData(this._formDataTable);
			this._progressBar.Stop();

			this._taskBeingPerformed = false;
			this.RaisePresenterTaskCompleted();
			retVal = true;

			return retVal;
		}

		/// <summary>
		/// Copies the header flag, then lets the grid loader fill the grid from the form's data
		/// table, reporting through the progress bar.
		/// </summary>
		public bool LoadData(DataTable dt)
		{
			bool retVal = false;

			this._gridPresenter.GridLoader._no_header = this._no_header;
			retVal = this._gridPresenter.GridLoader.LoadDataInGrid(this._progressBar, this.FormDataTable);

			return retVal;
		}

		/// <summary>
		/// Finds the first selected column marked as primary and reads its value from the active
		/// row. The counter is raised before the check because grid column 0 holds row numbers.
		/// With selected columns Name and Id (primary), Id is found with i = 2, so grid column 2 is
		/// read. Throws when no column is primary.
		/// </summary>
		public virtual bool SetPrimaryKeyValue()
		{
			int i = 0;

			foreach (ColumnBase pk in this._selectedColumns)
			{
				i++; //table structor will be (0=RowNumIndex) except the first column.
				if (pk.ColumnKeyType == ColumnKeyTypes.Primary)
				{
					return this.SetPrimaryKeyValue(i, this._flexGrid);
				}
			}
			throw new Exception("Primary Key column not set.");
		}

		/// <summary>
		/// PrimaryKeyValue is reset to 0 first, so a false return leaves it at 0. Columns below 1
		/// are rejected. Returns false when no cell is active or the active cell is in a header
		/// row; otherwise it stores the cell's integer value.
		/// </summary>
		public virtual bool SetPrimaryKeyValue(int primaryKeyColumn, Grid flexCellGrid)
		{
			this.PrimaryKeyValue = 0;

			if (flexCellGrid == null)
			{
				throw new NullReferenceException("Invalid FlexCell Grid object.");
			}

			if (primaryKeyColumn <= 0 || primaryKeyColumn > flexCellGrid.Cols)
			{
				throw new Exception("Invalid primaryKeyColumn be passed.");
			}

			if (flexCellGrid.ActiveCell == null || flexCellGrid.ActiveCell.Row < flexCellGrid.FixedRows)
			{
				return false;
			}

			this.PrimaryKeyValue = flexCellGrid.Cell(flexCellGrid.ActiveCell.Row, primaryKeyColumn).IntegerValue;

			return true;
		}

		/// <summary>
		/// Checks the insert or update permission, then the base check. With a
		/// BeforeOpeningChildForm handler attached, the handler supplies the form: if it cancels,
		/// nothing opens and true is returned, and if it leaves ChildForm null, false is returned.
		/// With no handler attached, no form opens and true is returned.
		/// </summary>
		public override bool OpenChildForm(QueryTypes formMode)
		{
			if (formMode == QueryTypes.Insert && !this._allowInsert)
			{
				MsgBox.Show(this._veiwForm, Globals.LangResource.Error["insert_disabled"], MessageBoxButtons.OK);
				return false;
			}
			else if (formMode == QueryTypes.Update && !this._allowUpdate)
			{
				MsgBox.Show(this._veiwForm, Globals.LangResource.Error["update_disabled"], MessageBoxButtons.OK);
				return false;
			}
			if (!base.OpenChildForm(formMode)) return false;

			if (this.BeforeOpeningChildForm != null)
			{
				BeforeOpeningChildFormEventArg e = new BeforeOpeningChildFormEventArg(formMode, null);

				this.BeforeOpeningChildForm(this, e);

				if (e.Cancel == false)
				{
					if (e.ChildForm == null)
					{
						return false;
					}

					return this.OpenChildForm(formMode, e.ChildForm);
				}
			}

			return true;
		}

		/// <summary>
		/// True only when a cell is active and lies below the fixed header rows.
		/// </summary>
		public virtual bool IsRowSelected()
		{
			if (this._flexGrid.ActiveCell == null)
			{
				return false;
			}
			else
			{
				if (this._flexGrid.ActiveCell.Row < this._flexGrid.FixedRows)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Opens the child form modally, then updates the grid to match what was saved. For Update,
		/// the active row's key is handed to the form. After the dialog, the key is read again and,
		/// if positive, that row is refreshed. When the form's QueryType is Insert after the
		/// dialog, the form's saved key is used to add a new row, and the form's key is then reset
		/// to 0.
		/// </summary>
		public override bool OpenChildForm(QueryTypes formMode, FormBase chidForm)
		{
			if (chidForm == null) throw new Exception("Child form not set.");

			if (!base.OpenChildForm(formMode, chidForm)) return false;


			switch (formMode)
			{
				case QueryTypes.Update:

					if (!this.IsRowSelected())
					{
						MsgBox.Show(chidForm, Globals.LangResource.Error["no_row_selected_for_edit"], MessageBoxButtons.OK);
						return false;
					}

					if (this.SetPrimaryKeyValue())
					{
						chidForm.PrimaryKeyValue = this._primaryKeyValue;

						chidForm.QueryType = formMode;

						// ShowDialog blocks until the child form closes, so everything below runs
						// after the user has saved or cancelled.
						chidForm.ShowDialog(this._veiwForm);

						// Re-read from the active row, so the key reflects the row the grid points
						// at after the dialog.
						if (this.SetPrimaryKeyValue())
						{
							if (this._primaryKeyValue > 0)
							{
								ColumnBase column = this.GetPrimaryColumn();

								// For a single-row refresh the where clause on the key is added only
								// for this refresh and removed right after, so later full loads are
								// not filtered to one record.
								bool onlyUpdatedRow = this._autoRefreshMode == AutoRefreshTypes.OnlyUpdatedRow;
								if (onlyUpdatedRow)
									this.AddWhere(new WhereClause(column.ColumnName, DataTypes.Integer, ComparisionTypes.Equal, this._primaryKeyValue));

								this.RefreshUpdatedValuesInGrid(this._primaryKeyValue);

								if (onlyUpdatedRow)
									this.WhereStatement.Remove(column.ColumnName);

								if (chidForm.QueryType != QueryTypes.Insert)
									return true;
							}
						}
						if (chidForm.QueryType == QueryTypes.Insert)
						{
							this.PrimaryKeyValue = chidForm.PrimaryKeyValue; //Assign accending primary key value here after save.

							this.InsertNewRowInGrid(this.PrimaryKeyValue);

						}

						chidForm.PrimaryKeyValue = 0;
					}
					else throw new Exception("Invalid Primary key value.");

					break;
				case QueryTypes.Insert:
					// After the dialog, the form's key is taken as the new record's key, and a
					// grid row for it is added if the query finds that record.
					chidForm.ShowDialog(this._veiwForm);

					this.PrimaryKeyValue = chidForm.PrimaryKeyValue; //Assign accending primary key value here after save.

					this.InsertNewRowInGrid(this.PrimaryKeyValue);

					break;
				default:
					chidForm.ShowDialog(this._veiwForm);
					break;
			}

			return true;
		}

		/// <summary>
		/// Fetches a single record by primary key and adds it to the grid without a full reload.
		/// The key filter stays in the presenter's where statement only long enough to build the
		/// SQL, then is removed so later loads are not limited to this record.
		/// </summary>
		private void InsertNewRowInGrid(int primaryKeyValue)
		{
			this._queryBldr.SelectedColumns = this._selectedColumns;
			this._queryBldr.SelectedTables = this._selectedTables;
			this._queryBldr.WhereStatement.Clear();
			this._queryBldr.JoinClause = this._joinClause;
			this._queryBldr.WhereStatement.SelectedTableList = this._selectedTables;

			ColumnBase column = this.GetPrimaryColumn();
			this._queryBldr.AddWhere(new WhereClause(column.ColumnName, DataTypes.Integer, ComparisionTypes.Equal, this._primaryKeyValue));
			this.AddWhere(new WhereClause(column.ColumnName, DataTypes.Integer, ComparisionTypes.Equal, this._primaryKeyValue));

			this._sql = this.BuildQuery();
			this.WhereStatement.Remove(column.ColumnName);

			this.ExecuteSelectSQL(this._sql);

			if (this.FormDataTable != null && this.FormDataTable.Rows.Count > 0)
			{
				// A top insert goes directly below the header rows. When the grid has only header
				// rows, the row count is grown instead of calling InsertRow. Otherwise the record
				// is appended as the new last row.
				if (Config.InsertNewRecordInTheTopOfGrid)
				{
					if (this._flexGrid.Rows == this._flexGrid.FixedRows)
						this._flexGrid.Rows = this._flexGrid.Rows + 1;
					else
						this._flexGrid.InsertRow(this._flexGrid.FixedRows, 1);

					this._gridPresenter.GridLoader.LoadDataInRow(this._flexGrid.FixedRows, this.FormDataTable.Rows[0]);
				}
				else
				{
					this._flexGrid.Rows = this._flexGrid.Rows + 1;
					this._gridPresenter.GridLoader.LoadDataInRow(this._flexGrid.Rows - 1, this.FormDataTable.Rows[0]);
				}

				this._flexGrid.Invalidate();
			}

		}

		public AutoRefreshTypes AutoRefreshMode
		{
			get { return this._autoRefreshMode; }
			set { this._autoRefreshMode = value; }
		}

		/// <summary>
		/// OnlyUpdatedRow rebuilds the select, which the caller has filtered to the edited key, and
		/// overwrites the active row with the first result. The other two modes reload the whole
		/// grid, on this thread or on a background one.
		/// </summary>
		private void RefreshUpdatedValuesInGrid(int primaryKeyValue)
		{
			switch (this._autoRefreshMode)
			{
				case AutoRefreshTypes.OnlyUpdatedRow:

					this._sql = this.BuildQuery();
					this.ExecuteSelectSQL(this._sql);

					if (this.FormDataTable != null && this.FormDataTable.Rows.Count > 0)
					{
						this._gridPresenter.GridLoader.LoadDataInRow(this._flexGrid.ActiveCell.Row, this.FormDataTable.Rows[0]);
						this._flexGrid.Invalidate();
					}

					break;
				case AutoRefreshTypes.LoadData:
					this.LoadData();
					break;
				case AutoRefreshTypes.LoadDataAsync:
					this.LoadDataAsync();
					break;
			}
		}

		public bool Delete()
		{
			// Start the delete operation by raising RaisePresenterTaskStarted
			PresenterTaskStartedEventArgs args = this.RaisePresenterTaskStarted(QueryTypes.Delete);

			// Close the operation whether user declined delete operation
			if (args.Cancel)
				return false;

			// Listeners of PresenterTaskStarted can cancel before this permission check runs.
			if (!this._allowDelete)
			{
				MsgBox.Show(this._veiwForm, Globals.LangResource.Error["delete_disabled"], MessageBoxButtons.OK);
				return false;
			}

			// The key comes from the active row; with no row selected, nothing is deleted and
			// false is returned. Tables, columns and the physical-delete setting are copied to the
			// delete presenter just before it runs.
			if (this.SetPrimaryKeyValue())
			{
				this._deletePrsntr.PrimaryKeyValue = this._primaryKeyValue;
				this._deletePrsntr.SelectedTables = this._selectedTables;
				this._deletePrsntr.SelectedColumns = this._selectedColumns;

				this._deletePrsntr.PerformPhysicalDelete = this._performPhysicalDelete;
				return this._deletePrsntr.Delete(this._primaryKeyValue);
			}

			return false;
		}

		protected override void OnViewFormKeyDown(KeyEventArgs e)
		{
			base.OnViewFormKeyDown(e);
		}

		protected override void OnViewFormKeyPress(KeyPressEventArgs e)
		{
			base.OnViewFormKeyPress(e);

			// KeyPress reports Ctrl+letter as a control character code, so these shortcuts are
			// matched by character code rather than by Keys values.
			if (e.KeyChar == Convert.ToChar(14))  //Ctrl N pressed
			{
				this.OpenChildForm(QueryTypes.Insert);
			}
			else if (e.KeyChar == 5) //Ctrl E pressed
			{
				this.OpenChildForm(QueryTypes.Update);
			}
		}

		/// <summary>
		/// The Delete key in the grid takes the same path as Delete, including the cancel and
		/// permission checks.
		/// </summary>
		void gridPresenter_GridDeleteKeyPressed(object sender, EventArgs e)
		{
			this.Delete();
		}

		/// <summary>
		/// Selecting a row in the grid opens the edit form for it.
		/// </summary>
		void gridPresenter_GridRowSelected(object sender, EventArgs e)
		{
			this.OpenChildForm(QueryTypes.Update);
		}

		void gridPresenter_BeforeSettingCellText(object sender, BeforeSettingCellTextEventArgs e)
		{
			if (this.BeforeSettingCellText != null) this.BeforeSettingCellText(this, e);
		}

		/// <summary>
		/// The style change runs through the grid's Invoke, so it executes on the thread that owns
		/// the controls even when LoadData was started from LoadDataAsync. Any exception from the
		/// call is discarded.
		/// </summary>
		public void ChangeStyle(ProgressBarStyle style)
		{
			SimpleDelegate dlg = new SimpleDelegate(() => { _progressBar.progressBar1.MarqueeAnimationSpeed = 50; _progressBar.progressBar1.Style = style; _progressBar.progressBar1.Refresh(); });

			try
			{
				this._flexGrid.Invoke(dlg);
			}
			catch { }
		}
	}

	/// <summary>
	/// Carries the mode a child form is opened in and, once set, the form itself; ChildForm starts
	/// as null.
	/// </summary>
	public class OpenChildFormEventArgs : EventArgs
	{
		private FormBase _childForm = null;
		private QueryTypes _formMode = QueryTypes.Select;

		public OpenChildFormEventArgs(QueryTypes formMode)
		{
			this._formMode = formMode;
		}

		public FormBase ChildForm
		{
			get { return this._childForm; }
			set { this._childForm = value; }
		}

		public QueryTypes FormMode
		{
			get { return this._formMode; }
			set { this._formMode = value; }
		}
	}
}
