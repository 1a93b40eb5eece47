/*
 * Builds one SQL condition for a column, either from values given to the constructor or from input
 * controls read at build time. Control-bound constructors check the comparison type and store the
 * controls. GetWhereClause then copies the controls' current values into the base fields through
 * SetControlValuesToObject, returns an empty string when no usable value remains, and otherwise
 * formats column, operator and value by data type. Sub-clauses added with AddSubClause are
 * appended inside parentheses. Because controls are re-read on every call, one instance yields
 * different text as the user edits.
 */
using System;
using System.Text;
using System.Windows.Forms ;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms.Models
{
    public class WhereClause : WhereClauseBase
    {
        /// <summary>
        /// Source of the single or lower value; its CrudeValue replaces _value each time GetValue
        /// runs.
        /// </summary>
        private ICrudeControl _control = null;
        /// <summary>
        /// Upper-bound source for BETWEEN and NOT_BETWEEN.
        /// </summary>
        private ICrudeControl _toControl = null;
        /// <summary>
        /// Its checked state becomes the base IsCheckBox when values are collected.
        /// </summary>
        private CheckBox _CheckBox_Select = null;        

        public WhereClause() { }
        public WhereClause(string columnName, DataTypes dataType, ComparisionTypes comparision, object value)
            : base(LogicOperator.NULL, columnName, dataType, comparision, value) { }
        public WhereClause(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, object value)
            : base(logic, columnName, dataType, comparision, value) { }

        public WhereClause(string columnName, DataTypes dataType, ComparisionTypes comparision, object fromValue, object toValue)
            : base(LogicOperator.NULL, columnName, dataType, comparision, fromValue, toValue) { }
        public WhereClause(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, object fromValue, object toValue)
            : base(logic, columnName, dataType, comparision, fromValue, toValue) { }

        public WhereClause(string columnName, DataTypes dataType, ComparisionTypes comparision, ICrudeControl control)
            : this(LogicOperator.NULL, columnName, dataType, comparision, control) { }
        public WhereClause(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, ICrudeControl control)
        {
            // Only BETWEEN is refused here; NOT_BETWEEN passes with a null upper control.
            if (comparision == ComparisionTypes.BETWEEN)
                throw new Exception("FromValue and ToValue has to be passed for BETWEEN comparision type");
            Initialize(logic, columnName, dataType, comparision, control, null, null);
        }
        public WhereClause(string columnName, DataTypes dataType, ComparisionTypes comparision, ICrudeControl fromControl, ICrudeControl toControl, CheckBox isCheckBox)            
            : this(LogicOperator.NULL, columnName, dataType, comparision, fromControl, toControl, isCheckBox) { }
        public WhereClause(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, ICrudeControl fromControl, ICrudeControl toControl, CheckBox isCheckBox)
        {
            // The two-control form is limited to the two range comparisons.
            if (comparision != ComparisionTypes.BETWEEN && comparision != ComparisionTypes.NOT_BETWEEN)
                throw new Exception("FromValue and ToValue is allowed only for the comparisionType BETWEEN");
            Initialize(logic, columnName, dataType, comparision, fromControl, toControl, isCheckBox);
        }
        private void Initialize(LogicOperator logic, string columnName, DataTypes dataType, ComparisionTypes comparision, ICrudeControl fromControl, ICrudeControl toControl, CheckBox isCheckBox)
        {
            // Sets the base fields directly; _value and _toValue are not touched until the
            // controls are read.
            _logicalOperator = logic;
            _dataType = dataType;
            _columnName = columnName;
            _comparision = comparision;
            _control = fromControl;
            _toControl = toControl;            
            _CheckBox_Select = isCheckBox;
        }

        public CheckBox CheckBox_Select { get { return _CheckBox_Select; } set { _CheckBox_Select = value; } }
        public object FromValue{ get { return _value; } set { _value = value; } }
        public object ToValue { get { return _toValue; } set { _toValue = value; } }
        public ComparisionTypes Comparision { get { return _comparision; } set { _comparision = value; } }
        public bool IsCaseSensetive { get { return _isCaseSensetive; } set { _isCaseSensetive = value; } }

        /// <summary>
        /// Returns the child clause, not this one, so further sub-clauses can be chained onto it.
        /// </summary>
        public  WhereClause AddSubClause(WhereClause clause)
        {
            base.AddSubClause(clause);
            return clause;
        }
        public LogicOperator LogicalOperator {get {return _logicalOperator;}set {_logicalOperator = value;}}        
        public override object GetToValue()
        {
            // With a bound control the stored value is overwritten on every call; otherwise the
            // earlier value is returned.
            if (_toControl != null) _toValue = _toControl.CrudeValue;
            return _toValue;
        }
        public override object GetValue()
        {
            if (_control != null) _value = _control.CrudeValue;
            return _value;
        }

        public override bool GetValue_CheckBox()
        {
            // False when no checkbox is attached.
            if (_CheckBox_Select != null)
                if (_CheckBox_Select.Checked)
                    return true;
            
            return false;
        }


        public virtual void SetToValue()
        {
            _toValue = GetToValue();
        }
        public void SetControlValuesToObject(bool forCrystalReport)
        {
            _value = GetValue();
            _toValue = GetToValue();
            base.IsCheckBox = GetValue_CheckBox();
        }
        public string GetDBValue(object value)
        {
            return GetDBValue(value, false);
        }
        public string GetDBValue(object value,bool forCrystalReport)
        {
            return ElvaRio.Core.Models.ColumnBase.GetDBValue(DataType, value, forCrystalReport);
        }
        public string GetWhereClause(TableDictionary  tableList)
        {
            return GetWhereClause(tableList, false);
        }
        public string GetWhereClause(TableDictionary tableList, bool forCrystalReport)
        {
            // With no stored values and no controls there is nothing to compare, so an empty
            // string is returned.
            if (_value == null && _toValue == null && _control == null && _toControl == null) return string.Empty;
            SetControlValuesToObject(forCrystalReport);

            // Range comparisons need both ends to format as non-blank database values; if either
            // is blank the whole condition, sub-clauses included, is dropped.
            if (_comparision == ComparisionTypes.BETWEEN || _comparision == ComparisionTypes.NOT_BETWEEN)
            {
                if (GetDBValue(_value).Trim().Length == 0 || GetDBValue(_toValue).Trim().Length == 0) return string.Empty;
            }
            else
            {
                // Other comparisons need a non-empty value that also formats to a non-blank
                // database value.
                if (_value == null || _value.ToString().Length == 0)
                    return string.Empty;
                //SETTING ANOTHER CONDITION - RESTRICT WHERE CLAUSE GENERATION IF VALUE IS NULL STR. THIS RESTRICTS WHERE CLAUSE IF
                //                      GET_DB_VALUE RETURNS NULL STR.
                if (GetDBValue(_value).Trim().Length == 0)
                    return string.Empty;
            }

            if (DataType == DataTypes.NUMERIC && GetDBValue(_value).Trim().Length == 0)
            {                    
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            // Data types with no case below leave the builder empty before any sub-clauses are
            // added.
            switch (DataType)
            {
                case DataTypes.VARCHAR:
                    // Unless case-sensitive, the column is wrapped in Lower().
                    if (_isCaseSensetive)
                    {
                        sb.Append(GetTableAliasedColumn(tableList,forCrystalReport));
                    }
                    else
                        sb.AppendFormat("Lower({0})", GetTableAliasedColumn(tableList, forCrystalReport));
                    switch (_comparision)
                    {
                        case ComparisionTypes.STARTS_WITH:
                            // Single quotes are doubled so the value stays inside the literal;
                            // STARTS_WITH with O'Brien gives " LIKE 'O''Brien%'".
                            sb.AppendFormat(" LIKE '{0}%'" ,GetDisplayValue().Replace("'","''")); 
                            break;
                        case ComparisionTypes.ENDS_WITH:
                            sb.AppendFormat(" LIKE N'%{0}'", GetDisplayValue().Replace("'", "''")); 
                            break;
                        case ComparisionTypes.CONTAINS:
                            // CONTAINS with ab on a case-insensitive column gives "Lower(<column>)
                            // LIKE N'%ab%' ".
                            sb.AppendFormat(" LIKE N'%{0}%' ", GetDisplayValue().Replace("'", "''")); 
                            break;
                        case ComparisionTypes.DOES_NOT_CONTAIN:
                            sb.AppendFormat(" NOT LIKE N'%{0}%' ", GetDisplayValue().Replace("'", "''")); 
                            break;
                        case ComparisionTypes.EQUAL:
                        case ComparisionTypes.DOES_NOT_EQUAL:
                            // Equality uses the database-formatted value instead of the escaped
                            // display value.
                            sb.AppendFormat(" {0} {1} " , GetOperator(_comparision) , GetDBValue(_value, forCrystalReport));
                            break;
                        // Any other comparison on a text column throws with a localized message.
                        default:
                            throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"],_comparision.ToString(),_dataType.ToString()));
                    }
                    break;
                case DataTypes.NUMERIC:                
                case DataTypes.DATE:
                case DataTypes.DATETIME:
                case DataTypes.TIME:
                    if (DataType == DataTypes.DATE)
                    {
                        // Date columns pass the column expression through the connection's
                        // GetDBDate before comparing.
                        sb.Append(Globals.Connection.GetDBDate(GetTableAliasedColumn(tableList, forCrystalReport)));
                    }
                    else
                    {
                           sb.Append(GetTableAliasedColumn(tableList, forCrystalReport));
                    }
                    switch (_comparision)
                    {
                        case ComparisionTypes.BETWEEN:
                            // A range on a DATETIME column gives "<column> BETWEEN <from> AND <to>
                            // " with both ends database-formatted.
                            sb.AppendFormat(" BETWEEN {0} AND {1} ", GetDBValue(_value,forCrystalReport), GetDBValue(_toValue,forCrystalReport));
                            break; 
                        case ComparisionTypes.NOT_BETWEEN:
                            sb.AppendFormat(" NOT BETWEEN {0} AND {1} ", GetDBValue(_value,forCrystalReport), GetDBValue(_toValue,forCrystalReport));
                            break;
                        case ComparisionTypes.STARTS_WITH:
                        case ComparisionTypes.ENDS_WITH:
                        case ComparisionTypes.CONTAINS:
                        // Pattern comparisons are refused for numeric, date and time columns.
                        case ComparisionTypes.DOES_NOT_CONTAIN:
                            throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"],_comparision.ToString(),_dataType.ToString()));                            
                        default:
                            // Remaining comparisons map through GetOperator, which throws for any
                            // it has no symbol for.
                            sb.AppendFormat(" {0} {1} ", GetOperator(_comparision), GetDBValue(_value, forCrystalReport));
                            break;
                    }
                    break;
                case DataTypes.BOOLEAN:
                    sb.Append(GetTableAliasedColumn(tableList, forCrystalReport));
                    switch (_comparision)
                    {
                        // Booleans allow only equality and inequality.
                        case ComparisionTypes.EQUAL:
                        case ComparisionTypes.DOES_NOT_EQUAL:
                            sb.AppendFormat(" {0} {1} " , GetOperator(_comparision) , GetDBValue(_value,forCrystalReport));
                            break;
                        default:
                            throw new Exception(string.Format(Globals.LangResource.Error["invalid_comparision_type"],_comparision.ToString(),_dataType.ToString()));
                    }
                    break;                
            }            
            // Sub-clauses wrap the result in parentheses, joined by the first sub-clause's logical
            // operator; "A = 1 " becomes "(A = 1 AND <sub-clauses>)".
            if (_subClauses.Count > 0)
            {
                sb.Insert(0, "(");
                sb.AppendFormat("{0} {1}", _subClauses[0].LogicalOperator.ToString(), _subClauses.GetWhereClause(forCrystalReport));
                sb.Append(")");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Maps a comparison to its SQL symbol; DOES_NOT_EQUAL becomes "!=", and range or pattern
        /// comparisons throw.
        /// </summary>
        private string  GetOperator (ComparisionTypes comparision)
        {
            string op = string.Empty;
            switch (comparision) {
                case ComparisionTypes.EQUAL:op = "=";break;
                case ComparisionTypes.GREATERTHAN:op = ">";break;
                case ComparisionTypes.GREATERTHAN_OR_EQUAL:op = ">=";break;
                case ComparisionTypes.DOES_NOT_EQUAL:op ="!=";break;
                case ComparisionTypes.LESSTHAN:op = "<";break;
                case ComparisionTypes.LESSTHAN_OR_EQUAL:op = "<=";break;
                default:
                    throw new Exception(string.Format("Operator can't be generated for the ComparisionTypes =>{0}" , comparision.ToString()));                    
            }
            return op;
        }
    }
}
