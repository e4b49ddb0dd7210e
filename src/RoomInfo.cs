/*
 * Holds a room's name and state, filled from a hashtable through ApplyInitialUpdate, which the
 * constructor calls before it assigns the name. Each later call to ApplyInitialUpdate overwrites
 * only the fields whose byte keys the hashtable contains, then passes the whole hashtable to a
 * merge into CustomProperties. Equality and hashing depend on the name alone, and every Legacy
 * property forwards to its current-named counterpart.
 */
using System.Collections;
using ExitGames.Client.Photon;

public class RoomInfo
{
	protected byte maxPlayers;

	protected string[] expectedUsers;

	protected bool isOpen = true;

	protected bool isVisible = true;

	protected string name;

	/// <summary>
	/// The default is read from a PhotonNetwork static when each instance is created, and key 249
	/// can overwrite it.
	/// </summary>
	protected bool autoCleanup = PhotonNetwork.IHFADNKNHEB;

	private ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();

	/// <summary>
	/// Set from key 248, so zero means no sequence has been received yet.
	/// </summary>
	protected internal int sequence;

	protected internal RoomInfo(string roomName, ExitGames.Client.Photon.Hashtable properties)
	{
		ApplyInitialUpdate(properties);
		name = roomName;
	}

	public string DescribeRoom()
	{
		// The argument order puts PlayerCount before maxPlayers, so a room with 2 of 4 players
		// reads "2/4".
		return string.Format("Room: '{0}' {1},{2} {4}/{3} players.\ncustomProps: {5}", name, (!isVisible) ? "hidden" : "visible", (!isOpen) ? "closed" : "open", maxPlayers, PlayerCount, Extensions.NHPIHCLLKJD(customProperties));
	}

	public override int GetHashCode()
	{
		// Hashes only the name, matching Equals, so two instances with the same name hash alike
		// whatever their other state.
		return name.GetHashCode();
	}

	public ExitGames.Client.Photon.Hashtable CustomProperties
	{
		get
		{
			return customProperties;
		}
	}

	[System.Obsolete("Please use IsVisible (updated case for naming).")]
	public bool IsVisibleLegacy
	{
		get
		{
			return IsVisible;
		}
	}

	public override bool Equals(object obj)
	{
		RoomInfo room = obj as RoomInfo;
		return room != null && Name.Equals(room.name);
	}

	[System.Obsolete("Please use IsOpen (updated case for naming).")]
	public bool IsOpenLegacy
	{
		get
		{
			return IsOpen;
		}
	}

	[System.Obsolete("Please use MaxPlayers (updated case for naming).")]
	public byte MaxPlayersLegacy
	{
		get
		{
			return MaxPlayers;
		}
	}

	[System.Obsolete("Please use Name (updated case for naming).")]
	public string NameLegacy
	{
		get
		{
			return Name;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
	}

	protected internal void ApplyInitialUpdate(ExitGames.Client.Photon.Hashtable properties)
	{
		// Skips null or empty input, and input that equals the stored custom properties.
		if (properties != null && properties.Count != 0 && !customProperties.Equals(properties))
		{
			if (properties.ContainsKey((byte)251))
			{
				// When key 251 is true, the method returns here, so no other key in the same
				// hashtable is applied and nothing is merged.
				IsRemoved = (bool)properties[(byte)251];
				if (IsRemoved)
				{
					return;
				}
			}
			if (properties.ContainsKey((byte)255))
			{
				// Each cast unboxes, so the value must be boxed as exactly that type or an
				// InvalidCastException is thrown.
				maxPlayers = (byte)properties[(byte)255];
			}
			if (properties.ContainsKey((byte)253))
			{
				isOpen = (bool)properties[(byte)253];
			}
			if (properties.ContainsKey((byte)254))
			{
				isVisible = (bool)properties[(byte)254];
			}
			if (properties.ContainsKey((byte)252))
			{
				PlayerCount = (byte)properties[(byte)252];
			}
			if (properties.ContainsKey((byte)249))
			{
				autoCleanup = (bool)properties[(byte)249];
			}
			if (properties.ContainsKey((byte)248))
			{
				HasChanged = true;
				// Read before overwriting: a first sequence going from 0 to 5 skips the call
				// below, while a later one going from 5 to 6 runs it.
				bool hadValue = sequence != 0;
				sequence = (int)properties[(byte)248];
				if (hadValue)
				{
					#pragma warning disable 618
					PhotonNetwork.HLEDIMDPJNP.EIGLFIBOOCC();
					#pragma warning restore 618
				}
			}
			if (properties.ContainsKey((byte)247))
			{
				expectedUsers = (string[])properties[(byte)247];
			}
			// Reached only when the removal check above did not return early.
			Extensions.PBPCPGFMOIF(customProperties, properties);
			Extensions.HJPPDJOMFKC(customProperties);
		}
	}

	public bool IsLocalClientInside { get; set; }

	public byte MaxPlayers
	{
		get
		{
			return maxPlayers;
		}
	}

	public bool IsOpen
	{
		get
		{
			return isOpen;
		}
	}

	public bool IsRemoved { get; internal set; }

	public int PlayerCount { get; private set; }

	public bool IsVisible
	{
		get
		{
			return isVisible;
		}
	}

	protected internal bool HasChanged { get; private set; }

	[System.Obsolete("Please use PlayerCount (updated case for naming).")]
	public int PlayerCountLegacy
	{
		get
		{
			return PlayerCount;
		}
		set
		{
			PlayerCount = value;
		}
	}

	[System.Obsolete("Please use CustomProperties (updated case for naming).")]
	public ExitGames.Client.Photon.Hashtable CustomPropertiesLegacy
	{
		get
		{
			return CustomProperties;
		}
	}

	public override string ToString()
	{
		// Uses the same layout as DescribeRoom but leaves out the custom properties, for example
		// "Room: 'a' visible,open 2/4 players."
		return string.Format("Room: '{0}' {1},{2} {4}/{3} players.", name, (!isVisible) ? "hidden" : "visible", (!isOpen) ? "closed" : "open", maxPlayers, PlayerCount);
	}

	[System.Obsolete("Please use IsLocalClientInside (updated case for naming).")]
	public bool IsLocalClientInsideLegacy
	{
		get
		{
			return IsLocalClientInside;
		}
		set
		{
			IsLocalClientInside = value;
		}
	}
}
