namespace PLUManager
{
    /// <summary>
    /// An entry of a ComboBox: the list shows Text, the code reads Value.
    /// </summary>
    public class ComboBoxItem
    {
        public string Text;
        public object Value;

        public ComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
