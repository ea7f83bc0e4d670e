namespace InterMsg
{
	/// <summary>
	/// The player's own character, as far as the tip builders read it.
	/// </summary>
	public class InterCharacter
	{
		public int mID;
		// 100, 101 and 102 are the jobs the soul-chain wording knows.
		public int mJob;
	}
}
