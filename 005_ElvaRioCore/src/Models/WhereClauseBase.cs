/*
 * Renders the SQL condition for one column filter. A clause holds a column, a data type, a
 * comparison, one or two values and an AND/OR operator. GetWhereClause first refreshes those
 * values through GetValue, GetToValue and GetValue_CheckBox. It then returns an empty string when
 * a needed value is missing or blank. Otherwise it picks SQL text by data type and comparison, and
 * wraps any sub-clauses in parentheses after its own condition. WhereClauseListBase sets QueryType
 * on each clause before calling it and joins the non-empty results.
 */
using System;
using System.Data;
using System.Text;

using ElvaRio.Common;

namespace ElvaRio.Core.Models
{
    public class WhereClauseBase : ColumnBase
    {
        protected LogicOperator _logicalOperator = LogicOperator.And;
        protected object _toValue = null;
        /// <summary>
        /// True compares text as stored. False wraps the column in Lower() and lowercases the
        /// value, for string clauses only.
        /// </summary>
        protected bool _isCaseSensetive = true;
        private bool _isCheckBox = false;

        /// <summary>
        /// Initial comparison for clauses built with the parameterless constructor; the other
        /// constructors always overwrite it.
        /// </summary>
        protected ComparisionTypes _comparision = ComparisionTypes.StartsWith;

        /// <summary>
        /// Each instance starts with its own empty list. GetWhereClause reads Count on it, so the
        /// SubClauses setter must not be given null.
        /// </summary>
        protected WhereClauseListBase<WhereClauseBase> _subClauses = new WhereClauseListBase<WhereClauseBase>();

        public WhereClauseBase() :
            base()
        {
        }

        public WhereClauseBase(string columnName, DataTypes dataType, ComparisionTypes comparision, object value) :
            this(LogicOperator.And, columnName, dataType, comparision, value)
        {
        }

        public WhereClauseBase(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, object value) :
            base()
        {
            // The one-value form cannot supply an upper bound, so it rejects Between.
            // CheckBox_Between and NOT_BETWEEN are not checked here.
            if (comparision == ComparisionTypes.Between)
                throw new Exception("FromValue and ToValue has to be passed for BETWEEN comparision type");
            Initialize(logic, columnName, dataType, comparision, value, null);
        }

        /// <summary>
        /// Only Select makes GetWhereClause use the caller's table list; any other type resolves
        /// the column against a new, empty TableDictionary.
        /// </summary>
        private QueryTypes _queryType = QueryTypes.Select;
        /// <summary>
        /// This is used to check whether the query is used for 
        /// Report query or Data Entry query to GetColumn Value with or with 
        /// prefix of table
        /// </summary>
        public QueryTypes QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }

        public WhereClauseBase(string columnName, DataTypes dataType, ComparisionTypes comparision, object fromValue, object toValue) :
            this(LogicOperator.And, columnName, dataType, comparision, fromValue, toValue)
        {
        }

        public WhereClauseBase(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, object fromValue, object toValue) :
            base()
        {
            // The two-value form accepts only Between. The other range kinds, CheckBox_Between and
            // NOT_BETWEEN, can be chosen only through the Comparision property.
            if (comparision != ComparisionTypes.Between)
                throw new Exception("FromValue and ToValue is allowed only for the comparisionType BETWEEN");
            Initialize(logic, columnName, dataType, comparision, fromValue, toValue);
        }

        /// <summary>
        /// The from value goes into the inherited _value field, the same one that FromValue reads
        /// and writes.
        /// </summary>
        private void Initialize(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, object fromValue, object toValue)
        {
            this._logicalOperator = logic;
            this._dataType = dataType;
            this._columnName = columnName;
            this._comparision = comparision;
            this._value = fromValue;
            this._toValue = toValue;
        }

        public bool IsCheckBox
        {
            get
            {
                return _isCheckBox;
                
            }
            set { _isCheckBox = value; }
        }

        /// <summary>
        /// Values set here or by a constructor are replaced on every GetWhereClause call with
        /// whatever GetValue and GetToValue return.
        /// </summary>
        public object FromValue
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// Get To Value, for Numeric ">" and date between can be pass only one value
        /// At the time of isvalid, we will not check whether 2 values are not 
        /// </summary>
        public object ToValue
        {
            get
            {
                return this._toValue;
            }
            set { this._toValue = value; }
        }

        /// <summary>
        /// The base version always throws. Any subclass whose clauses are rendered must override
        /// it, because GetWhereClause reaches it through SetControlValuesToObject.
        /// </summary>
        public virtual object GetToValue()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetToValue()
        {
            this._toValue = this.GetToValue();
        }

        public virtual void Set_IsCheckBox()
        {
            // Casts GetValue() to bool. A null result throws NullReferenceException, and a
            // non-bool result throws InvalidCastException.
            _isCheckBox =(bool)GetValue();
        }

        /// <summary>
        /// Sub-clauses are rendered after this clause's own condition, inside the same parentheses.
        /// </summary>
        public virtual WhereClauseBase AddSubClause(WhereClauseBase clause)
        {
            return this._subClauses.Add(clause);
        }

        public ComparisionTypes Comparision
        {
            get { return this._comparision; }
            set { this._comparision = value; }
        }

        /// <summary>
        /// For SQL Case Sensetive purpose in IBM DB2 database
        /// </summary>
        public bool IsCaseSensetive
        {
            get { return _isCaseSensetive; }
            set { _isCaseSensetive = value; }
        }

        public virtual WhereClauseListBase<WhereClauseBase> SubClauses
        {
            get
            {
                return _subClauses;
            }

            set
            {
                _subClauses = value;
            }
        }

        /// <summary>
        /// For SubClause there is no need of entering logiocal operator. as there will
        /// be only single SubClause. which can be added from the main where clause.
        /// so Put Add SubClause inside where clause class
        /// </summary>
        public LogicOperator LogicalOperator
        {
            // The containing list joins this clause to the previous one with this operator and
            // writes NULL as AND. For a clause's first sub-clause, the operator is written between
            // the parent condition and the sub-clause group.
            get { return _logicalOperator; }
            set { _logicalOperator = value; }
        }

        /// <summary>
        /// If the methods in this class is used to Extract value from
        /// the value frm Screen, then we will use this property to orderBy values.
        /// if the query is being used for the WhereClause of the query this property
        /// will be set to true. This will not have any effect if the GetValue()
        /// method is overrided in the sub class
        /// </summary>
        public void SetControlValuesToObject(bool forCrystalReport)
        {
            // The order is the from value, then the to value, then the check-box state. Any of
            // these calls throws if the matching getter is not implemented.
            _value = GetValue();
            _toValue = GetToValue();
            _isCheckBox = GetValue_CheckBox();
        }

        public string GetDBValue(object value)
        {
            return GetDBValue(value, false);
        }

        public string GetDBValue(object value, bool forCrystalReport)
        {
            // Formatting is delegated to the static ColumnBase.GetDBValue, keyed by this clause's
            // DataType.
            return ColumnBase.GetDBValue(this.DataType, value, forCrystalReport);
        }

        private string GetColumnName()
        {
            // Cuts the text at the first dot: "s.student_name" gives "student_name", and "a.b.c"
            // gives "b.c". A name without a dot is returned unchanged.
            int lastDot = _columnName.IndexOf(".");
            if (lastDot > -1)
            {
                return _columnName.Substring(lastDot + 1, _columnName.Length - (lastDot + 1));
            }
            return _columnName;
        }

        public string GetWhereClause(TableDictionary tableList)
        {
            return GetWhereClause(tableList, false);
        }

        public string GetWhereClause(TableDictionary tableList, bool forCrystalReport)
        {
            // Refreshing from the getters comes first, so every check below sees the current
            // values rather than the constructor's.
            SetControlValuesToObject(forCrystalReport);
            // A clause with no value at either end renders as empty, so the list leaves it out
            // entirely.
            if (this._value == null && this._toValue == null) 
                return string.Empty; 
            else
            {
                string result = string.Empty;
                // Range comparisons need both ends to format to non-blank database text.
                // CheckBox_Between also needs IsCheckBox to be true, or the clause drops out.
                if (_comparision == ComparisionTypes.Between || _comparision == ComparisionTypes.CheckBox_Between || _comparision == ComparisionTypes.NOT_BETWEEN)
                {
                    if (GetDBValue(this._value).Trim().Length == 0 || GetDBValue(this._toValue).Trim().Length == 0)
                        return string.Empty;

                    if (_comparision == ComparisionTypes.CheckBox_Between) //for checkbox between return empty if not checked
                        if (!this.IsCheckBox)
                            return string.Empty;
                }
                else
                {
                    // Single-value comparisons drop out when the value is null, has empty ToString
                    // text, or formats to blank database text.
                    if ((this._value == null) || (this._value.ToString().Length == 0))
                    {
                        return string.Empty;
                    }
                    if (GetDBValue(this._value).Trim().Length == 0)
                        return string.Empty;
                }

                if (this._dataType == DataTypes.Number && GetDBValue(this._value).Trim().Length == 0)
                {
                    return string.Empty;
                }
                else
                {
                    StringBuilder columnValueBulder = new StringBuilder();
                    // The fresh dictionary is empty, so for Insert, Update, Delete or None the
                    // column is resolved without the caller's tables.
                    TableDictionary newTableList = new TableDictionary();
                    if (this._queryType == QueryTypes.Select)
                        newTableList = tableList;

                    // Only String, Boolean and the listed numeric and date types have a case.
                    // Other data types, such as Unicode or ComboItem, add no condition text.
                    switch (this._dataType)
                    {
                        case DataTypes.String:
                            if (_isCaseSensetive)
                            {
                                columnValueBulder.Append(this.GetTableAliasedColumn(newTableList, forCrystalReport));
                            }
                            else
                                columnValueBulder.AppendFormat("Lower({0})", this.GetTableAliasedColumn(newTableList, forCrystalReport));
                            // LIKE patterns use the display text with each single quote doubled.
                            // For example, StartsWith on O'Neil gives LIKE 'O''Neil%'. Equals and
                            // NotEquals use the raw value formatted through GetDBValue instead.
                            string displayValue = _isCaseSensetive ? this.GetDisplayValue() : this.GetDisplayValue().ToLower();
                            switch (this._comparision)
                            {
                                case ComparisionTypes.StartsWith:
                                    columnValueBulder.AppendFormat(" LIKE '{0}%'", displayValue.Replace("'", "''"));
                                    break;
                                case ComparisionTypes.EndsWith:
                                    columnValueBulder.AppendFormat(" LIKE '%{0}'", displayValue.Replace("'", "''"));
                                    break;
                                case ComparisionTypes.Exists:
                                    columnValueBulder.AppendFormat(" LIKE '%{0}%' ", displayValue.Replace("'", "''"));
                                    break;
                                case ComparisionTypes.NotExists:
                                    columnValueBulder.AppendFormat(" NOT LIKE '%{0}%' ", displayValue.Replace("'", "''"));
                                    break;
                                case ComparisionTypes.Equals:
                                case ComparisionTypes.NotEquals:
                                    columnValueBulder.AppendFormat(" {0} {1} ", GetOperator(_comparision), GetDBValue(_isCaseSensetive ? this._value : this._value.ToString().ToLower()));
                                    break;
                                default:
                                    throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"], this._comparision.ToString(), this._dataType.ToString()));
                            }
                            break;
                        case DataTypes.Number:
                        case DataTypes.EnglishDate:
                        case DataTypes.EnglishDateTime:
                        case DataTypes.NepaliDate:
                        case DataTypes.Integer:
                        case DataTypes.Amount:
                        case DataTypes.AmountRound2:
                        case DataTypes.AmountRound:
                            if (this._dataType == DataTypes.EnglishDate)
                            {
                                columnValueBulder.Append(this.GetTableAliasedColumn(newTableList, forCrystalReport));
                            }
                            else
                            {
                                columnValueBulder.Append(this.GetTableAliasedColumn(newTableList, forCrystalReport));
                            }
                            
                            switch (this._comparision)
                            {
                                // Range kinds write "BETWEEN <from> AND <to>" or its NOT form,
                                // with both ends formatted by GetDBValue for the same data type.
                                case ComparisionTypes.Between:
                                    columnValueBulder.AppendFormat(" BETWEEN {0} AND {1} ", GetDBValue(this._value, forCrystalReport), GetDBValue(this._toValue, forCrystalReport));
                                    break;
                                case ComparisionTypes.CheckBox_Between:
                                    if (this.IsCheckBox)
                                        columnValueBulder.AppendFormat(" BETWEEN {0} AND {1} ", GetDBValue(this._value, forCrystalReport), GetDBValue(this._toValue, forCrystalReport));
                                    break;
                                case ComparisionTypes.NOT_BETWEEN:
                                    columnValueBulder.AppendFormat(" NOT BETWEEN {0} AND {1} ", GetDBValue(this._value, forCrystalReport), GetDBValue(this._toValue, forCrystalReport));
                                    break;
                                // Text-pattern comparisons are rejected for numeric and date
                                // types, using the localized invalid_comparision_type message with
                                // the comparison and type names filled in.
                                case ComparisionTypes.StartsWith:
                                case ComparisionTypes.EndsWith:
                                case ComparisionTypes.Exists:
                                case ComparisionTypes.NotExists:
                                    throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"], this._comparision.ToString(), this._dataType.ToString()));
                                // Every other comparison gets its symbol from GetOperator. For
                                // example, GreaterOrEquals with 5 writes " >= " followed by 5 as
                                // GetDBValue formats it.
                                default:
                                    columnValueBulder.AppendFormat(" {0} {1} ", GetOperator(_comparision), GetDBValue(this._value, forCrystalReport));
                                    break;
                            }
                            break;
                        // Boolean columns allow only Equals and NotEquals; any other comparison
                        // throws the localized error.
                        case DataTypes.Boolean:
                            columnValueBulder.Append(this.GetTableAliasedColumn(newTableList, forCrystalReport));
                            switch (this._comparision)
                            {
                                case ComparisionTypes.Equals:
                                case ComparisionTypes.NotEquals:
                                    columnValueBulder.AppendFormat(" {0} {1} ", GetOperator(_comparision), GetDBValue(this._value, forCrystalReport));
                                    break;
                                default:
                                    throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"], this._comparision.ToString(), this._dataType.ToString()));
                            }
                            break;
                    }
                    // Only the first sub-clause's operator is written, as its ToString text
                    // without upper-casing. The sub-list then joins its own entries in upper case.
                    // For example, own condition "t1.a = 1 " with an Or sub-clause gives "(t1.a =
                    // 1 Or " + the sub-list text + ")".
                    if (this._subClauses.Count > 0)
                    {
                        columnValueBulder.Insert(0, "(");
                        columnValueBulder.AppendFormat("{0} {1}", this._subClauses[0].LogicalOperator.ToString(), this._subClauses.GetWhereClause(forCrystalReport));
                        columnValueBulder.Append(")");
                    }
                    return columnValueBulder.ToString();
                }
            }
        }

        /// <summary>
        /// Maps the six comparisons that have a symbol; NotEquals is written as "!=". Any other
        /// comparison throws, naming the comparison in the message.
        /// </summary>
        private string GetOperator(ComparisionTypes comparision)
        {
            string result = string.Empty;
            switch (comparision)
            {
                case ComparisionTypes.Equals:
                    result = "=";
                    break;
                case ComparisionTypes.GreaterThan:
                    result = ">";
                    break;
                case ComparisionTypes.GreaterOrEquals:
                    result = ">=";
                    break;
                case ComparisionTypes.NotEquals:
                    result = "!=";
                    break;
                case ComparisionTypes.LessThan:
                    result = "<";
                    break;
                case ComparisionTypes.LessOrEquals:
                    result = "<=";
                    break;
                default:
                    throw new Exception(string.Format("Operator can't be generated for the ComparisionTypes =>{0}", comparision.ToString()));
            }
            return result;
        }
    }
}
