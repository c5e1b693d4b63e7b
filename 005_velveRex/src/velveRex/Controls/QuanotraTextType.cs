using System.Windows.Forms;

namespace velveRex.Controls
{
    /// <summary>
    /// Selects which characters a text box accepts; values are implicit and order-dependent.
    /// </summary>
    public enum QuanotraTextType { attText, attInt, attDouble ,attAsc}
}
