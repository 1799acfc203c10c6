/*
 * Checks each keystroke against the current culture's separators and sign, so the accepted symbols
 * change with the user's regional settings.
 */
using System.Globalization;
using System.Windows.Forms;

namespace GRBase.components
{
    /// <summary>
    /// A TextBox that refuses the keys that cannot be part of a number.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public int AllowedDecimalPlaces { get; set; }

        public bool AllowGroupSeparator { get; set; }

        public bool AllowNegative { get; set; }

        public bool AllowSpace { get; set; }

        public string CustomFormat { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            NumberFormatInfo formato = CultureInfo.CurrentCulture.NumberFormat;
            string tecla = e.KeyChar.ToString();

            // Control characters such as Backspace always pass. The decimal separator is accepted
            // only once and only when decimals are allowed, and the negative sign only at the
            // start and only once; for example, in pt-BR a second ',' typed into "12,5" is
            // refused.
            bool aceita = char.IsDigit(e.KeyChar)
                || char.IsControl(e.KeyChar)
                || (AllowedDecimalPlaces > 0 && tecla == formato.NumberDecimalSeparator && !Text.Contains(tecla))
                || (AllowGroupSeparator && tecla == formato.NumberGroupSeparator)
                || (AllowNegative && tecla == formato.NegativeSign && SelectionStart == 0 && !Text.Contains(tecla))
                || (AllowSpace && e.KeyChar == ' ');

            // Setting Handled to true stops the character from reaching the text.
            e.Handled = !aceita;
        }
    }
}
