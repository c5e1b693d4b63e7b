using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace velveRex.Controls
{
    /// <summary>
    /// Text box that takes only the characters its TextType allows: any text, digits, a number
    /// with up to DecimalNum decimals, or ASCII. When Max is above Min, a number outside that
    /// range is set to the nearer limit on leaving the box.
    /// </summary>
    public class blcTextBox : TextBox
    {
        private QuanotraTextType textType = QuanotraTextType.attText;
        private int decimalNum = 0;
        private double max = 0;
        private double min = 0;

        [DefaultValue(QuanotraTextType.attText)]
        public QuanotraTextType TextType
        {
            get { return textType; }
            set { textType = value; }
        }

        [DefaultValue(0)]
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }

        [DefaultValue(0D)]
        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        [DefaultValue(0D)]
        public double Min
        {
            get { return min; }
            set { min = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c))
            {
                switch (textType)
                {
                    case QuanotraTextType.attInt:
                        e.Handled = !char.IsDigit(c);
                        break;
                    case QuanotraTextType.attDouble:
                        string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, c.ToString());
                        int dot = text.IndexOf('.');
                        if (c == '.')
                            e.Handled = decimalNum <= 0 || text.IndexOf('.', dot + 1) >= 0;
                        else
                            e.Handled = !char.IsDigit(c) || (dot >= 0 && text.Length - dot - 1 > decimalNum);
                        break;
                    case QuanotraTextType.attAsc:
                        e.Handled = c > 127;
                        break;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            double value;
            if (max > min && textType != QuanotraTextType.attText && double.TryParse(Text, out value))
            {
                if (value > max) Text = max.ToString();
                else if (value < min) Text = min.ToString();
            }
            base.OnValidating(e);
        }
    }
}
