/*
 * Answers lookups of named global parameters with hard-coded values. Each override tests the
 * incoming key against two string literals and returns either a fixed text or a small integer
 * rendered as a string, and returns null for every other key. The methods keep no state and do not
 * call one another, so they can be called in any order and any number of times with the same
 * results. Comparisons use the C# string equality operator, which is exact and case-sensitive.
 */
namespace I2.Loc
{
	/// <summary>
	/// Subclass of RegisterGlobalParameters whose only members are the overrides below.
	/// </summary>
	public class GlobalParametersExample : RegisterGlobalParameters
	{
		/// <summary>
		/// For example, "NUM PLAYERS" yields the text "5", while "num players" or "WINNER " with a
		/// trailing space falls through to null, because == matches the whole string with exact
		/// case.
		/// </summary>
		public override string GetParameterValue (string Param)
		{
			if (Param == "WINNER")
			{
				return "Morgan";
			}
			if (Param == "NUM PLAYERS")
			{
				// The integer goes through int.ToString, so callers always receive a string and
				// never a number; 5 becomes "5".
				return 5.ToString();
			}
			// A null Param also ends up here, because == against a literal returns false for null
			// rather than throwing.
			return null;
		}
		/// <summary>
		/// Follows the same two-key pattern as GetParameterValue: the first key gives a fixed text,
		/// the second gives the integer 6 as "6", and any other key gives null.
		/// </summary>
		public override string DFPPOIDLKGJ (string Param)
		{
			if (Param == "Ignored PU RPC, cause item is inactive. ")
			{
				return "Configure Authentication (Dashboard)";
			}
			if (Param == "_DUDVFoamMap")
			{
				return 6.ToString();
			}
			return null;
		}
		/// <summary>
		/// The returned text for the first key starts with a newline character, and callers receive
		/// it unchanged.
		/// </summary>
		public override string EDPOEBBAPMA (string Param)
		{
			if (Param == "ar-OM")
			{
				return "\n[00FF00]+";
			}
			if (Param == "F14")
			{
				return 5.ToString();
			}
			return null;
		}
		public override string LBAKPIKGCPJ (string Param)
		{
			if (Param == "Start")
			{
				return "HostType: {0} ";
			}
			if (Param == "Portuguese/Portugal")
			{
				return 8.ToString();
			}
			return null;
		}
		public override string IAOCGFJGMLL (string Param)
		{
			if (Param == "PlayerName")
			{
				return "com.ixnelix.enemywaters.containerofoil";
			}
			if (Param == "Spanish/Panama")
			{
				return 8.ToString();
			}
			return null;
		}
		/// <summary>
		/// Both branches return digit strings: the first is the literal "7" and the second is
		/// 2.ToString(), which is "2". A caller cannot tell from the result which form produced it.
		/// </summary>
		public override string LANCKMAOBLD (string Param)
		{
			if (Param == "idle")
			{
				return "7";
			}
			if (Param == "MPEvent")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string HNPDCCGEOKI (string Param)
		{
			if (Param == "{0}:{1}")
			{
				return " Owner called.";
			}
			if (Param == "zh-MO")
			{
				return 7.ToString();
			}
			return null;
		}
		/// <summary>
		/// The first key is a long sentence, so only an exact match of every character, including
		/// spaces and punctuation, selects this branch.
		/// </summary>
		public override string CBNJHNDNIID (string Param)
		{
			if (Param == "This Naval Warfare game by %40ixnelix is awesome. Check it out! %23Battleships %23Submarines")
			{
				return "es";
			}
			if (Param == "Checker")
			{
				return 4.ToString();
			}
			return null;
		}
		/// <summary>
		/// The same long key is also checked in CBNJHNDNIID. Here it gives "8", whereas that method
		/// gives a different text, since each override keeps its own mapping.
		/// </summary>
		public override string IEJNLLIFELC (string Param)
		{
			// The key is an opening brace followed by one space, so "{" on its own does not match.
			if (Param == "{ ")
			{
				return "_Specular";
			}
			if (Param == "This Naval Warfare game by %40ixnelix is awesome. Check it out! %23Battleships %23Submarines")
			{
				return 8.ToString();
			}
			return null;
		}
		public override string BKDBOGNCABI (string Param)
		{
			if (Param == "_ClipSharpness")
			{
				return ") of this PhotonView does not implement OnPhotonSerializeView()!";
			}
			if (Param == "/")
			{
				return 4.ToString();
			}
			return null;
		}
		/// <summary>
		/// The second key contains an escaped backslash, so the string being compared ends in a
		/// single backslash character.
		/// </summary>
		public override string DHEDENJPLKF (string Param)
		{
			if (Param == "Slovenian")
			{
				return "switch_on";
			}
			if (Param == "( )-/\\")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string ECMNGCHOEDM (string Param)
		{
			if (Param == "   only player flag")
			{
				return "switch_on";
			}
			if (Param == ":   +")
			{
				return 2.ToString();
			}
			return null;
		}
		/// <summary>
		/// For the second key, 0.ToString() returns "0", a non-empty string. This stays distinct
		/// from the null returned for unmatched keys.
		/// </summary>
		public override string CPDDFLDHLJM (string Param)
		{
			if (Param == "_LerpAmount")
			{
				return "Modified at: ";
			}
			if (Param == "eu")
			{
				return 0.ToString();
			}
			return null;
		}
		public override string KNFKINEJLGL (string Param)
		{
			if (Param == "F15")
			{
				return "M6";
			}
			if (Param == "spawn_smoke")
			{
				return 4.ToString();
			}
			return null;
		}
		public override string ICKGGKEEIHB (string Param)
		{
			if (Param == "Arabic/Oman")
			{
				return "{0} is {1}. Msg:{2}";
			}
			if (Param == "ColorRpc")
			{
				return 4.ToString();
			}
			return null;
		}
		public override string HBLKJDIBFNH (string Param)
		{
			if (Param == "[I2Loc] Using Saved (PlayerPref) data in 'I2Source_")
			{
				return "InformMPGameDuringSP";
			}
			if (Param == "flowMapOffset0")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string OPFFCPLOMOC (string Param)
		{
			if (Param == "Galician")
			{
				return "You need to add at least one distribute object to TF!";
			}
			if (Param == " /(),")
			{
				return 3.ToString();
			}
			return null;
		}
		public override string PIFDJHJBKHP (string Param)
		{
			if (Param == "[")
			{
				return "F15";
			}
			if (Param == "Controller: ")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string EPAKINGIBNG (string Param)
		{
			if (Param == "Esperanto")
			{
				// This key is also used in HNPDCCGEOKI, where it yields a different text. Matching
				// the same key in two methods does not link their results.
				return "LocalPlayer is null or not in mActors! LocalPlayer: {0} mActors==null: {1} newID: {2}";
			}
			if (Param == "{0}:{1}")
			{
				return 6.ToString();
			}
			return null;
		}
		public override string ACLJFHJAMDE (string Param)
		{
			if (Param == ") then the masterserver requests a disconnect!")
			{
				return "Submarines/Submarine_";
			}
			// Only a Param that is exactly one newline character matches, so "\r\n" returns null.
			if (Param == "\n")
			{
				return 5.ToString();
			}
			return null;
		}
		/// <summary>
		/// The "/" key also appears in BKDBOGNCABI, where it maps to "4"; here it maps to "1".
		/// </summary>
		public override string GCANLGOJDBI (string Param)
		{
			if (Param == "terrorOfHighSeasLeaderboard")
			{
				return "Menu";
			}
			if (Param == "/")
			{
				return 1.ToString();
			}
			return null;
		}
		public override string CJHCGHLEMNM (string Param)
		{
			if (Param == "{0}: {1}")
			{
				return "Error: Can not set the OnSerialize rate higher than the overall SendRate.";
			}
			if (Param == "Reporter_showMemButton")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string NEBHFPCDOCG (string Param)
		{
			if (Param == "Using my own instantiation delegate for just the 'Shapes' pool on prefab '")
			{
				return "Outgoing: \n";
			}
			if (Param == ":")
			{
				return 3.ToString();
			}
			return null;
		}
		public override string BAOKPINLMFG (string Param)
		{
			if (Param == "{0}?action=Translate&list={1}:{2}={3}")
			{
				return "[touch]";
			}
			if (Param == "LevelFailed")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string KOANALJAPMP (string Param)
		{
			if (Param == "LS")
			{
				return ". this.previousRoom: ";
			}
			if (Param == "sr")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string BEOLBGHOLGC (string Param)
		{
			if (Param == "{0}{1}{2}={3}")
			{
				return "Reporter_showMemory";
			}
			if (Param == "Slow Motion")
			{
				return 3.ToString();
			}
			return null;
		}
		public override string IOHJJCMCIFF (string Param)
		{
			if (Param == "ms")
			{
				return "ar-AE";
			}
			if (Param == "_CutoutReferenceTexture")
			{
				return 3.ToString();
			}
			return null;
		}
		/// <summary>
		/// The first key is a full URL string that must match character for character, including
		/// the trailing slash.
		/// </summary>
		public override string HKGJFCCNNLD (string Param)
		{
			if (Param == "http://plus.google.com/u/0/b/000000000000000000000/000000000000000000000/")
			{
				return "now";
			}
			if (Param == "es-CO")
			{
				return 1.ToString();
			}
			return null;
		}
		public override string HBGBJKICAHE (string Param)
		{
			if (Param == "/GraphicSettingInfo.dat")
			{
				return "SupportLogger OnDisconnectedFromPhoton().";
			}
			if (Param == "PHJOBJKFMGG")
			{
				return 3.ToString();
			}
			return null;
		}
		public override string HEODFLNMJBM (string Param)
		{
			if (Param == "SecondaryCausticsProjector")
			{
				return "hidden";
			}
			if (Param == "T628 MP6")
			{
				return 7.ToString();
			}
			return null;
		}
		public override string AECEFMENPBJ (string Param)
		{
			if (Param == "MB/_DESC_TREASUREHUNT")
			{
				return "IsJumping";
			}
			if (Param == "switch_off")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string INOCGPAMKAB (string Param)
		{
			if (Param == "German/Switzerland")
			{
				return "http://twitter.com/IxneLix";
			}
			if (Param == "switch_on")
			{
				return 2.ToString();
			}
			return null;
		}
		public override string IOBDKOAJAEF (string Param)
		{
			if (Param == "ji")
			{
				return "SupportLogger OnFailedToConnectToPhoton(";
			}
			if (Param == "1040")
			{
				// The second key is the text "1040", not the number, and the result is the
				// separate integer 6 formatted as "6".
				return 6.ToString();
			}
			return null;
		}
	}
}
