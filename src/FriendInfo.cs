/*
 * Keeps a name, an online flag and a room name in three fields, which properties and many repeated
 * Get, Set and check methods read or write directly. Readers are public while setters are
 * protected internal, so only code in the same assembly or a subclass changes the state, and no
 * setter ties the room to the online flag. Each check method tests the online flag first and then
 * whether the room is null or empty. ToString and the virtual Describe methods pick text from the
 * name and those checks.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
public class FriendInfo
{
	/// <summary>
	/// Shared by Name and every GetNameN and SetNameN method, so a value written through any one of
	/// them is what all the others read back.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string name;

	/// <summary>
	/// Starts false, so a new instance reads as offline, and ToString reports "offline", until one
	/// of the IsOnline setters stores true.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool isOnline;

	/// <summary>
	/// Starts null; every room check goes through string.IsNullOrEmpty, so null and an empty string
	/// both count as not being in a room.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string room;

	[SpecialName]
	public string GetName1()
	{
		return name;
	}

	/// <summary>
	/// True whenever offline; when online, true only if the room is non-empty. For example, online
	/// with room "R1" gives true, online with room null gives false, and offline with room "R1"
	/// gives true.
	/// </summary>
	[SpecialName]
	public bool IsOfflineOrInRoom1()
	{
		if (GetIsOnline15())
		{
			return !string.IsNullOrEmpty(GetRoom7());
		}
		return true;
	}

	/// <summary>
	/// Writes the same field that Room, the GetRoomN methods and the other SetRoomN methods use.
	/// </summary>
	[SpecialName]
	protected internal void SetRoom1(string value)
	{
		room = value;
	}

	[SpecialName]
	public string GetRoom1()
	{
		return room;
	}

	[SpecialName]
	protected internal void SetName1(string value)
	{
		name = value;
	}

	/// <summary>
	/// Same rule as IsOfflineOrInRoom1, read through the IsOnline property and GetRoom2 instead.
	/// </summary>
	[SpecialName]
	public bool IsOfflineOrInRoom2()
	{
		if (IsOnline)
		{
			return !string.IsNullOrEmpty(GetRoom2());
		}
		return true;
	}

	[SpecialName]
	public bool IsOfflineOrInRoom3()
	{
		if (GetIsOnline7())
		{
			return !string.IsNullOrEmpty(GetRoom2());
		}
		return true;
	}

	[SpecialName]
	public string GetRoom2()
	{
		return room;
	}

	[SpecialName]
	public bool IsOfflineOrInRoom4()
	{
		if (GetIsOnline11())
		{
			return !string.IsNullOrEmpty(GetRoom2());
		}
		return true;
	}

	/// <summary>
	/// One of many getters that read isOnline directly, so they always agree with the IsOnline
	/// property.
	/// </summary>
	[SpecialName]
	public bool GetIsOnline1()
	{
		return isOnline;
	}

	[SpecialName]
	protected internal void SetName2(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetName3(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool IsOfflineOrNotInRoom1()
	{
		// Fixed at true, so the comparison below reduces to IsNullOrEmpty(room). The result is
		// true when offline or when online without a room; online with "R1" gives false.
		bool expectEmptyRoom = true;
		if (GetIsOnline16())
		{
			return string.IsNullOrEmpty(GetRoom3()) == expectEmptyRoom;
		}
		return true;
	}

	[SpecialName]
	public bool GetIsOnline2()
	{
		return isOnline;
	}

	[SpecialName]
	protected internal void SetName4(string value)
	{
		name = value;
	}

	[SpecialName]
	public string GetRoom3()
	{
		return room;
	}

	[SpecialName]
	public string GetRoom4()
	{
		return room;
	}

	[SpecialName]
	public bool IsOnlineNotInRoom1()
	{
		bool expectEmptyRoom = true;
		if (GetIsOnline12())
		{
			// expectEmptyRoom is always true, so this equals IsNullOrEmpty(room). For example, online
			// with room "" gives true, and online with room "R1" gives false.
			return string.IsNullOrEmpty(GetRoom13()) == expectEmptyRoom;
		}
		// Offline gives false here, the opposite of the IsOfflineOrNotInRoom methods, which give
		// true for offline.
		return false;
	}

	/// <summary>
	/// Setting this alone leaves room unchanged, so an instance set offline can keep its old room
	/// name. The checks then ignore that room because they test the online flag first.
	/// </summary>
	[SpecialName]
	protected internal void SetIsOnline1(bool value)
	{
		isOnline = value;
	}

	public virtual string Describe1()
	{
		// Chooses one of three texts: the first when offline, the second when online without a
		// room, otherwise the third. IsOfflineOrNotInRoom3 is only reached while online, so here
		// it acts as IsNullOrEmpty(room). The choice and the name are passed as format arguments.
		return string.Format("Spanish/Honduras", GetName4(), (!GetIsOnline4()) ? ". Not Destroying GameObject or PhotonViews!" : (IsOfflineOrNotInRoom3() ? "Chinese/Traditional" : "BestRegion checks region: "));
	}

	[SpecialName]
	public string GetRoom5()
	{
		return room;
	}

	[SpecialName]
	protected internal void SetName5(string value)
	{
		name = value;
	}

	/// <summary>
	/// Public read of the same field the GetNameN methods return; writes are limited to the
	/// assembly and subclasses.
	/// </summary>
	public string Name
	{
		get
		{
			return name;
		}
		protected internal set
		{
			name = value;
		}
	}

	[SpecialName]
	public string GetRoom6()
	{
		return room;
	}

	public virtual string Describe2()
	{
		// Offline picks the first text. When online, IsOfflineOrInRoom3 reduces to a non-empty
		// room test, so the second text means online in a room and the third means online without
		// one.
		return string.Format("M3", GetName12(), (!GetIsOnline16()) ? "Georgian" : (IsOfflineOrInRoom3() ? "Jump" : "FindFriends failed to apply the result, as a required value wasn't provided or the friend list length differed from result."));
	}

	[SpecialName]
	protected internal void SetIsOnline2(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	protected internal void SetIsOnline3(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	protected internal void SetName6(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetIsOnline4(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	public string GetRoom7()
	{
		return room;
	}

	/// <summary>
	/// Both conditions must hold, matching IsInRoom. Online with room "R1" gives true, while online
	/// with "" or offline with "R1" gives false.
	/// </summary>
	[SpecialName]
	public bool IsOnlineInRoom1()
	{
		if (GetIsOnline16())
		{
			return !string.IsNullOrEmpty(GetRoom11());
		}
		return false;
	}

	[SpecialName]
	public string GetName2()
	{
		return name;
	}

	[SpecialName]
	public string GetRoom8()
	{
		return room;
	}

	public virtual string Describe3()
	{
		// Online with no room selects the second text, since IsOfflineOrNotInRoom4 then tests
		// IsNullOrEmpty(room); online with a room selects the third.
		return string.Format(" connected: ", GetName5(), (!GetIsOnline4()) ? "SupportLogger OnLeftRoom()." : (IsOfflineOrNotInRoom4() ? "AmbushMaestro" : "Metal"));
	}

	[SpecialName]
	public bool GetIsOnline3()
	{
		return isOnline;
	}

	[SpecialName]
	protected internal void SetIsOnline5(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	protected internal void SetRoom2(string value)
	{
		room = value;
	}

	[SpecialName]
	protected internal void SetName7(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool IsOfflineOrNotInRoom2()
	{
		// As in IsOfflineOrNotInRoom1, the constant true makes this a plain empty-room test once
		// the online branch is taken.
		bool expectEmptyRoom = true;
		if (GetIsOnline10())
		{
			return string.IsNullOrEmpty(GetRoom7()) == expectEmptyRoom;
		}
		return true;
	}

	[SpecialName]
	public bool GetIsOnline4()
	{
		return isOnline;
	}

	[SpecialName]
	public string GetName3()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetRoom3(string value)
	{
		room = value;
	}

	[SpecialName]
	public bool GetIsOnline5()
	{
		return isOnline;
	}

	public virtual string Describe4()
	{
		// IsOnlineInRoom1 is only evaluated after the online check passes, so here it reduces to a
		// non-empty room test.
		return string.Format(":   +", GetName13(), (!GetIsOnline1()) ? "OnTurnTimeEnds: Calling OnTurnCompleted" : (IsOnlineInRoom1() ? "SupportLogger OnJoinedRoom(" : " but this PhotonView does not exist! View was/is ours."));
	}

	public virtual string Describe5()
	{
		return string.Format("Using Stopwatch as precision timer for PUN.", GetName9(), (!GetIsOnline6()) ? "ar-TN" : (IsOnlineInRoom1() ? "' because you are currently not subscribed to it." : "Connecting to Multiplayer Server ..."));
	}

	[SpecialName]
	protected internal void SetRoom4(string value)
	{
		room = value;
	}

	[SpecialName]
	public string GetRoom9()
	{
		return room;
	}

	[SpecialName]
	protected internal void SetRoom5(string value)
	{
		room = value;
	}

	[SpecialName]
	public bool IsOnlineNotInRoom2()
	{
		// Like IsOnlineNotInRoom1, this is true only when online and the room is null or empty.
		// For example, online with room null gives true, and offline gives false.
		bool expectEmptyRoom = true;
		if (GetIsOnline9())
		{
			return string.IsNullOrEmpty(GetRoom1()) == expectEmptyRoom;
		}
		return false;
	}

	[SpecialName]
	public string GetName4()
	{
		return name;
	}

	[SpecialName]
	public bool GetIsOnline6()
	{
		return isOnline;
	}

	public virtual string Describe6()
	{
		// Reads the name through the Name property. The online branch splits on
		// IsOfflineOrNotInRoom1, so the second text means no room and the third means a room is
		// set.
		return string.Format("zh-TW", Name, (!GetIsOnline14()) ? "Mali" : (IsOfflineOrNotInRoom1() ? "Kannada" : "3 vs 3"));
	}

	public virtual string Describe7()
	{
		return string.Format("GC", GetName6(), (!GetIsOnline8()) ? "0.000" : (IsOfflineOrInRoom3() ? "Serbian" : "playing"));
	}

	[SpecialName]
	protected internal void SetName8(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool IsOfflineOrInRoom5()
	{
		if (GetIsOnline5())
		{
			return !string.IsNullOrEmpty(GetRoom2());
		}
		return true;
	}

	public virtual string Describe8()
	{
		// Offline takes the first text. IsOnlineInRoom2 repeats the online check, so once it
		// passes only the room decides between the other two texts.
		return string.Format("Message with byte[].Length: ", GetName13(), (!GetIsOnline14()) ? "Help" : (IsOnlineInRoom2() ? "TestingLevelIndex" : "Unable to add "));
	}

	[SpecialName]
	protected internal void SetIsOnline6(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	protected internal void SetIsOnline7(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	public string GetRoom10()
	{
		return room;
	}

	[SpecialName]
	public string GetName5()
	{
		return name;
	}

	[SpecialName]
	public bool GetIsOnline7()
	{
		return isOnline;
	}

	[SpecialName]
	protected internal void SetName9(string value)
	{
		name = value;
	}

	public virtual string Describe9()
	{
		return string.Format("=", GetName9(), (!GetIsOnline13()) ? "Directed Ground Explosion" : (IsOfflineOrInRoom6() ? "DemoBoxes" : "[/i2category]"));
	}

	[SpecialName]
	public bool IsOfflineOrNotInRoom3()
	{
		bool expectEmptyRoom = true;
		if (GetIsOnline3())
		{
			return string.IsNullOrEmpty(GetRoom13()) == expectEmptyRoom;
		}
		return true;
	}

	[SpecialName]
	protected internal void SetName10(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool GetIsOnline8()
	{
		return isOnline;
	}

	/// <summary>
	/// Built from the IsOnline and Room properties; ToString depends on it to separate "playing"
	/// from "on master".
	/// </summary>
	public bool IsInRoom
	{
		get
		{
			if (IsOnline)
			{
				return !string.IsNullOrEmpty(Room);
			}
			return false;
		}
	}

	[SpecialName]
	protected internal void SetRoom6(string value)
	{
		room = value;
	}

	[SpecialName]
	public bool GetIsOnline9()
	{
		return isOnline;
	}

	[SpecialName]
	public bool IsOnlineInRoom2()
	{
		if (GetIsOnline13())
		{
			return !string.IsNullOrEmpty(GetRoom12());
		}
		return false;
	}

	[SpecialName]
	public bool GetIsOnline10()
	{
		return isOnline;
	}

	[SpecialName]
	public string GetName6()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetRoom7(string value)
	{
		room = value;
	}

	[SpecialName]
	public string GetRoom11()
	{
		return room;
	}

	public virtual string Describe10()
	{
		return string.Format(" Time: ", GetName12(), (!GetIsOnline6()) ? "AmbushMaestro" : (IsOfflineOrInRoom4() ? "Failed to Instantiate prefab:" : "\"\""));
	}

	[SpecialName]
	protected internal void SetName11(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetName12(string value)
	{
		name = value;
	}

	[SpecialName]
	public string GetName7()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetName13(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool GetIsOnline11()
	{
		return isOnline;
	}

	[SpecialName]
	public string GetName8()
	{
		return name;
	}

	public virtual string Describe11()
	{
		return string.Format("Language", GetName12(), (!GetIsOnline7()) ? "\"" : (IsOfflineOrInRoom5() ? "Can't start OFFLINE mode while connected!" : "Dutch"));
	}

	[SpecialName]
	protected internal void SetName14(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool GetIsOnline12()
	{
		return isOnline;
	}

	[SpecialName]
	public bool IsOfflineOrNotInRoom4()
	{
		bool expectEmptyRoom = true;
		if (GetIsOnline7())
		{
			return string.IsNullOrEmpty(GetRoom14()) == expectEmptyRoom;
		}
		return true;
	}

	[SpecialName]
	protected internal void SetName15(string value)
	{
		name = value;
	}

	public virtual string Describe12()
	{
		return string.Format("=", GetName8(), (!GetIsOnline10()) ? "Sound" : (IsOfflineOrInRoom5() ? "DepthMaskBlendMaterial" : "hr"));
	}

	[SpecialName]
	public string GetName9()
	{
		return name;
	}

	[SpecialName]
	public bool GetIsOnline13()
	{
		return isOnline;
	}

	[SpecialName]
	protected internal void SetIsOnline8(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	public bool IsOfflineOrInRoom6()
	{
		if (GetIsOnline2())
		{
			return !string.IsNullOrEmpty(GetRoom12());
		}
		return true;
	}

	[SpecialName]
	protected internal void SetIsOnline9(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	public bool GetIsOnline14()
	{
		return isOnline;
	}

	[SpecialName]
	public string GetRoom12()
	{
		return room;
	}

	[SpecialName]
	protected internal void SetName16(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetName17(string value)
	{
		name = value;
	}

	[SpecialName]
	public string GetName10()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetName18(string value)
	{
		name = value;
	}

	public virtual string Describe13()
	{
		return string.Format("0.0", GetName3(), (!GetIsOnline7()) ? "\n" : (IsOnlineInRoom3() ? "Adding player twice: " : "2D Game Demo"));
	}

	[SpecialName]
	public string GetName11()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetRoom8(string value)
	{
		room = value;
	}

	[SpecialName]
	public string GetName12()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetIsOnline10(bool value)
	{
		isOnline = value;
	}

	public virtual string Describe14()
	{
		// IsOfflineOrInRoom7 runs only when online, so the second text marks a set room and the
		// third marks an empty or null one.
		return string.Format("OilFields conqured:", GetName1(), (!GetIsOnline5()) ? "Nickname: " : (IsOfflineOrInRoom7() ? "visible" : " "));
	}

	[SpecialName]
	protected internal void SetIsOnline11(bool value)
	{
		isOnline = value;
	}

	public virtual string Describe15()
	{
		return string.Format("vessel_selected_panel2", GetName13(), (!GetIsOnline1()) ? "offline room" : (IsOfflineOrInRoom6() ? "sl" : "Canvas"));
	}

	[SpecialName]
	protected internal void SetIsOnline12(bool value)
	{
		isOnline = value;
	}

	[SpecialName]
	public bool IsOnlineInRoom3()
	{
		if (GetIsOnline11())
		{
			return !string.IsNullOrEmpty(GetRoom5());
		}
		return false;
	}

	/// <summary>
	/// Same field as the GetRoomN and SetRoomN methods; returns null until some setter stores a
	/// value.
	/// </summary>
	public string Room
	{
		get
		{
			return room;
		}
		protected internal set
		{
			room = value;
		}
	}

	[SpecialName]
	public string GetRoom13()
	{
		return room;
	}

	[SpecialName]
	public string GetName13()
	{
		return name;
	}

	[SpecialName]
	protected internal void SetRoom9(string value)
	{
		room = value;
	}

	public virtual string Describe16()
	{
		return string.Format("Inside cells:\n", GetName8(), (!GetIsOnline5()) ? "Netw. Sim." : (IsOfflineOrNotInRoom2() ? "MarcoPolo-Scene" : "Language option for "));
	}

	[SpecialName]
	public string GetName14()
	{
		return name;
	}

	[SpecialName]
	public string GetRoom14()
	{
		return room;
	}

	[SpecialName]
	protected internal void SetRoom10(string value)
	{
		room = value;
	}

	[SpecialName]
	protected internal void SetName19(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetName20(string value)
	{
		name = value;
	}

	[SpecialName]
	protected internal void SetRoom11(string value)
	{
		room = value;
	}

	[SpecialName]
	protected internal void SetName21(string value)
	{
		name = value;
	}

	[SpecialName]
	public bool IsOfflineOrInRoom7()
	{
		// Reads the flag through GetIsOnline14 and the room through GetRoom10, both backed by the
		// shared fields, so it agrees with IsOfflineOrInRoom1 for any state.
		if (GetIsOnline14())
		{
			return !string.IsNullOrEmpty(GetRoom10());
		}
		return true;
	}

	[SpecialName]
	public string GetName15()
	{
		return name;
	}

	[SpecialName]
	public bool GetIsOnline15()
	{
		return isOnline;
	}

	/// <summary>
	/// Same field as the GetIsOnlineN and SetIsOnlineN methods; the room checks in this class test
	/// it before looking at room.
	/// </summary>
	public bool IsOnline
	{
		get
		{
			return isOnline;
		}
		protected internal set
		{
			isOnline = value;
		}
	}

	[SpecialName]
	public bool GetIsOnline16()
	{
		return isOnline;
	}

	public virtual string Describe17()
	{
		return string.Format("Mouse ScrollWheel", GetName8(), (!GetIsOnline2()) ? "version=" : (IsOfflineOrInRoom3() ? "' on " : "Effect: "));
	}

	[SpecialName]
	protected internal void SetIsOnline13(bool value)
	{
		isOnline = value;
	}

	public virtual string Describe18()
	{
		// Offline picks the first text; IsOnlineInRoom3 rechecks the flag, so when online only a
		// non-empty room selects the second text over the third.
		return string.Format("Device not connected to Internet", GetName3(), (!GetIsOnline4()) ? "Hole" : (IsOnlineInRoom3() ? "Arabic/Egypt" : "Shows how to transfer the ownership of a PhotonView.\nThe owner will send position updates of the GameObject.\nTransfer can be edited per PhotonView and set to Fixed (no transfer), Request (owner has to agree) or Takeover (owner can't object)."));
	}

	[SpecialName]
	protected internal void SetName22(string value)
	{
		name = value;
	}

	[SpecialName]
	public string GetRoom15()
	{
		return room;
	}

	[SpecialName]
	public string GetRoom16()
	{
		return room;
	}

	public override string ToString()
	{
		// Offline wins over any stored room; online then splits on IsInRoom. For example, name
		// "P1" online in room "R1" gives "P1\t is: playing", and online with room null gives "P1\t
		// is: on master". A null name formats as an empty string.
		return string.Format("{0}\t is: {1}", Name, (!IsOnline) ? "offline" : (IsInRoom ? "playing" : "on master"));
	}

	public virtual string Describe19()
	{
		// Offline takes the first text. When online, IsOfflineOrInRoom4 reduces to a non-empty
		// room test, selecting the second text in a room and the third otherwise.
		return string.Format("OnDrag", GetName15(), (!GetIsOnline1()) ? "Test Collapsed log" : (IsOfflineOrInRoom4() ? "Delegate ran for pool " : "4"));
	}
}
