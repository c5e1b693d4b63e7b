/*
 * Names a List of MButtonLayout items without adding any members.
 */
using System.Collections.Generic;
using velveRex.Controls;

namespace velveRex.Controls
{
    public class MButtonLayoutCollection : System.Collections.Generic.List<MButtonLayout>
    {
    }
}
