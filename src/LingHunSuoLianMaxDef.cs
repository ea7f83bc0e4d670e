using System.Collections.Generic;

namespace InterMsg
{
	/// <summary>
	/// A row of the soul-chain maximum table: the highest value of one attribute flag in one group.
	/// </summary>
	public class LingHunSuoLianMaxDef
	{
		public int group;
		public int flag;
		// Equipment position to maximum value.
		public Dictionary<int, int> valueDic = new Dictionary<int, int>();
	}
}
