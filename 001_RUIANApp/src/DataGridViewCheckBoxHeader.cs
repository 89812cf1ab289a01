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
}
