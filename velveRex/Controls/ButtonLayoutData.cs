namespace velveRex.Controls
{
	/// <summary>
	/// One PLU picked for a key: code, name, price and member price. Like MButtonLayoutData it is
	/// a value type, so a changed copy leaves the stored item unchanged.
	/// </summary>
	public struct ButtonLayoutData
	{
		public ButtonLayoutData(string lfcode, string name, double price, double memPrice)
		{
			this.lfCode = lfcode;
			this.name = name;
			this.price = price;
			this.memPrice = memPrice;
		}

		private string lfCode;

		public string LfCode
		{
			get { return lfCode; }
			set { lfCode = value; }
		}

		private string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private double price;

		public double Price
		{
			get { return price; }
			set { price = value; }
		}

		private double memPrice;

		public double MemPrice
		{
			get { return memPrice; }
			set { memPrice = value; }
		}
	}
}
