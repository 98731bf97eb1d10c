/*
 * Provides a double-buffered DataGridView where Enter moves the current cell one column right,
 * wrapping to the first column of the next row, instead of the grid's own Enter handling; Escape
 * is swallowed and other keys go to the base class.
 */
using System.Windows.Forms;

namespace CalvaDex
{
    public class CustomDGView : System.Windows.Forms.DataGridView
    {
        public CustomDGView()
        {
            this.DoubleBuffered = true;

        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            
                switch (e.KeyData)
                {
                    case System.Windows.Forms.Keys.Return:
                        if (this.CurrentCell != null)
                        {
                            int ColIndex = this.CurrentCell.ColumnIndex;
                            int RowIndex = this.CurrentCell.RowIndex;
                            if (RowIndex != NewRowIndex)
                            {
                                // On the last column, -1 plus the +1 below gives column 0 of the
                                // next row; with 3 columns, cell (2,4) moves to (0,5).
                                if (ColIndex == this.Columns.Count - 1)
                                {
                                    ColIndex = -1;
                                    RowIndex += 1;
                                }
                                // Past the last row the current cell stays where it is.
                                if (RowIndex < this.RowCount)
                                    this.CurrentCell = this[ColIndex + 1, RowIndex];

                            }
                        }

                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.Escape:
                        break;
                    default:
                        base.OnKeyDown(e);
                        break;
                }
           
        }
    }
}
