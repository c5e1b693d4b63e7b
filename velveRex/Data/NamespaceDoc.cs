namespace velveRex.Data
{
    /// <summary>
    /// Keeps the namespace velveRex.Data, which files name in a using directive although nothing
    /// of the first commit is declared in it.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
