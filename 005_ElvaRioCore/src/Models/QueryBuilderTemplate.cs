/*
 * Generates SQL text for SELECT, INSERT, UPDATE and DELETE statements. It works from lists of
 * columns, tables, joins, WHERE, GROUP BY, HAVING and ORDER BY entries that callers fill through
 * the Add methods. ResetObjects creates whichever lists the query type uses and links them to one
 * shared table dictionary, so they all resolve tables against the same set. BuildQuery dispatches
 * by type to a private builder, which asks each Get...Clause method for its fragment. Every
 * fragment and the finished statement pass through an event whose handlers may replace the text.
 * Insert building also records in _fetchAutoNumber and _autoNumberSQL whether and how a
 * database-made key value can be read back.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Data;


namespace ElvaRio.Core.Models
{
    public class QueryBuilderBase<TColumn, TWhere> : IQueryBuilder
        where TColumn : ColumnBase
        where TWhere : WhereClauseBase
    {

        #region Event Declaration

        public event ClauseCreatedEventHandler ColumnClauseCreated;
        public event ClauseCreatedEventHandler FromClauseCreated;
        public event ClauseCreatedEventHandler WhereClauseCreated;
        public event ClauseCreatedEventHandler GroupByClauseCreated;
        public event ClauseCreatedEventHandler HavingClauseCreated;
        public event ClauseCreatedEventHandler InsertValuesClauseCreated;
        public event ClauseCreatedEventHandler UpdateValuesClauseCreated;
        public event ClauseCreatedEventHandler OrderByClauseCreated;
        public event QueryCreatedEventHandler QueryCreated;

        #endregion End of Event Declaration

        /// <summary>
        /// Makes GetColumnClause put DISTINCT before the select list; ResetObjects sets it back to
        /// false whenever it runs.
        /// </summary>
        protected bool _distinct;
        protected ColumnListBase<TColumn> _selectedColumns = null;
        /// <summary>
        /// One dictionary is handed to each clause list as its SelectedTableList. Replacing it
        /// through the SelectedTables setter does not update the references those lists already
        /// hold.
        /// </summary>
        protected TableDictionary _selectedTables = null;
        protected ElvaRio.Core.Collections.CrudeList<JoinClause> _joinClause = null;
        protected WhereClauseListBase<TWhere> _whereStatement = null;
        protected GroupByClauseList _groupByColumns = null;
        protected WhereClauseListBase<WhereClauseBase> _havingStatement = null;
        protected OrderByClauseList _orderByStatement = null;
        private bool _forCrystalReport = false;
        protected QueryTypes _queryType = QueryTypes.Select;
        private bool _createParameterizedCommand = false;

        /// <summary>
        /// Shared output buffer: each Build...Query clears it and returns this same instance, so a
        /// returned statement is overwritten by the next build unless it is copied.
        /// </summary>
        public StringBuilder _sb = new StringBuilder();
        protected int _autoNumber = 0;
        /// <summary>
        /// Set while building an insert when the primary key gets its value from the database (auto
        /// number, max plus one or sequence). GetColumnClause and each Build...Query reset it
        /// first.
        /// </summary>
        protected bool _fetchAutoNumber = false;
        /// <summary>
        /// Query that reads back the key just generated. GetInsertValueClause fills it for
        /// max-value and sequence keys; otherwise it is empty.
        /// </summary>
        protected string _autoNumberSQL = string.Empty;

        private bool _UseInsertSelect = false;

        /// <summary>
        /// Lists are created at once for the chosen type, so the Add methods can be used right
        /// after construction.
        /// </summary>
        public QueryBuilderBase(QueryTypes queryType)
            : base()
        {
            _queryType = queryType;
            ResetObjects();
        }

        /// <summary>
        /// Creates only lists that are still null, so changing type keeps existing entries. Select
        /// creates all seven lists. Update and Insert create the table, column, join and where
        /// lists. Delete creates the table, join and where lists only and leaves the column list
        /// null.
        /// </summary>
        private void ResetObjects()
        {
            switch (_queryType)
            {
                case QueryTypes.Select:
                    _distinct = false;

                    if (_selectedTables == null)
                    {
                        _selectedTables = new TableDictionary();
                    }

                    if (_selectedColumns == null)
                    {
                        _selectedColumns = new ColumnListBase<TColumn>();
                        _selectedColumns.SelectedTableList = _selectedTables;
                    }

                    if (_joinClause == null)
                    {
                        _joinClause = new ElvaRio.Core.Collections.CrudeList<JoinClause>();
                    }

                    if (_whereStatement == null)
                    {
                        _whereStatement = new WhereClauseListBase<TWhere>();
                        _whereStatement.SelectedTableList = _selectedTables;
                    }

                    if (_groupByColumns == null)
                    {
                        _groupByColumns = new GroupByClauseList();
                        _groupByColumns.SelectedTableList = _selectedTables;
                    }

                    if (_havingStatement == null)
                    {
                        _havingStatement = new WhereClauseListBase<WhereClauseBase>();
                        _havingStatement.SelectedTableList = _selectedTables;
                    }

                    if (_orderByStatement == null)
                    {
                        _orderByStatement = new OrderByClauseList();
                        _orderByStatement.SelectedTableList = _selectedTables;
                    }

                    break;

                case QueryTypes.Delete:
                    _distinct = false;

                    if (_selectedTables == null)
                    {
                        _selectedTables = new TableDictionary();
                    }

                    if (_joinClause == null)
                    {
                        _joinClause = new ElvaRio.Core.Collections.CrudeList<JoinClause>();
                    }

                    if (_whereStatement == null)
                    {
                        _whereStatement = new WhereClauseListBase<TWhere>();
                        _whereStatement.SelectedTableList = _selectedTables;
                    }

                    break;

                case QueryTypes.Update:
                    _distinct = false;

                    if (_selectedTables == null)
                    {
                        _selectedTables = new TableDictionary();
                    }

                    if (_selectedColumns == null)
                    {
                        _selectedColumns = new ColumnListBase<TColumn>();
                        _selectedColumns.SelectedTableList = _selectedTables;
                    }

                    if (_joinClause == null)
                    {
                        _joinClause = new ElvaRio.Core.Collections.CrudeList<JoinClause>();
                    }

                    if (_whereStatement == null)
                    {
                        _whereStatement = new WhereClauseListBase<TWhere>();
                        _whereStatement.SelectedTableList = _selectedTables;
                    }

                    break;

                case QueryTypes.Insert:
                    _distinct = false;

                    if (_selectedTables == null)
                    {
                        _selectedTables = new TableDictionary();
                    }

                    if (_selectedColumns == null)
                    {
                        _selectedColumns = new ColumnListBase<TColumn>();
                        _selectedColumns.SelectedTableList = _selectedTables;
                    }

                    if (_joinClause == null)
                    {
                        _joinClause = new ElvaRio.Core.Collections.CrudeList<JoinClause>();
                    }

                    if (_whereStatement == null)
                    {
                        _whereStatement = new WhereClauseListBase<TWhere>();
                        _whereStatement.SelectedTableList = _selectedTables;
                    }

                    break;
            }
        }

        /// <summary>
        /// Makes BuildInsertQuery write SELECT followed by the value list instead of VALUES(...).
        /// </summary>
        public bool UseInsertSelect
        {
            get { return _UseInsertSelect; }
            set { _UseInsertSelect = value; }
        }

        public bool ForCrystalReport
        {
            get { return _forCrystalReport; }
            set { _forCrystalReport = value; }
        }

        public virtual ColumnListBase<TColumn> SelectedColumns
        {
            get { return _selectedColumns; }
            set { _selectedColumns = value; }
        }

        public virtual TableDictionary SelectedTables
        {
            get { return _selectedTables; }
            set { _selectedTables = value; }
        }

        public virtual ElvaRio.Core.Collections.CrudeList<JoinClause> JoinClause
        {
            get { return _joinClause; }
            set { _joinClause = value; }
        }

        public virtual WhereClauseListBase<TWhere> WhereStatement
        {
            get { return _whereStatement; }
            set { _whereStatement = value; }
        }

        public virtual GroupByClauseList GropuByStatement
        {
            get { return _groupByColumns; }
            set { _groupByColumns = value; }
        }

        public virtual WhereClauseListBase<WhereClauseBase> HavingStatement
        {
            get { return _havingStatement; }
            set { _havingStatement = value; }
        }

        public virtual OrderByClauseList OrderByStatement
        {
            get { return _orderByStatement; }
            set { _orderByStatement = value; }
        }

        /// <summary>
        /// Changing type through this setter runs ResetObjects so that the lists the new type needs
        /// exist. BuildQuery(queryType) changes the type without doing so.
        /// </summary>
        public virtual QueryTypes QueryType
        {
            get { return _queryType; }
            set
            {
                _queryType = value;
                ResetObjects();
            }
        }

        public bool CreateParameterizedCommand
        {
            get { return _createParameterizedCommand; }
            set { _createParameterizedCommand = value; }
        }

        public int AutoNumber
        {
            get { return _autoNumber; }
            set { _autoNumber = value; }

        }

        public virtual StringBuilder BuildQuery()
        {
            return this.BuildQuery(_queryType);
        }

        /// <summary>
        /// Any exception while building is logged and turned into an empty StringBuilder, so
        /// callers get empty text rather than an exception. Examples are no tables for FROM or a
        /// list the type needs still being null. A type outside the four cases returns null.
        /// </summary>
        public virtual StringBuilder BuildQuery(QueryTypes queryType)
        {
            StringBuilder sb = null;

            try
            {
                _queryType = queryType;
                // Keeps the where list's type in step with the builder before any clause is
                // rendered.
                _whereStatement.QueryType = _queryType;

                switch (queryType)
                {
                    case QueryTypes.Delete:
                        sb = this.BuildDeleteQuery();
                        break;
                    case QueryTypes.Insert:
                        sb = this.BuildInsertQuery();
                        break;
                    case QueryTypes.Update:
                        sb = this.BuildUpdateQuery();
                        break;
                    case QueryTypes.Select:
                        sb = this.BuildSelectQuery();
                        break;
                }
            }
            catch (Exception ex)
            {
                sb = new StringBuilder();
                ElvaRio.Common.Log.LogTrace.WriteErrorLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
            }

            return sb;
        }

        /// <summary>
        /// Fragments are appended in SQL order: columns, FROM, WHERE, GROUP BY, HAVING, ORDER BY.
        /// Empty fragments are left out together with their keyword.
        /// </summary>
        private StringBuilder BuildSelectQuery()
        {
            bool isMissingSelectTable = false;
            _fetchAutoNumber = false;

            _sb.Remove(0, _sb.Length);
            StringBuilder sb = new StringBuilder();

            // The primary table is recomputed on every build, so it reflects columns added since
            // the last one.
            _selectedColumns.PrimaryTable = _selectedColumns.GetPrimaryTable();

            StringBuilder columnClause = GetColumnClause();
            if (columnClause.Length > 0)
                _sb.AppendFormat("SELECT {0}",
                    columnClause);

            StringBuilder fromClause = GetFromClause();

            // With no select list nothing has been written yet. The FROM fragment is then written
            // without the FROM keyword, and a WHERE fragment later goes in without WHERE.
            if (_sb.Length == 0)
            {
                isMissingSelectTable = true;
                _sb.AppendFormat("\n {0}", fromClause.ToString());
            }
            else
                _sb.AppendFormat("\nFROM {0}",
                    GetFromClause());

            sb = GetWhereClause();
            if (sb.Length > 0)
            {
                if (isMissingSelectTable)
                    _sb.AppendFormat("\n {0}", sb);
                else
                    _sb.AppendFormat("\n  WHERE {0}", sb);
            }

            sb = GetGroupByClause();
            if (sb.Length > 0)
                _sb.AppendFormat("\n GROUP BY {0}", sb);

            // HAVING is decided by the number of entries rather than by the rendered length, as
            // the other clauses are.
            if (_havingStatement.Count > 0)
            {
                _sb.AppendFormat("\n HAVING {0}",
                    GetHavingClause());
            }

            sb = GetOrderByClause();
            if (sb.Length > 0)
                _sb.AppendFormat("\n ORDER BY {0}", sb);

            // Passing the field by ref lets a QueryCreated handler replace _sb itself with
            // whatever builder it puts in e.Query.
            RaiseQueryCreatedEvent(ref _sb);

            return _sb;
        }

        /// <summary>
        /// Handlers receive the statement in QueryCreatedEventArgs; whatever e.Query holds
        /// afterwards is written back to the caller's variable.
        /// </summary>
        public void RaiseQueryCreatedEvent(ref StringBuilder sb)
        {
            if (QueryCreated != null)
            {
                QueryCreatedEventArgs e
                        = new QueryCreatedEventArgs(_queryType, sb);
                QueryCreated(this, e);
                sb = e.Query;
            }
        }

        /// <summary>
        /// For table T with columns Name and Code the result is INSERT INTO T(\n\tName,\n\tCode\n)
        /// VALUES(...). When UseInsertSelect is set, SELECT ... takes the place of VALUES(...).
        /// </summary>
        private StringBuilder BuildInsertQuery()
        {
            _fetchAutoNumber = false;

            _sb.Remove(0, _sb.Length);

            _selectedColumns.PrimaryTable = _selectedColumns.GetPrimaryTable();

            _sb.AppendFormat("INSERT INTO {0}",
                _selectedColumns.PrimaryTable.Name);

            // The column list is rendered before the values because GetColumnClause resets
            // _fetchAutoNumber and _autoNumberSQL. Rendering the values first would lose what
            // GetInsertValueClause records.
            _sb.AppendFormat("({0}\n)",
                GetColumnClause());

            if(_UseInsertSelect)
                _sb.AppendFormat("\n SELECT {0}",
                    GetInsertValueClause());
            else
                _sb.AppendFormat("\n VALUES({0})",
                    GetInsertValueClause());

            RaiseQueryCreatedEvent(ref _sb);

            return _sb;
        }

        /// <summary>
        /// The SET list covers every non-primary column; primary key columns are never assigned.
        /// </summary>
        private StringBuilder BuildUpdateQuery()
        {
            _fetchAutoNumber = false;
            _autoNumberSQL = string.Empty;

            _sb.Remove(0, _sb.Length);

            _selectedColumns.PrimaryTable = _selectedColumns.GetPrimaryTable();

            _sb.AppendFormat("UPDATE {0}\nSET",
                _selectedColumns.PrimaryTable.Name);

            _sb.AppendFormat("{0}",
                GetUpdateValueClause());

            StringBuilder sb = GetWhereClause();
            if (sb.Length > 0)
                _sb.AppendFormat("\nWHERE {0}",
                    sb);

            RaiseQueryCreatedEvent(ref _sb);

            return _sb;
        }

        private StringBuilder BuildDeleteQuery()
        {
            _fetchAutoNumber = false;

            _sb.Remove(0, _sb.Length);

            // Delete has no column list, so the target table comes from the where list's primary
            // table.
            _whereStatement.PrimaryTable = _whereStatement.GetPrimaryTable();

            _sb.AppendFormat("DELETE FROM {0}",
                _whereStatement.PrimaryTable.Name);

            StringBuilder sb = GetWhereClause();
            if (sb.Length > 0)
                _sb.AppendFormat("\nWHERE {0}",
                    sb);

            RaiseQueryCreatedEvent(ref _sb);

            return _sb;
        }

        /// <summary>
        /// The Add methods append to the lists ResetObjects created; an Add whose list the current
        /// type does not create hits a null list.
        /// </summary>
        public virtual TColumn AddColumn(TColumn column)
        {
            return _selectedColumns.Add(column);
        }

        public virtual Table AddTable(Table table)
        {
            // An insert targets exactly one table, so a second AddTable throws.
            if(_queryType == QueryTypes.Insert && _selectedTables.Count == 1)
                throw new Exception("Only one table can be added in the table list in case of Insert Query.");

            return _selectedTables.Add(table);
        }

        public virtual JoinClause AddJoin(JoinClause newJoin)
        {
            return _joinClause.Add(newJoin);
        }

        public virtual TWhere AddWhere(TWhere clause)
        {
            return _whereStatement.Add(clause);
        }

        public virtual GroupByClause AddGroupBy(GroupByClause clause)
        {
            return _groupByColumns.Add(clause);
        }

        public virtual WhereClauseBase AddHaving(WhereClauseBase clause)
        {
            return _havingStatement.Add(clause);
        }

        public virtual OrderByClause AddOrderBy(OrderByClause clause)
        {
            return _orderByStatement.Add(clause);
        }

        /// <summary>
        /// Removes a comma only when it is the very last character. Text ending in anything else,
        /// including whitespace after a comma, is returned unchanged, as the same instance.
        /// </summary>
        public StringBuilder RemoveLastComma(StringBuilder sb)
        {
            if (sb.Length > 0)
                sb.Replace(",", string.Empty, sb.Length - 1, 1);
            return sb;
        }

        /// <summary>
        /// For selects each column becomes either ColumnName as Alias or the column's own select
        /// text. For other types each becomes a bare column name. An auto-number primary key is
        /// left out and only sets _fetchAutoNumber, since the database supplies its value.
        /// </summary>
        public virtual StringBuilder GetColumnClause()
        {
            _fetchAutoNumber = false;
            _autoNumberSQL = string.Empty;

            StringBuilder sb = new StringBuilder();
            if (_queryType == QueryTypes.Select)
            {
                if (_distinct)
                {
                    sb.Append(" DISTINCT");
                }

                foreach (TColumn t in _selectedColumns)
                {
                    ColumnBase column = (ColumnBase)t;

                    if (column.ColumnAlias.Trim().Length > 0)
                        sb.AppendFormat("\n\t {0} as {1},", column.ColumnName, column.ColumnAlias);
                    else
                        sb.AppendFormat("\n\t{0},", column.GetSelectClause(_selectedColumns.SelectedTableList, _forCrystalReport));
                }
            }
            else
            {
                foreach (TColumn t in _selectedColumns)
                {
                    ColumnBase column = (ColumnBase)t;

                    if (column.ColumnKeyType == ColumnKeyTypes.Primary && column.NewIDSource == NewIDSources.AutoNumer)
                    {
                        _fetchAutoNumber = true;
                        continue;
                    }

                    sb.AppendFormat("\n\t{0},", column.ColumnName);
                }
            }

            // Every entry ends with a comma, so removing the last one leaves a valid list; with no
            // columns the text stays empty.
            RemoveLastComma(sb);

            if (ColumnClauseCreated != null)

            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                ColumnClauseCreated(this, e);
                sb = e.QueryClause;
            }
            return sb;
        }

        /// <summary>
        /// Without joins, all selected tables are listed comma-separated with their aliases. With
        /// joins, the text starts from the first join's left table and adds each join's right
        /// table, so a table that appears in no join is not listed.
        /// </summary>
        public virtual StringBuilder GetFromClause()
        {

            if (_selectedTables.Count == 0)
                throw new Exception(@"No tables found for the [FROM] clause");

            StringBuilder sb = new StringBuilder();

            if (_joinClause.Count == 0)//no join
            {
                foreach (Table t in _selectedTables.Values)
                {
                    if (sb.Length > 0)
                        sb.AppendFormat("\n\t, {0} {1}", t.Name, t.Alias);
                    else
                        sb.AppendFormat("{0} {1}", t.Name, t.Alias);

                }
            }
            else //with join
            {
                if (_joinClause.Count > 0)
                {
                    sb.AppendFormat("{0} {1}", _joinClause[0].LeftTable.Name, _joinClause[0].LeftTable.Alias);

                    foreach (JoinClause clause in _joinClause)
                    {
                        string joinType = string.Empty;
                        // A join type outside these four leaves joinType empty, so only the table
                        // name comes before ON.
                        switch (clause.JoinType)
                        {
                            case JoinType.InnerJoin:
                                joinType = @"INNER JOIN";
                                break;
                            case JoinType.OuterJoin:
                                joinType = @"FULL OUTER JOIN";
                                break;
                            case JoinType.LeftJoin:
                                joinType = @"LEFT JOIN";
                                break;
                            case JoinType.RightJoin:
                                joinType = @"RIGHT JOIN";
                                break;
                        }

                        // A non-blank Multiple_join is used as the whole ON condition. Otherwise
                        // one column from each side is equated, e.g. INNER JOIN Orders o ON c.Id =
                        // o.CustId.
                        if (clause.Multiple_join.Trim().Length > 0)
                        {
                            sb.AppendFormat("\n\t {0} {1} {2} ON {3} ",
                                    joinType, clause.RightTable.Name,
                                    clause.RightTable.Alias, clause.Multiple_join);
                        }
                        else
                        {
                            sb.AppendFormat("\n\t {0} {1} {2} ON {3}.{4} = {5}.{6}",
                                joinType, clause.RightTable.Name,
                                clause.RightTable.Alias, clause.LeftTable.Alias,
                                clause.LeftTable_ColumnName, clause.RightTable.Alias,
                            clause.RightTable_ColumnName);
                        }
                    }
                }
            }

            RemoveLastComma(sb);

            if (FromClauseCreated != null)

            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                FromClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        public virtual StringBuilder GetGroupByClause()
        {
            StringBuilder sb = _groupByColumns.GetGroupByClause();

            if (GroupByClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                GroupByClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        /// <summary>
        /// The having list renders like a WHERE condition and gets the same report flag.
        /// </summary>
        public virtual StringBuilder GetHavingClause()
        {
            StringBuilder sb = _havingStatement.GetWhereClause(_forCrystalReport);

            if (HavingClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                HavingClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        /// <summary>
        /// Builds the value items in column order, so it must line up with GetColumnClause. Only an
        /// auto-number primary key adds nothing here, matching its omission from the column list.
        /// </summary>
        public virtual StringBuilder GetInsertValueClause()
        {
            _autoNumberSQL = string.Empty;

            StringBuilder sb = new StringBuilder();

            foreach (TColumn t in _selectedColumns)
            {
                ColumnBase column = (ColumnBase)t;

                if (column.ColumnKeyType == ColumnKeyTypes.Primary)
                {
                    switch (column.NewIDSource)
                    {
                        // The database generates this value, so no item is written; only the flag
                        // records that the key must be read back.
                        case NewIDSources.AutoNumer:
                            _fetchAutoNumber = true;
                            break;

                        // The value is written as a subquery one above the current maximum; the
                        // connection's null replacement makes an empty table yield 1. Afterwards
                        // _autoNumberSQL becomes the same query without + 1, which after the
                        // insert returns the key just used.
                        case NewIDSources.MaxValue:
                            _fetchAutoNumber = true;
                            _autoNumberSQL = string.Format("SELECT ({0}) + 1 FROM {1}",
                            Globals.Connection.DBFunctions.IsNull(" MAX(" + column.ColumnName + ")", "0"),
                            _selectedColumns.PrimaryTable.Name);

                            sb.AppendFormat("\n\t({0}),", _autoNumberSQL);
                            _autoNumberSQL = string.Format("SELECT ({0}) FROM {1}",
                            Globals.Connection.DBFunctions.IsNull(" MAX(" + column.ColumnName + ")", "0"),
                            _selectedColumns.PrimaryTable.Name);

                            break;

                        // CustomValue holds the expression written as the value. The text before
                        // its first dot names the sequence whose current value is read back:
                        // ORDER_SEQ.NEXTVAL gives SELECT ORDER_SEQ.CURRVAL FROM dual. Split always
                        // returns at least one element, so that query is always set.
                        case NewIDSources.Sequence:
                            _fetchAutoNumber = true;
                            string seq = (column.CustomValue == null) ? string.Empty : column.CustomValue.ToString();
                            sb.AppendFormat("\n\t{0},", seq);
                            string[] seqs = seq.Split('.');
                            if (seqs != null && seqs.Length > 0)
                            {
                                _autoNumberSQL = string.Format("SELECT {0}.CURRVAL FROM dual", seqs[0]);
                            }

                            break;

                        // The database date function is written as the key value, and nothing is
                        // set up for reading it back.
                        case NewIDSources.SystemDateTime:
                            sb.AppendFormat("\n\t{0},", Globals.Connection.DBFunctions.DBDateFunction);
                            break;

                        // CustomValue is written after ColumnBase.GetDBValue converts it for the
                        // column's data type.
                        case NewIDSources.None:
                        case NewIDSources.CustomValue:
                            sb.AppendFormat("\n\t{0},",
                                ColumnBase.GetDBValue(column.DataType, column.CustomValue, _forCrystalReport));
                            break;
                    }
                }
                else
                {
                    // Non-key columns take the database date function when marked SystemDateTime,
                    // and their own value otherwise.
                    if (column.NewIDSource == NewIDSources.SystemDateTime)
                        sb.AppendFormat("\n\t{0},", Globals.Connection.DBFunctions.DBDateFunction);
                    else
                        sb.AppendFormat("\n\t{0},", column.GetDBValue(_forCrystalReport));
                }
            }

            sb = RemoveLastComma(sb);

            if (InsertValuesClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                InsertValuesClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        /// <summary>
        /// Each assignment ends with a newline, tab and comma. Columns A and B give " A = v1\n\t, B
        /// = v2\n\t" once the trailing comma is removed.
        /// </summary>
        public virtual StringBuilder GetUpdateValueClause()
        {
            StringBuilder sb = new StringBuilder();

            foreach (TColumn t in _selectedColumns)
            {
                ColumnBase column = (ColumnBase)t;

                if (column.ColumnKeyType != ColumnKeyTypes.Primary)
                {
                    if (column.NewIDSource == NewIDSources.SystemDateTime)
                        sb.AppendFormat(" {0} = {1}\n\t,", column.ColumnName, Globals.Connection.DBFunctions.DBDateFunction);
                    else
                        sb.AppendFormat(" {0} = {1}\n\t,", column.ColumnName, column.GetDBValue(_forCrystalReport));
                }
            }

            sb = RemoveLastComma(sb);

            if (UpdateValuesClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                UpdateValuesClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        /// <summary>
        /// The where list renders the text; a WhereClauseCreated handler may replace it through
        /// e.QueryClause before it is returned.
        /// </summary>
        public virtual StringBuilder GetWhereClause()
        {
            StringBuilder sb = _whereStatement.GetWhereClause(_forCrystalReport);

            if (WhereClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                WhereClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        public virtual StringBuilder GetOrderByClause()
        {
            StringBuilder sb = _orderByStatement.GetOrderByClause();

            if (OrderByClauseCreated != null)
            {
                ClauseCreatedEventArgs e
                        = new ClauseCreatedEventArgs(_queryType, sb);
                OrderByClauseCreated(this, e);
                sb = e.QueryClause;
            }

            return sb;
        }

        /// <summary>
        /// Raises WhereClauseCreated for text built elsewhere; unlike GetWhereClause, a handler's
        /// replacement of e.QueryClause is not passed back.
        /// </summary>
        public virtual void RaiseWhereClauseCreated(QueryTypes queryType, System.Text.StringBuilder sb)
        {
            if (WhereClauseCreated != null)
            {
                WhereClauseCreated(this, new ClauseCreatedEventArgs(queryType, sb));
            }
        }

        /// <summary>
        /// Unlike RaiseQueryCreatedEvent, this does not read e.Query back, so a handler's
        /// replacement builder is discarded.
        /// </summary>
        public virtual void RaiseQueryCreated(QueryTypes queryType, StringBuilder sb)
        {
            if (QueryCreated != null)
            {
                QueryCreated(this, new QueryCreatedEventArgs(queryType, sb));
            }
        }

    }

    /// <summary>
    /// Shares the column-list base, so group-by entries resolve tables through the same
    /// SelectedTableList as the builder's other lists.
    /// </summary>
    public class GroupByClauseList : ColumnListBase<GroupByClause>
    {
        public GroupByClauseList()
            : base()
        {
        }

        /// <summary>
        /// Joins the non-blank entries with newline, tab and comma. Entries a and b give
        /// a\n\t,b\n\t after the trailing comma is removed; with no entries the result is empty.
        /// </summary>
        public StringBuilder GetGroupByClause()
        {
            StringBuilder sb = new StringBuilder();
            string currentWhereClause = string.Empty;
            Table table = null;
            GetPrimaryTable();

            foreach (GroupByClause si in this)
            {
                table = GetTable(si);

                currentWhereClause = si.GetGroupByClause(SelectedTableList);
                
                if (currentWhereClause.Trim().Length > 0)
                {
                    sb.AppendFormat("{0}\n\t,", currentWhereClause); 
                }
            }

            // Each written entry ends with a comma, so the character removed here is that comma;
            // the check skips the removal when nothing was written.
            if (sb.Length > 1)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            return sb;
        }

    }
}
