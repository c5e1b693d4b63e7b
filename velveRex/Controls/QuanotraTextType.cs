/*
 * Declares four text kinds; the remaining names are aliases of those values.
 */
using System.Windows.Forms;

namespace velveRex.Controls
{
    public enum QuanotraTextType { attText, attInt, attDouble ,attAsc, Normal = attText, String = attText, Integer = attInt, Decimal = attDouble, 小数型 = attDouble, Number = attAsc }
}
