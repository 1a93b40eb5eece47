/*
 * A column definition whose value comes either from a bound input control or from a fixed custom
 * value. Every constructor chains into the last one, which passes the key, ID-source and message
 * settings to ColumnBase and keeps the control. GetValue prefers the custom value; otherwise it
 * reads the control, with special rules for a few control types, so disabled or unchecked date
 * pickers yield an empty string. Dispose also disposes the bound control when it is a WinForms
 * Control, and SetFocus moves focus to that control.
 */
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms.Models
{
    public class ControlColumn : ColumnBase
    {
        private ICrudeControl _control = null;

        /// <summary>
        /// Defaults used by the shorter overloads: not a key, user-provided ID, empty display name
        /// and error message, and no custom value.
        /// </summary>
        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control)
            : this(columnName, dataType, control, ColumnKeyTypes.NotAKey, NewIDSources.UserProvided, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Builds a column with no control. GetValue then returns customValue when it is non-null
        /// and null otherwise.
        /// </summary>
        public ControlColumn(string columnName, DataTypes dataType, object customValue)
            : this(columnName, dataType, null, ColumnKeyTypes.NotAKey, NewIDSources.UserProvided, string.Empty, string.Empty, customValue)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType, NewIDSources newIDSource)
            : this(columnName, dataType, control, columnKeyType, newIDSource, string.Empty, string.Empty)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType)
            : this(columnName, dataType, control, columnKeyType, NewIDSources.UserProvided)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType, string displayFieldName)
            : this(columnName, dataType, control, columnKeyType, NewIDSources.UserProvided, displayFieldName, string.Empty)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType, string displayFieldName, string customErrorMessage)
            : this(columnName, dataType, control, columnKeyType, NewIDSources.UserProvided, displayFieldName, customErrorMessage)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType, NewIDSources newIDSource, string displayFieldName, string customErrorMessage)
            : this(columnName, dataType, control, columnKeyType, newIDSource, displayFieldName, customErrorMessage, null)
        {
        }

        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, NewIDSources newIDSource, bool removeEscapeCharacters)
            : this(columnName, dataType, control, ColumnKeyTypes.NotAKey, newIDSource, string.Empty, string.Empty, null)
        {
        }

        /// <summary>
        /// Every overload ends here. The control may be null, as in the custom-value overload.
        /// </summary>
        public ControlColumn(string columnName, DataTypes dataType, ICrudeControl control, ColumnKeyTypes columnKeyType, NewIDSources newIDSource, string displayFieldName, string customErrorMessage, object customValue)
            : base(columnName, dataType, columnKeyType, newIDSource, string.Empty, false, displayFieldName, customErrorMessage, customValue, null)
        {
            _control = control;
        }

        /// <summary>
        /// The control is disposed only on an explicit dispose, not from the finalizer path, and
        /// only once. The base dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    if (_control is System.Windows.Forms.Control)
                    {
                        ((System.Windows.Forms.Control)_control).Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        public ICrudeControl Control
        {
            get
            {
                return _control;
            }
            set
            {
                _control = value;
            }
        }

        /// <summary>
        /// Any exception thrown while reading or checking the value is swallowed, and whatever
        /// value was read up to that point is returned.
        /// </summary>
        public override object GetValue()
        {
            object value = null;
            try
            {
                // A non-null custom value wins even when a control is bound.
                if (_customValue != null)
                    value = _customValue;
                else if (_control != null)
                {
                    try
                    {
                        // Types are matched by full type name in upper case, so a subclass of
                        // these controls falls through to the generic CrudeValue branch.
                        if (_control.GetType().ToString().ToUpper().Equals("ELVARIO.WINFORMS.VIEWS.CRUDENEPALIDATEPICKER"))
                        {
                            // A disabled Nepali date picker yields an empty string instead of its
                            // value.
                            if (((CrudeNepaliDatePicker)_control).Enabled)
                                value = _control.CrudeValue;
                            else
                                value = "";
                        }
                        else if (_control.GetType().ToString().ToUpper().Equals("ELVARIO.WINFORMS.VIEWS.CRUDEDATETIMEPICKER"))
                        {
                            // With the checkbox shown, the Checked state alone decides: an
                            // unchecked picker yields an empty string even when it is enabled.
                            if (((CrudeDateTimePicker)_control).ShowCheckBox)
                            {
                                if (((CrudeDateTimePicker)_control).Checked)
                                    value = _control.CrudeValue;
                                else
                                    value = "";
                            }
                            else // If showCheckBox=false, Value should be provided only when the Enabled flag is true.
                            {
                                if (((CrudeDateTimePicker)_control).Enabled)
                                    value = _control.CrudeValue;
                                else
                                    value = "";
                            }

                        }
                        else if (_control.GetType().ToString().ToUpper().Equals("ELVARIO.WINFORMS.VIEWS.CRUDEMULTICOLUMNCOMBO"))
                        {
                            // When Tag is set, the typed text is returned instead of CrudeValue.
                            if (((CrudeMultiColumnCombo)_control).Tag != null)
                                value = ((CrudeMultiColumnCombo)_control).Text;
                            else
                                value = _control.CrudeValue;
                        }
                        else
                        {
                            value = _control.CrudeValue;
                        }
                    }
                    catch
                    {
                        //may be due to invalid datetime
                    }
                }

                // A null from the control, or from a failed read, is returned directly before the
                // type check.
                if (value == null)
                    return value;

                System.Type valueType = value.GetType();

                // None of the recognized data types converts the value; it is returned as read.
                switch (_dataType)
                {
                    case DataTypes.Text:
                    case DataTypes.Email:
                    case DataTypes.Password:
                        {
                            break;
                        }
                    case DataTypes.Number:
                    case DataTypes.MoneyDecimal:
                    case DataTypes.Decimal:
                    case DataTypes.MoneyDouble:
                    case DataTypes.Double:
                        {
                            // Check if the valueType is any of the number data types.
                            if (valueType == typeof(byte) ||
                                valueType == typeof(int) ||
                                valueType == typeof(double) ||
                                valueType == typeof(float) ||
                                valueType == typeof(long) ||
                                valueType == typeof(decimal) ||
                                valueType == typeof(short) ||
                                valueType == typeof(uint) ||
                                valueType == typeof(ulong) ||
                                valueType == typeof(sbyte) ||
                                valueType == typeof(ushort))
                            {
                            }
                            else if (valueType == typeof(string))
                            {
                            }
                            break;
                        }

                    case DataTypes.Date:
                    case DataTypes.DateTime:
                        {
                            break;
                        }

                    case DataTypes.Bool:
                        {
                            if (valueType == typeof(bool))
                            {
                            }
                            break;
                        }

                    case DataTypes.OrdinalBoolString:
                        {
                            if (valueType == typeof(bool))
                            {
                            }
                            break;
                        }

                    case DataTypes.ColorSetting:
                        {
                            break;
                        }

                    default:
                        // Replace strips the placeholder, e.g. a resource text 'Invalid data type
                        // {0}' becomes 'Invalid data type'. The exception is caught below, so an
                        // unrecognized data type still returns the value as read.
                        throw new System.Exception(Globals.LangResource.Error["invalid_data_type"].Replace(" {0}", string.Empty));
                }


            }
            catch (System.Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// The base step runs first, then the control step. This requires a bound control: for a
        /// custom-value column _control is null and the call throws NullReferenceException.
        /// </summary>
        public override void SetFocus()
        {
            base.SetFocus();
            _control.SetFocus();
        }
    }
}
