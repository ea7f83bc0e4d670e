namespace InterMsg
{
	/// <summary>
	/// Another character seen on the map.
	/// </summary>
	public class InterMiniGhost
	{
		public int mGhostJob;
	}
}
