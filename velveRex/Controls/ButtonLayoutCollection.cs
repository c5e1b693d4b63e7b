/*
 * Holds ButtonLayout cells as a plain list, adding no members beyond List<ButtonLayout>.
 */
using System.Collections.Generic;

namespace velveRex.Controls
{
    public class ButtonLayoutCollection:List<ButtonLayout>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonLayoutCollection()
        {
        }
    }
}
