/*
 * Declares five expression choices, ending with eoNull, implicitly numbered 0 to 4.
 */
using velveRex.Class;

namespace velveRex.Class
{
    public enum ExpressionsOption { eoExpressionsRide, eoExpressionsExcept, eoExpressionsPlus, eoExpressionsDecrease, eoNull }

    
}
