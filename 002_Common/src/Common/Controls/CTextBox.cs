/*
 * A TextBox subclass that adds no behavior of its own.
 */
using System.Windows.Forms;


namespace Common.Controls
{
    public class CTextBox : TextBox
    {
        public CTextBox()
        {
        }
    }
}
