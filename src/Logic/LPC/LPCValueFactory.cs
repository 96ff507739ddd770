/*
 * Builds LPCValue instances: empty arrays and mappings, filled later through AsArray and
 * AsMapping, and single string or int values wrapped as they are.
 */
using System.Collections.Generic;

namespace Logic.LPC
{
	public static class LPCValueFactory
	{
		public static LPCValue CreateArray()
		{
			return new LPCValue(new List<LPCValue>());
		}

		public static LPCValue CreateMapping()
		{
			return new LPCValue(new OrderedDictionary<string, LPCValue>());
		}

		public static LPCValue Create(string value)
		{
			return new LPCValue(value);
		}

		public static LPCValue Create(int value)
		{
			return new LPCValue(value);
		}
	}
}
