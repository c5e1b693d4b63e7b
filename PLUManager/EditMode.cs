namespace PLUManager
{
    /// <summary>
    /// What the PLU window's Save writes: SelectRow updates the grid row loaded into the fields,
    /// BatchSet inserts the fields as a new PLU, Edit inserts the rows pasted into the grid.
    /// </summary>
    public enum EditMode
    {
        SelectRow,
        BatchSet,
        Edit
    }
}
