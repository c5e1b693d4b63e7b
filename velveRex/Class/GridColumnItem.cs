namespace velveRex.Class
{
    /// <summary>
    /// One grid column of a saved layout: the field it shows, the column name in the grid and
    /// whether it is shown.
    /// </summary>
    public class GridColumnItem
    {
        public int Id { get; set; }

        public string FieldName { get; set; }

        public string FieldNameEx { get; set; }

        public bool Visible { get; set; }
    }
}
