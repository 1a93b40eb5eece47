/*
 * Adds a focus highlight to an input control by handling its Enter and Leave events. On enter, the
 * control's current colors are saved into its ICrudeControl defaults, non-empty text is selected
 * through the supplied delegate, and the Config focus colors are applied; on leave, the saved
 * colors are restored. The control must implement ICrudeControl, since both handlers cast it.
 */
using System;
using System.Windows.Forms ;

namespace ElvaRio.WinForms.Views
{
    public class ControlEffectController
    {        
        private Control _ctrl = null;
        private ControlEffectController.DelegateSelectAllText _selectAll = null;

        public ControlEffectController(Control ctrl, ControlEffectController.DelegateSelectAllText selectAll)
        {
            _ctrl = ctrl;
            _selectAll = selectAll;
            _ctrl.Enter += new EventHandler(ctrl_Enter);
            _ctrl.Leave += new EventHandler(ctrl_Leave);
        }

        private void ctrl_Enter(object sender, EventArgs e)
        {
            OnEnterEffect();
        }

        private void ctrl_Leave(object sender, EventArgs e)
        {
            OnLeaveEffect();
        }

        public void OnEnterEffect()
        {
            ICrudeControl crudeControl = (ICrudeControl)_ctrl;
            if (!crudeControl.EnableFocusEffect) return;
            // If the control already shows the focus back color, nothing is saved, so a repeated
            // Enter cannot overwrite the real defaults with focus colors.
            if (Config.FocusBackColor != _ctrl.BackColor)
            {
                crudeControl.DefaultBackColor = _ctrl.BackColor;
                crudeControl.DefaultForeColor = _ctrl.ForeColor;
                if (_ctrl.Text.Length > 0)
                {
                    _selectAll();
                }
                _ctrl.BackColor = Config.FocusBackColor;
                _ctrl.ForeColor = Config.FocusForeColor;
            }
        }

        public void OnLeaveEffect()
        {
            ICrudeControl crudeControl = (ICrudeControl)_ctrl;
            if (!crudeControl.EnableFocusEffect) return;
            if (crudeControl.DefaultBackColor != _ctrl.BackColor)
            {
                _ctrl.BackColor = crudeControl.DefaultBackColor;
                _ctrl.ForeColor = crudeControl.DefaultForeColor;
            }
        }

        public delegate void DelegateSelectAllText();
    }
}
