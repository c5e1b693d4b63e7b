namespace PLUManager
{
    /// <summary>
    /// Button states of the tag list: nothing picked, a menu open, a value being edited.
    /// </summary>
    public enum EnumState
    {
        e_Default,
        e_Menu,
        e_EditValue
    }
}
