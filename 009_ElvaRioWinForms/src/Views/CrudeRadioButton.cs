/*
 * A radio button whose checked state is read and written as an untyped value, with a configurable
 * reset mode that runs before an event notifies listeners. CrudeValue maps straight onto Checked,
 * and ResetValue applies the reset mode and then raises ValueReseted. The constructor creates the
 * designer container first and then attaches a ControlEffectController, which gets this control
 * and the empty SelectText callback. The default colors, font style and EnableFocusEffect are only
 * stored and returned; nothing in this class reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    public class CrudeRadioButton : RadioButton, ICrudeControl
    {
        #region events

        /// <summary>
        /// Raised by ResetValue after the reset mode has been applied, with this control as the
        /// sender and a new, empty EventArgs.
        /// </summary>
        public event ValueResetedEventHandler ValueReseted;

        #endregion

        #region variables

        private System.ComponentModel.IContainer components = null;

        private Color _defaultBackColor = Color.YellowGreen;
        private FontStyle _defaultStyle = FontStyle.Regular;
        private Color _defaultForeColor = Color.Black;

        private ControlEffectController _controlEffect = null;

        /// <summary>
        /// Starts as Empty, so a control that is never configured becomes unchecked when ResetValue
        /// runs.
        /// </summary>
        private ValueResetTypes _resetValueType = ValueResetTypes.Empty;
        private bool _enableFocusEffect = true;

        #endregion

        #region constructor/destructor

        public CrudeRadioButton()
        {
            InitializeComponent();
            // The callback passed here is SelectText, which has an empty body, so any call the
            // controller makes through it has no effect.
            _controlEffect = new ControlEffectController(this, SelectText);
        }

        #endregion

        #region properties

        
        protected override void OnPaint(PaintEventArgs pe)
        {                       
            base.OnPaint(pe);            
        }

        #region interface

        #region public

        public object CrudeValue
        {
            get
            {
                return this.Checked;
            }
            set
            {
                // The value is unboxed directly, so a null value or any non-bool value throws
                // instead of being converted.
                this.Checked = (bool) value;
            }
        }

        #endregion

        #endregion


        #endregion

        #region properties

        public bool EnableFocusEffect
        {
            get { return _enableFocusEffect; }
            set { _enableFocusEffect = value; }
        }

        #region interface

        #region public

        public ValueResetTypes ValueResetType
        {
            get
            {
                return _resetValueType;
            }
            set
            {
                this._resetValueType = value;
            }
        }

        #endregion

        #region properties

        public System.Drawing.Color DefaultBackColor
        {
            get { return _defaultBackColor; }
            set { _defaultBackColor = value; }
        }


        #endregion

        #endregion

        #region properties

        public System.Drawing.FontStyle DefaultStyle
        {
            get { return _defaultStyle; }
            set { _defaultStyle = value; }
        }

        public System.Drawing.Color DefaultForeColor
        {
            get { return _defaultForeColor; }
            set { _defaultForeColor = value; }
        }


        #endregion

        #region Interface

        #region public

        public void ResetValue()
        {
            
             // Empty clears the checked state and keeps the caption text; any other value, including
             // NoChange, leaves the control untouched before the event still fires.
             switch (this._resetValueType)
             {
                case ValueResetTypes.Empty:
                    this.Checked = false;                   
                    break;
                case ValueResetTypes.NoChange:
                        break;
             }

             // Raising is skipped when there are no subscribers, but the reset above has already
             // taken effect by then.
             if (ValueReseted != null)
             {
                 ValueReseted(this, new EventArgs());
             }
        }

        #region privates

        private void SelectText()
        {
        }

        #endregion
        
        #endregion


        #endregion

        public void SetFocus()
        {
            this.Focus();
        }        

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on an explicit dispose;
            // base.Dispose still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion
    }
}
