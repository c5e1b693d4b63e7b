/*
 * Plain value type that pairs a code string, a display name and a price, each readable and
 * writable through a matching property.
 */
namespace velveRex.Controls
{
	public struct MButtonLayoutData
	{
		/// <summary>
		/// Copies the three arguments into the backing fields unchanged.
		/// </summary>
		public MButtonLayoutData(string lfcode, string name, double price)
		{
			this.lfCode = lfcode;
			this.name = name;
			this.price = price;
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
	}
}
