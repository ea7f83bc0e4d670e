/*
 * Gives each test class a fresh client: the main character, one map ghost and both soul-chain
 * tables that the expected tip strings rely on.
 */
using System.Collections.Generic;
using System.Globalization;
using InterMsg;

namespace InterMsg.Tests
{
	static class TipClient
	{
		// A client with main character 7 (job 101), ghost 9 (job 100) and both soul-chain tables.
		public static InterClient Create ()
		{
			// Fixes the culture so that decimals such as 12.5 format with a dot on any machine.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			InterClient client = new InterClient ();
			client.mMainCharacter.mID = 7;
			client.mMainCharacter.mJob = 101;
			client.mMap.mMiniGhosts[9] = new InterMiniGhost { mGhostJob = 100 };
			// The rows for position 0 and flag 101 come second, so the expected strings need
			// lookups that match past the first row.
			client.SetLingHunSuoLianDefList (new List<LingHunSuoLianDef> {
				new LingHunSuoLianDef { selfPos = 5, needName = "戒指" },
				new LingHunSuoLianDef { selfPos = 0, needName = "项链" },
			});
			client.SetLingHunSuoLianMaxDefList (new List<LingHunSuoLianMaxDef> {
				new LingHunSuoLianMaxDef { group = 4, flag = 105, valueDic = { [0] = 300 } },
				new LingHunSuoLianMaxDef { group = 4, flag = 101, valueDic = { [0] = 200 } },
			});
			return client;
		}
	}
}
