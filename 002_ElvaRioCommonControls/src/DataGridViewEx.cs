/*
 * Makes Enter move to the next editable cell instead of the default move down a row, and starts
 * editing as soon as a cell is entered. When the editing control has focus, Enter arrives through
 * ProcessDialogKey. When the grid itself has focus, it arrives through ProcessDataGridViewKey.
 * Both routes call MoveToNextCell, which moves by feeding simulated Home, Down and Right keys back
 * into the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace ElvaRio.CommonControls
{
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        public DataGridViewEx():base()
        {
            this.EditMode = DataGridViewEditMode.EditOnEnter;
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if(keyData==Keys.Return)
            {
                MoveToNextCell();
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                MoveToNextCell();
                return false;
            }
            else
                return base.ProcessDataGridViewKey(e);
        }
        public void MoveToNextCell()
        {
            if(CurrentCell==null)
                return;
            int column=CurrentCell.ColumnIndex;
            int row=CurrentCell.RowIndex;
            // last stays 0 if no visible column is editable, and first holds the first visible
            // column index.
            int last=0;
            int first=-1;
            try
            {
                for(int i=0;i<Columns.Count;i++)
                {
                    if(Columns[i].Visible)
                    {
                        if(!Columns[i].ReadOnly)
                            last=i;
                        if(first<0)
                            first = i;
                    }
                }
            }
            catch{}
            // Leaving the last visible editable column wraps to the next row, for example with
            // columns 0 read-only, 1 and 2 editable: from column 2 of row 0, Home and Down reach
            // column 0 of row 1, then one Right lands on column 1.
            if(column==last)
            {
                if(row!=Rows.Count-1)
                {
                    ProcessDataGridViewKey(new KeyEventArgs(Keys.Home));
                    ProcessDataGridViewKey(new KeyEventArgs(Keys.Down));
                    // Each visible read-only column passed costs one Right press, and the loop
                    // stops at the first editable one.
                    for(int i = first;i<Columns.Count;i++)
                    {
                        if(Columns[i].Visible)
                        {
                            if(Columns[i].ReadOnly)
                                ProcessDataGridViewKey(new KeyEventArgs(Keys.Right));
                            else
                                return;
                        }
                    }
                }
                else
                    ProcessDataGridViewKey(new KeyEventArgs(Keys.Right));
            }
            else
                ProcessDataGridViewKey(new KeyEventArgs(Keys.Right));
        }
    }
}
