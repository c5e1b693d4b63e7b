namespace PLUManager
{
    /// <summary>
    /// State of the tare window's tool bar: adding a row, editing a row, or browsing.
    /// </summary>
    public enum ButtonState
    {
        Append,
        Modify,
        Browse
    }
}
