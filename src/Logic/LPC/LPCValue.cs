using System.Collections.Generic;

namespace Logic.LPC
{
	/// <summary>
	/// One value of the game's LPC data: an int, a string, an array of values or a mapping from
	/// string keys to values. LPCValueFactory makes them.
	/// </summary>
	public class LPCValue
	{
		private readonly object value;

		internal LPCValue(object value)
		{
			this.value = value;
		}

		public bool IsArray
		{
			get { return value is List<LPCValue>; }
		}

		public int AsInt
		{
			get { return (int)value; }
		}

		/// <summary>
		/// The value as text; an int reads as its digits.
		/// </summary>
		public string AsString
		{
			get { return value.ToString(); }
		}

		public List<LPCValue> AsArray
		{
			get { return (List<LPCValue>)value; }
		}

		/// <summary>
		/// The keys keep the order they were added in, and adding a key already there fails.
		/// </summary>
		public OrderedDictionary<string, LPCValue> AsMapping
		{
			get { return (OrderedDictionary<string, LPCValue>)value; }
		}
	}
}
