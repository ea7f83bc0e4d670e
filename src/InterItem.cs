using System.Collections.Generic;

namespace InterMsg
{
	/// <summary>
	/// An item as the client holds it.
	/// </summary>
	public class InterItem
	{
		public int mTypeID;
		public int mLuck;
		public int mAddDC;
		public int mUpdDC;
		public int mAddMC;
		public int mUpdMC;
		public int mAddSC;
		public int mUpdSC;
		public int mAddAC;
		public int mUpdAC;
		public int mAddMAC;
		public int mUpdMAC;
		public int mAddHp;
		public int mAddMp;
		public int mPAccuracy;
		public int mPDodge;
		public int mCritRate;
		// Wash-pray bonus read when the tip is for the main character or no target.
		public int mWashPrayflags;
		public int mWashPrayAdd;
		// Wash-pray bonus read when the tip is for another target.
		public int washprayflags;
		public int washprayadd;
		// Soul chain: element digit and attribute flag, whether it is active, and its value.
		public int rankAttrFlag;
		public int activeFlag;
		public int rankValue;
		public int mPlusLevel;
		// Random extra attributes, keyed by InterItemExtraInfo.ExtraType.
		public Dictionary<int, string> mExtraAttr = new Dictionary<int, string>();
	}
}
