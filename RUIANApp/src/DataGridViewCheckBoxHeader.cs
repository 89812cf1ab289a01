using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace RUIANApp
{
    /// <summary>
    /// Metoda obsluhující kliknutí na zaškrtávací okno.
    /// </summary>
    public delegate void CheckBoxClickedHandler(bool state);

    /// <summary>
    /// Třída předávající argumenty události zaškrtnutí zaškrtávacího okna ve sloupci.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor. Checked has no setter, so handlers cannot change the state.
        /// </summary>
        private bool _bChecked;
        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
        {
            _bChecked = bChecked;
        }
        public bool Checked
        {
            get { return _bChecked; }
        }
    }

    /// <summary>
    /// Záhlaví sloupce se zaškrtávacím oknem, které označí/odoznačí všechny řádky.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private const int CHECKBOX_SIZE = 13;
        /// <summary>
        /// Box bounds relative to the cell, as the click coordinates are.
        /// </summary>
        private System.Drawing.Rectangle _checkBoxBounds;
        private bool _bChecked = false;

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            _checkBoxBounds = new System.Drawing.Rectangle((cellBounds.Width - CHECKBOX_SIZE) / 2, (cellBounds.Height - CHECKBOX_SIZE) / 2, CHECKBOX_SIZE, CHECKBOX_SIZE);
            ControlPaint.DrawCheckBox(graphics, cellBounds.X + _checkBoxBounds.X, cellBounds.Y + _checkBoxBounds.Y, CHECKBOX_SIZE, CHECKBOX_SIZE, _bChecked ? ButtonState.Checked : ButtonState.Normal);
        }

        /// <summary>
        /// The grid reports header clicks (with coordinates relative to the cell) through its
        /// ColumnHeaderMouseClick event.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
            {
                DataGridView.ColumnHeaderMouseClick -= DataGridView_ColumnHeaderMouseClick;
                DataGridView.ColumnHeaderMouseClick += DataGridView_ColumnHeaderMouseClick;
            }
        }

        private void DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == ColumnIndex && _checkBoxBounds.Contains(e.X, e.Y))
            {
                _bChecked = !_bChecked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(_bChecked);
                }
                DataGridView.InvalidateCell(this);
            }
        }
    }
}
