using System.Collections.Generic;

namespace InterMsg
{
	public class InterMap
	{
		// The other characters on the map, by their id.
		public Dictionary<uint, InterMiniGhost> mMiniGhosts = new Dictionary<uint, InterMiniGhost>();
	}
}
