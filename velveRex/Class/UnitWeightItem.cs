namespace velveRex.Class
{
    /// <summary>
    /// One unit of weight read from the database.
    /// </summary>
    public class UnitWeightItem
    {
        public int Id { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }
    }
}
