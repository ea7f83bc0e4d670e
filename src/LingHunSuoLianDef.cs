namespace InterMsg
{
	/// <summary>
	/// A row of the soul-chain table: what an equipment position needs to activate its chain.
	/// </summary>
	public class LingHunSuoLianDef
	{
		public int selfPos;
		public string needName;
	}
}
