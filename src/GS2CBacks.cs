/*
 * Reply and push messages from the game server, each keeping its values in one object array,
 * fieldList, with one fixed slot per named property. InitializeStruct fills each slot with its
 * type name as a string, a new empty list for struct lists, or a new struct for a single nested
 * value. getFieldList builds the array on first use. CreateListValueST returns a new element only
 * for the index of a struct list and null for every other index. Setters write through
 * getFieldList, but getters read fieldList directly, so reading needs the array built first.
 */
using System.Collections.Generic;

/// <summary>
/// Reply to binding a platform account; carries no values.
/// </summary>
public class GS2CBind4399AccountBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// With zero slots, getFieldList returns an empty array and CreateListValueST has no list
		// to build elements for.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Season rank reply: the rank list, the own entry and their head rings.
/// </summary>
public class GS2CGetSeasonRankBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Slot 0 is a list of StSeasonRank and slot 1 a single StSeasonRank made here; only the
		// list gets elements from CreateListValueST.
		fieldList = new object[4];
		fieldList[0] = new List<StSeasonRank>();
		fieldList[1] = new StSeasonRank();
		// "Array.int" sits in the slot that touhuanIds casts to List<int>, so reading that
		// property before a list is stored fails the cast.
		fieldList[2] = "Array.int";
		fieldList[3] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			// Index 0 is the only struct list here; index 2 holds ints and falls through to null.
			return new StSeasonRank();
		}
		return null;
	}

	public List<StSeasonRank> seasonInfo
	{
		// This getter does not check fieldList for null, so it needs InitializeStruct,
		// getFieldList or a setter to have run before it.
		get { return (List<StSeasonRank>)fieldList[0]; }
		// Going through getFieldList means the first set builds all four slots and then replaces
		// slot 0.
		set { getFieldList[0] = value; }
	}

	public StSeasonRank mySeasonInfo
	{
		get { return (StSeasonRank)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public List<int> touhuanIds
	{
		get { return (List<int>)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int myTouhuanId
	{
		get { return (int)fieldList[3]; }
		// Slot 3 holds the string "int" until an int is set, and unboxing a string as int throws
		// InvalidCastException.
		set { getFieldList[3] = value; }
	}
}

/// <summary>
/// Flower senders rank with their head rings.
/// </summary>
public class GS2CGetSendFlowerRankBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Flower senders in slot 0 and their head ring ids in slot 1, which is a list of ints.
		fieldList = new object[2];
		fieldList[0] = new List<StSendFlowerRank>();
		fieldList[1] = "Array.int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			// Only slot 0 holds structs; the int list at slot 1 gets null.
			return new StSendFlowerRank();
		}
		return null;
	}

	public List<StSendFlowerRank> SendFlowerRank
	{
		get { return (List<StSendFlowerRank>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public List<int> touhuanIds
	{
		get { return (List<int>)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Reply with the server id.
/// </summary>
public class GS2CGetServerIdBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// One int slot; the setter and getter both use index 0.
		fieldList = new object[1];
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int serverId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Sign-in streak: the streak day and each streak reward state.
/// </summary>
public class GS2CGetSignCountInfoBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Same two-slot layout as GS2CGetSignCountRewardBack: streak states in slot 0, the streak
		// day as an int in slot 1.
		fieldList = new object[2];
		fieldList[0] = new List<StNewSignInfo>();
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			// A new StNewSignInfo for each entry of countState, the only list in this reply.
			return new StNewSignInfo();
		}
		return null;
	}

	public List<StNewSignInfo> countState
	{
		get { return (List<StNewSignInfo>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int day
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Reply to a streak reward claim: the streak day and each streak reward state.
/// </summary>
public class GS2CGetSignCountRewardBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Shares the layout of GS2CGetSignCountInfoBack, so either reply can be read with the same
		// countState and day properties.
		fieldList = new object[2];
		fieldList[0] = new List<StNewSignInfo>();
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			return new StNewSignInfo();
		}
		return null;
	}

	public List<StNewSignInfo> countState
	{
		get { return (List<StNewSignInfo>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int day
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Upload key reply: app id, key sign and the file id to upload under.
/// </summary>
public class GS2CGetTSTCode : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// An int then two strings, matching appId, sign and diyPicId by index.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int appId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string sign
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string diyPicId
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Owned head ring ids.
/// </summary>
public class GS2CGetTouhuanListBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The single slot is a list of ints, so there is no struct for CreateListValueST to make.
		fieldList[0] = "Array.int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public List<int> touhuanList
	{
		get { return (List<int>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// One vote: text, own vote state and result, open state and options.
/// </summary>
public class GS2CGetVoteInfoBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Seven slots: a long id, two strings, three ints for state, closeState and result, then
		// the option list at index 6.
		fieldList = new object[7];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = new List<StOption>();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		// The case is 6 because optionContent lives in slot 6; moving either one means changing
		// the other.
		case 6:
			return new StOption();
		}
		return null;
	}

	public long id
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string title
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string content
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int state
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int closeState
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int result
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public List<StOption> optionContent
	{
		get { return (List<StOption>)fieldList[6]; }
		set { getFieldList[6] = value; }
	}
}

/// <summary>
/// The list of votes.
/// </summary>
public class GS2CGetVoteInterfaceBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The whole reply is one list of StVote, built element by element through case 0.
		fieldList[0] = new List<StVote>();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			return new StVote();
		}
		return null;
	}

	public List<StVote> voteInfo
	{
		get { return (List<StVote>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Season week rank with head rings.
/// </summary>
public class GS2CGetWeekRankBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// Week scores in slot 0, head ring ids in slot 1.
		fieldList[0] = new List<StIncreaseRank>();
		fieldList[1] = "Array.int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			// A new StIncreaseRank for each entry of weekScore.
			return new StIncreaseRank();
		}
		return null;
	}

	public List<StIncreaseRank> weekScore
	{
		get { return (List<StIncreaseRank>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public List<int> touhuanIds
	{
		get { return (List<int>)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Follow reply naming the role.
/// </summary>
public class GS2CGuanzhuBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A single long slot for the followed role's id.
		fieldList[0] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Store receipt check reply with the product's state.
/// </summary>
public class GS2CIAPVerifyOrderBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The product is one nested struct made here, not a list, so CreateListValueST returns
		// null for every index.
		fieldList[0] = new StIAPProduct();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public StIAPProduct product
	{
		get { return (StIAPProduct)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Login reply: account id (empty before a role exists), client ip and the sign for later logins.
/// </summary>
public class GS2CLoginBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Three string slots in the order accountId, ip, sign.
		fieldList = new object[3];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string ip
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string sign
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Reply to a sign login; carries no values.
/// </summary>
public class GS2CLoginSignBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// No slots; the reply's only content is its type.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Reply to a block list change; carries no values.
/// </summary>
public class GS2CPingbiListOptionBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// No slots, as in the other value-less replies.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Own snake died: eaten players, best weight, killer name and the exp and coin won.
/// </summary>
public class GS2CPlayerDead : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Five slots: two ints, the killer name as a string at index 2, then exp and coin as ints.
		fieldList = new object[5];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int eatPlayerNum
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int maxWeight
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string killname
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int exp
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int coin
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
}

/// <summary>
/// The store products.
/// </summary>
public class GS2CProdutionListBack : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One list of StProduction, filled through case 0.
		fieldList[0] = new List<StProduction>();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		case 0:
			return new StProduction();
		}
		return null;
	}

	public List<StProduction> productions
	{
		get { return (List<StProduction>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Room found: own battle role id, room id and the battle server address.
/// </summary>
public class GS2CPushRoomInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Long, int, string, int for roleId, roomId, ip and port, the same layout GS2CWatchGame
		// uses.
		fieldList = new object[4];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int roomId
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string ip
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int port
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}

/// <summary>
/// Reply to a photo upload report; carries no values.
/// </summary>
public class GS2CUploadSuccess : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Watch reply: role id, room id and the battle server address.
/// </summary>
public class GS2CWatchGame : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Same layout as GS2CPushRoomInfo, so both carry a battle server address as ip plus port.
		fieldList = new object[4];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int roomId
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string ip
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int port
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}

/// <summary>
/// Number of watchers in the room.
/// </summary>
public class GS2CWatcherNum : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A short slot: watcherBum unboxes with a short cast, and unboxing a boxed int as short
		// throws InvalidCastException.
		fieldList[0] = "short";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public short watcherBum
	{
		get { return (short)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>Invite and share info: gems from invites, today's share gems, all share gems, the invite link.</summary>
public class GS2CGetShareBack : IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Each assignment below goes through a setter and so through getFieldList, which builds the
	/// four slots before the first value is written.
	/// </summary>
	public GS2CGetShareBack(int invitation, int dailyShare, int sumShare, string myUri)
	{
		this.invitation = invitation;
		this.dailyShare = dailyShare;
		this.sumShare = sumShare;
		this.myUri = myUri;
	}

	/// <summary>
	/// This constructor leaves fieldList null until InitializeStruct, getFieldList or a setter
	/// runs, so a getter read first would fail.
	/// </summary>
	public GS2CGetShareBack()
	{
	}

	public void InitializeStruct()
	{
		// Three int slots for the gem counts, then a string slot for myUri.
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int invitation
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int dailyShare
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int sumShare
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string myUri
	{
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}
