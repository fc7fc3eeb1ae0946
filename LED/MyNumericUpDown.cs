/*
 * Numeric spin box whose emptied mouse wheel handler ignores scrolling.
 */
using System.Windows.Forms;

namespace LED
{
    class MyNumericUpDown : NumericUpDown
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }
    }
}
