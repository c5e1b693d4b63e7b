namespace velveRex.Class
{
    /// <summary>
    /// Holder for the expressions an import applies to field values; FieldItems only makes one.
    /// </summary>
    public class ExpressionsManager
    {
    }
}
