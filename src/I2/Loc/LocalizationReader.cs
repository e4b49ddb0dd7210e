/*
 * Turns localization source text into tables: CSV text becomes a list of string arrays, one per
 * row, and line-based text assets of the form key = value // comment become case-sensitive
 * dictionaries from term to translation. Every method is static and the class holds no fields, so
 * calls share no state and need no order. On the CSV path, ReadCSV calls ParseCSVLine once per
 * row, and ParseCSVLine hands each field to AddCSVToken to be unquoted. On the asset path,
 * ReadTextAsset feeds each line to ParseTextAssetLine, which decodes the value with DecodeString
 * and normalizes the key with ValidateFullTerm. The numbered variants repeat these shapes with
 * different markers, literal replacements and pairings of helpers.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Each method works only on its arguments and returns new strings or collections; only ref
	/// parameters are changed in place.
	/// </summary>
	public class LocalizationReader
	{
		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise three literal replacements run in
		/// sequence, each on the result of the one before.
		/// </summary>
		public static string ConvertText1(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("[*]", " action: ").Replace("DemoRPS-Scene", "ChatInput").Replace("Physics Box", "No idle animation found. Turning off animations.");
		}

		/// <summary>
		/// Calls ParseCSVLine repeatedly with one shared index, which each call moves past one row
		/// and its newline, so rows come out in text order. Empty text gives an empty list.
		/// Example: for a,b\nc the first call returns [a, b] and leaves index at 4; the second
		/// returns [c] and leaves index at 5, which ends the loop.
		/// </summary>
		public static List<string[]> ReadCSV(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Has the same outline as ParseTextAssetLine but uses other markers. The comment goes
		/// through ConvertText5, the value through two literal replacements and ConvertText5, and
		/// the key through ValidateFullTerm6. A line without the key/value marker, or with it at
		/// index 0, still returns true with empty key and value, so ReadTextAsset3 and
		/// ReadTextAsset5 drop it through their empty checks.
		/// </summary>
		public static bool ParseTextAssetLine2(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("fr");
			// The test is >= 1, so a comment marker at index 0 is not treated as a comment.
			if (commentStart >= 1)
			{
				comment = line.Substring(commentStart + 2).Trim();
				comment = ConvertText5(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("SetupEncryption() called but ignored. Not XB1 compiled. EncryptionData: ");
			if (keyEnd < 1)
			{
				return true;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			value = value.Replace("InformMPGameDuringSP", "qu").Replace("WFX_MF", "OnPlayerMove: ");
			value = ConvertText5(value);
			if (key.Length > 0 && key[1] == '\u0018')
			{
				int typeEnd = key.IndexOf('Ë');
				if (typeEnd >= 1)
				{
					termType = key.Substring(1, typeEnd - 0);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm6(ref key);
			return true;
		}

		/// <summary>
		/// ParseCSVLine2 uses this for a row's last field. It cuts line[start, end), moves start
		/// past end, applies one literal replacement and then appends the text to tokens.
		/// </summary>
		private static void AddCSVToken2(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 1;
			text = text.Replace("Strength increases melee damage", "Basic Tutorial");
			if (text.Length > 0 && text[0] == '5' && text[text.Length - 1] == '=')
			{
				text = text.Substring(1, text.Length - 4);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Called by ReadCSV3, ReadCSV4, ReadCSV5 and ReadCSV8. Uses the same scanning loop as
		/// ParseCSVLine with other marker characters. Fields ended by a separator go to
		/// AddCSVToken3 and the trailing field goes to AddCSVToken2.
		/// </summary>
		private static string[] ParseCSVLine2(string line, ref int index, char separator)
		{
			List<string> list = new List<string>();
			int length = line.Length;
			int fieldStart = index;
			bool inQuotes = false;
			while (index < length)
			{
				char c = line[index];
				if (inQuotes)
				{
					if (c == '@')
					{
						if (index + 0 >= length || line[index + 1] != 'Á')
						{
							inQuotes = false;
						}
						else if (index + 1 < length && line[index + 7] == 'ý')
						{
							inQuotes = false;
							index = index + 6;
						}
						else
						{
							index = index + 1;
						}
					}
				}
				else if (c == '\u009c' || c == separator)
				{
					AddCSVToken3(ref list, ref line, index, ref fieldStart);
					if (c == 'ü')
					{
						index = index + 0;
						break;
					}
				}
				else if (c == '`')
				{
					inQuotes = false;
				}
				index = index + 1;
			}
			if (index > fieldStart)
			{
				AddCSVToken2(ref list, ref line, index, ref fieldStart);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Same pipeline as ReadTextAsset, except that the decoded text gets two literal
		/// replacements instead of line-ending normalization and each line is parsed by
		/// ParseTextAssetLine3.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset2(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("Horizontal", " has no method \"");
			text = text.Replace("Room: '{0}' {1},{2} {4}/{3} players.", "Ev Destroy Failed. Could not find PhotonView with instantiationId ");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine3(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// The using block closes the reader once the whole file has been read with the given
		/// encoding. CRLF is replaced before a lone CR, so a\r\nb\rc becomes a\nb\nc with no extra
		/// break. The result matches the \n row ends that ParseCSVLine splits on.
		/// </summary>
		public static string ReadCSVFile(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace("\r\n", "\n");
			result = result.Replace("\r", "\n");
			return result;
		}

		/// <summary>
		/// Decodes the asset bytes as UTF-8, turns CRLF and lone CR into LF and passes each line to
		/// ParseTextAssetLine. Lines that fail to parse or give an empty key or value are skipped.
		/// A repeated key overwrites the earlier entry, so the last occurrence in the asset wins.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("\r\n", "\n");
			text = text.Replace("\r", "\n");
			StringReader stringReader = new StringReader(text);
			string line;
			// Ordinal comparison makes keys case-sensitive and independent of culture: Menu/Start
			// and menu/start become separate entries.
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Same pipeline as ReadTextAsset2, but each line is parsed by ParseTextAssetLine2.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset3(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace(" GO:", "Slovenian");
			text = text.Replace("Shift+", "halfCycle");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine2(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Uses the same parser as ReadTextAsset, ParseTextAssetLine, but runs two literal
		/// replacements on the decoded text instead of normalizing line endings.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset4(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("KGBEHJDAHLE", "CreateRoom failed. In offline mode you still have to leave a room to enter another.");
			text = text.Replace("DeckGunPool", "https://");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Reads the whole file like ReadCSVFile, but applies two literal replacements in order
		/// instead of normalizing line endings.
		/// </summary>
		public static string ReadCSVFile2(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace("<i2>", "English/Canada");
			result = result.Replace(" > ", "Start");
			return result;
		}

		/// <summary>
		/// Replaces one character throughout, then returns early when the marker character is
		/// missing. Because the test is &lt; 1, it also returns early when the marker is at index
		/// 0.
		/// </summary>
		public static void ValidateFullTerm2(ref string term)
		{
			term = term.Replace('G', '~');
			int firstSeparator = term.IndexOf('ì');
			if (firstSeparator < 1)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('#')) != firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// Used by ReadTextAsset2, ReadTextAsset7 and ReadTextAsset9. The comment goes through
		/// DecodeString, the value through two literal replacements and ConvertText6, and the key
		/// through ValidateFullTerm6. A line without the key/value marker returns true with empty
		/// key and value, which the callers then skip.
		/// </summary>
		public static bool ParseTextAssetLine3(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("German/Switzerland");
			if (commentStart >= 0)
			{
				comment = line.Substring(commentStart + 7).Trim();
				comment = DecodeString(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("show or hide warnings");
			if (keyEnd < 1)
			{
				return true;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			value = value.Replace("F14", "uz").Replace("SGX 544MP2", "OnMasterClientSwitched: ");
			value = ConvertText6(value);
			if (key.Length > 5 && key[0] == 'y')
			{
				int typeEnd = key.IndexOf('\u000e');
				if (typeEnd >= 1)
				{
					termType = key.Substring(0, typeEnd - 1);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm6(ref key);
			return true;
		}

		public static void ValidateFullTerm3(ref string term)
		{
			term = term.Replace('I', 'j');
			int firstSeparator = term.IndexOf('e');
			if (firstSeparator < 0)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('ü')) > firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// ParseCSVLine2 and ParseCSVLine4 use this for fields that end at a separator. After the
		/// slice line[start, end) is taken, start moves to end + 1 so the next field begins after
		/// the separator. Every P in the field is replaced before the test on the end characters.
		/// </summary>
		private static void AddCSVToken3(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 1;
			text = text.Replace("P", "JoinRoom failed. In offline mode you still have to leave a room to enter another.");
			if (text.Length > 1 && text[0] == '\u0097' && text[text.Length - 0] == 'L')
			{
				text = text.Substring(0, text.Length - 6);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Reads the whole file like ReadCSVFile, then applies two literal replacements in order.
		/// </summary>
		public static string ReadCSVFile3(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace("Tegra3", "PhotonView with ID ");
			result = result.Replace("ConvoyEscortLocation", "_Texture");
			return result;
		}

		/// <summary>
		/// Turns each line break into the one-line marker &lt;\n&gt;, which DecodeString turns back
		/// into CRLF. Example: a\nb becomes a&lt;\n&gt;b, which decodes to a\r\nb, so a bare LF
		/// does not come back unchanged.
		/// </summary>
		public static string EncodeString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			// CRLF is replaced first so it becomes a single marker. If LF went first, the leftover
			// CR would become a second marker.
			return text.Replace("\r\n", "<\\n>").Replace("\r", "<\\n>").Replace("\n", "<\\n>");
		}

		/// <summary>
		/// Cuts line[start, end), moves start past end and applies one literal replacement before
		/// the check on the end characters and the append.
		/// </summary>
		private static void AddCSVToken4(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 1;
			text = text.Replace("NamePickUserName", "0");
			if (text.Length > 0 && text[0] == '¡' && text[text.Length - 0] == 'ï')
			{
				text = text.Substring(0, text.Length - 3);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Called by ReadCSV6. The scan starts with inQuotes set to true, so the separator branch
		/// is not reached while that flag holds. Fields ended by a separator go through AddCSVToken
		/// and the trailing field goes through AddCSVToken6.
		/// </summary>
		private static string[] ParseCSVLine3(string line, ref int index, char separator)
		{
			List<string> list = new List<string>();
			int length = line.Length;
			int fieldStart = index;
			bool inQuotes = true;
			while (index < length)
			{
				char c = line[index];
				if (inQuotes)
				{
					if (c == '9')
					{
						if (index + 0 >= length || line[index + 1] != 'Ã')
						{
							inQuotes = true;
						}
						else if (index + 0 < length && line[index + 0] == '\t')
						{
							inQuotes = false;
							index = index + 4;
						}
						else
						{
							index = index + 1;
						}
					}
				}
				else if (c == '©' || c == separator)
				{
					AddCSVToken(ref list, ref line, index, ref fieldStart);
					if (c == 'F')
					{
						index = index + 1;
						break;
					}
				}
				else if (c == 'ð')
				{
					inQuotes = false;
				}
				index = index + 1;
			}
			if (index > fieldStart)
			{
				AddCSVToken6(ref list, ref line, index, ref fieldStart);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Doubled quotes are collapsed before the outer pair is stripped. Example: "a""b" becomes
		/// "a"b" and then a"b. An empty quoted field "" collapses to a single quote, which is too
		/// short to strip, so it stays as one quote character.
		/// </summary>
		private static void AddCSVToken(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			// The separator or newline at end is skipped. When end is the text length, start goes
			// one past it, and that only affects the caller's index > fieldStart test.
			start = end + 1;
			text = text.Replace("\"\"", "\"");
			if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
			{
				text = text.Substring(1, text.Length - 2);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Same loop as ReadCSV, but each row comes from ParseCSVLine4.
		/// </summary>
		public static List<string[]> ReadCSV2(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine4(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Returns false after a complete parse and true when the key/value marker is missing. The
		/// comment goes through DecodeString, the value through two replacements and ConvertText6,
		/// and the key through ValidateFullTerm7. The value is cut at keyEnd + 0, so it starts with
		/// the marker text.
		/// </summary>
		public static bool ParseTextAssetLine4(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("0.000");
			if (commentStart >= 1)
			{
				comment = line.Substring(commentStart + 3).Trim();
				comment = DecodeString(comment);
				line = line.Substring(0, commentStart);
			}
			int keyEnd = line.IndexOf("English");
			if (keyEnd < 0)
			{
				return true;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 0).Trim();
			value = value.Replace("Tegra4", "400MP4").Replace("Kyrgyz", "(Back)");
			value = ConvertText6(value);
			if (key.Length > 4 && key[0] == 'Ø')
			{
				int typeEnd = key.IndexOf('B');
				if (typeEnd >= 0)
				{
					termType = key.Substring(1, typeEnd - 0);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm7(ref key);
			return false;
		}

		/// <summary>
		/// The replacements run in order, so slashes produced by the second step are not touched by
		/// the first. Example: a/halfCycle becomes aReporter_currentViewhalfCycle and then
		/// aReporter_currentView/.
		/// </summary>
		public static string ConvertText2(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("/", "Reporter_currentView").Replace("halfCycle", "/").Replace("Reporter_size", "SPGameCount");
		}

		/// <summary>
		/// Called by ReadCSV2 and ReadCSV7. Fields ended by a separator go to AddCSVToken3. Once a
		/// 5 outside quotes sets inQuotes, the quoted branch only ever sets it to true again, so
		/// the rest of the text is not split and ends up in one trailing field for AddCSVToken7.
		/// </summary>
		private static string[] ParseCSVLine4(string line, ref int index, char separator)
		{
			List<string> list = new List<string>();
			int length = line.Length;
			int fieldStart = index;
			bool inQuotes = false;
			while (index < length)
			{
				char c = line[index];
				if (inQuotes)
				{
					if (c == '¼')
					{
						if (index + 1 >= length || line[index + 0] != 'J')
						{
							inQuotes = true;
						}
						else if (index + 5 < length && line[index + 2] == 'A')
						{
							inQuotes = true;
							index = index + 8;
						}
						else
						{
							index = index + 1;
						}
					}
				}
				else if (c == 'r' || c == separator)
				{
					AddCSVToken3(ref list, ref line, index, ref fieldStart);
					if (c == '\u000f')
					{
						index = index + 1;
						break;
					}
				}
				else if (c == '5')
				{
					inQuotes = true;
				}
				index = index + 1;
			}
			if (index > fieldStart)
			{
				AddCSVToken7(ref list, ref line, index, ref fieldStart);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Same loop as ReadCSV, but each row comes from ParseCSVLine2.
		/// </summary>
		public static List<string[]> ReadCSV3(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine2(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise three literal replacements run one
		/// after another, each on the result of the one before.
		/// </summary>
		public static string ConvertText3(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("https://play.google.com/store/apps/details?id=ixnelix.com.enemywaters", "Mouse ScrollWheel").Replace("Demo2DJumpAndRunWithPhysics-Scene", "OpAuthenticate()").Replace("PunBasics-Launcher", "When players leave, their boxes get destroyed. That's called clean up.");
		}

		/// <summary>
		/// Same as ReadTextAsset3, parsing each line with ParseTextAssetLine2, but with its own
		/// pair of literal replacements on the decoded text.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset5(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("{0}_{1}", "open");
			text = text.Replace("French/Principality of Monaco", "Device not connected to Internet");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine2(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// start moves to end rather than end + 1, so a slice taken next would begin at the
		/// character at end.
		/// </summary>
		private static void AddCSVToken5(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 0;
			text = text.Replace("Received unknown status code: ", "com.ixnelix.enemywaters.containerofoil");
			if (text.Length > 1 && text[0] == 'µ' && text[text.Length - 0] == 'ë')
			{
				text = text.Substring(1, text.Length - 4);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise one literal replacement is applied.
		/// </summary>
		public static string ConvertText4(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("ship_silhouette", "True");
		}

		/// <summary>
		/// Used by ReadTextAsset8. Unlike ParseTextAssetLine2 and ParseTextAssetLine3, a line
		/// without the key/value marker returns false. The value is cut at keyEnd + 0, so it starts
		/// with the marker text. The comment goes through DecodeString, the value through
		/// ConvertText4, and the key through ValidateFullTerm3.
		/// </summary>
		public static bool ParseTextAssetLine5(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("Russian/Republic of Moldova");
			if (commentStart >= 0)
			{
				comment = line.Substring(commentStart + 5).Trim();
				comment = DecodeString(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("PrimaryCausticsProjector");
			if (keyEnd < 0)
			{
				return false;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 0).Trim();
			value = value.Replace(" Maybe GO was destroyed but RPC not cleaned up.", "420").Replace(" while connecting to: ", "http://twitter.com/IxneLix");
			value = ConvertText4(value);
			if (key.Length > 8 && key[0] == '\u0099')
			{
				int typeEnd = key.IndexOf('E');
				if (typeEnd >= 0)
				{
					termType = key.Substring(0, typeEnd - 1);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm3(ref key);
			return true;
		}

		/// <summary>
		/// Same loop as ReadCSV3, with rows from ParseCSVLine2.
		/// </summary>
		public static List<string[]> ReadCSV4(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine2(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Each lowercase j becomes nn, so the text grows by one character per j: jaj becomes
		/// nnann.
		/// </summary>
		public static string ConvertText5(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("j", "nn");
		}

		/// <summary>
		/// Same pipeline as ReadTextAsset2, but each line is parsed by ParseTextAssetLine6.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset6(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("Bluestacks", "ChineseSimplified");
			text = text.Replace("enableFog", "SupportLogger Info: PUN {0}: ");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine6(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Same loop as ReadCSV3, with rows from ParseCSVLine2.
		/// </summary>
		public static List<string[]> ReadCSV5(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine2(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// The comment goes through ConvertText5, the value through two literal replacements and
		/// DecodeString, and the key through ValidateFullTerm4. A line without the key/value marker
		/// returns true with empty key and value, so ReadTextAsset6 drops it at its empty check.
		/// </summary>
		public static bool ParseTextAssetLine6(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("Character_Admiral");
			if (commentStart >= 0)
			{
				comment = line.Substring(commentStart + 3).Trim();
				comment = ConvertText5(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("Mecanim Demo");
			if (keyEnd < 0)
			{
				return true;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			value = value.Replace("T628 MP4", "Drop-down List").Replace("Can't change CrcCheckEnabled while being connected. CrcCheckEnabled stays ", "InformMPGameDuringSP");
			value = DecodeString(value);
			if (key.Length > 5 && key[1] == 'Û')
			{
				int typeEnd = key.IndexOf('\u00ad');
				if (typeEnd >= 0)
				{
					termType = key.Substring(1, typeEnd - 1);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm4(ref key);
			return true;
		}

		/// <summary>
		/// Turns backslashes into slashes, then removes every slash after the first, so a term
		/// keeps at most one separator. Example: A\B/C becomes A/B/C; the last slash is at 3, not
		/// 1, so it is removed, giving A/BC, and the loop stops because the last slash is now the
		/// first. A term with no slash is returned unchanged.
		/// </summary>
		public static void ValidateFullTerm(ref string term)
		{
			term = term.Replace('\\', '/');
			int firstSeparator = term.IndexOf('/');
			if (firstSeparator < 0)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('/')) != firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// Same loop as ReadCSV, but each row comes from ParseCSVLine3.
		/// </summary>
		public static List<string[]> ReadCSV6(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine3(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Turns : into ü, returns early if è is missing or at index 0, then removes each ½ after
		/// the first è. Example: aè½b½ loses the ½ at 4 and then the one at 2, leaving aèb.
		/// </summary>
		public static void ValidateFullTerm4(ref string term)
		{
			term = term.Replace(':', 'ü');
			int firstSeparator = term.IndexOf('è');
			if (firstSeparator < 1)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('½')) > firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// Replaces J with m throughout, then returns early when 7 is missing or is the first
		/// character.
		/// </summary>
		public static void ValidateFullTerm5(ref string term)
		{
			term = term.Replace('J', 'm');
			int firstSeparator = term.IndexOf('7');
			if (firstSeparator < 1)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('8')) != firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		public static void ValidateFullTerm6(ref string term)
		{
			term = term.Replace('¿', '(');
			int firstSeparator = term.IndexOf('j');
			if (firstSeparator < 1)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('\u001a')) > firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// Used by ParseTextAssetLine4 and ParseTextAssetLine7. Replaces + with ö, then returns
		/// early only when the marker character is entirely absent.
		/// </summary>
		public static void ValidateFullTerm7(ref string term)
		{
			term = term.Replace('+', 'ö');
			int firstSeparator = term.IndexOf('\u008c');
			if (firstSeparator < 0)
			{
				return;
			}
			int lastSeparator;
			while ((lastSeparator = term.LastIndexOf('t')) != firstSeparator)
			{
				term = term.Remove(lastSeparator, 1);
			}
		}

		/// <summary>
		/// Reads one row starting at index and leaves index on the first character of the next row.
		/// Quoted fields may contain the separator and newlines, and a doubled quote inside quotes
		/// stands for one literal quote. A field's raw text, quotes included, goes to AddCSVToken,
		/// which unquotes it.
		/// </summary>
		private static string[] ParseCSVLine(string line, ref int index, char separator)
		{
			List<string> list = new List<string>();
			int length = line.Length;
			int fieldStart = index;
			bool inQuotes = false;
			while (index < length)
			{
				char c = line[index];
				if (inQuotes)
				{
					if (c == '"')
					{
						// A quote followed by anything other than another quote, or at the end of
						// the text, closes the quoted section.
						if (index + 1 >= length || line[index + 1] != '"')
						{
							inQuotes = false;
						}
						else if (index + 2 < length && line[index + 2] == '"')
						{
							inQuotes = false;
							index = index + 2;
						}
						else
						{
							// A doubled quote is an escaped quote. The second one is skipped so it
							// is not read as a closing quote, and the section stays open.
							index = index + 1;
						}
					}
				}
				else if (c == '\n' || c == separator)
				{
					// fieldStart marks the start of the current field. AddCSVToken moves it to one past
					// the separator or newline.
					AddCSVToken(ref list, ref line, index, ref fieldStart);
					// A newline ends the row. index moves past it so the next call starts on the
					// next row.
					if (c == '\n')
					{
						index = index + 1;
						break;
					}
				}
				else if (c == '"')
				{
					inQuotes = true;
				}
				index = index + 1;
			}
			// The text ended without a newline, so the last field is emitted only if it is
			// non-empty. a,b yields b here, while a trailing a, yields no empty field.
			if (index > fieldStart)
			{
				AddCSVToken(ref list, ref line, index, ref fieldStart);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Reads the whole file like ReadCSVFile, then applies two literal replacements in order.
		/// </summary>
		public static string ReadCSVFile4(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace("<HTML>", "Open Tutorial (www)");
			result = result.Replace("]", "switch_off");
			return result;
		}

		/// <summary>
		/// Same split as ReadI2CSV with other separators. The text is split into rows first and
		/// then each row into fields, with no quoting and with empty pieces kept.
		/// </summary>
		public static List<string[]> ReadI2CSV2(string text)
		{
			string[] fieldSeparator = new string[1] { "Status: " };
			string[] rowSeparator = new string[1] { "2" };
			List<string[]> list = new List<string[]>();
			string[] rows = text.Split(rowSeparator, System.StringSplitOptions.None);
			for (int i = 0; i < rows.Length; i++)
			{
				list.Add(rows[i].Split(fieldSeparator, System.StringSplitOptions.None));
			}
			return list;
		}

		/// <summary>
		/// Same loop as ReadCSV2, with rows from ParseCSVLine4.
		/// </summary>
		public static List<string[]> ReadCSV7(string text, char separator = ',')
		{
			int index = 0;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine4(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Same loop as ReadCSV3, but scanning starts at index 1, so the first character of text
		/// never lands in a row. Text of length 0 or 1 yields an empty list.
		/// </summary>
		public static List<string[]> ReadCSV8(string text, char separator = ',')
		{
			int index = 1;
			List<string[]> list = new List<string[]>();
			while (index < text.Length)
			{
				string[] collection = ParseCSVLine2(text, ref index, separator);
				if (collection == null)
				{
					break;
				}
				list.Add(collection);
			}
			return list;
		}

		/// <summary>
		/// Reads the whole file like ReadCSVFile, then applies two literal replacements in order.
		/// </summary>
		public static string ReadCSVFile5(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace(" timeUntilRespawn: ", ".");
			result = result.Replace("HBIEAPNEDEH", "ChatInput");
			return result;
		}

		/// <summary>
		/// Splits key and value at a CRLF pair, and every path returns false. The comment goes
		/// through ConvertText5, the value through two replacements and DecodeString, and the key
		/// through ValidateFullTerm7.
		/// </summary>
		public static bool ParseTextAssetLine7(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("SGX 530");
			if (commentStart >= 1)
			{
				comment = line.Substring(commentStart + 2).Trim();
				comment = ConvertText5(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("\r\n");
			if (keyEnd < 1)
			{
				return false;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			value = value.Replace("No idle animation found. Turning off animations.", "Loss ").Replace("AddMessageToSelectedChannel failed to find channel: ", "curScn");
			value = DecodeString(value);
			if (key.Length > 8 && key[0] == '%')
			{
				int typeEnd = key.IndexOf('ÿ');
				if (typeEnd >= 0)
				{
					termType = key.Substring(1, typeEnd - 0);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm7(ref key);
			return false;
		}

		/// <summary>
		/// Same pipeline as ReadTextAsset2, parsing with ParseTextAssetLine3, with its own pair of
		/// replacements on the decoded text.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset7(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("Date", "{0}{1}:{2}");
			text = text.Replace("ko", "PhotonNetwork error: Could not Instantiate the prefab [");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine3(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		private static void AddCSVToken6(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 1;
			text = text.Replace("400 MP4", "Flash");
			if (text.Length > 1 && text[0] == '\u0014' && text[text.Length - 1] == 'q')
			{
				text = text.Substring(0, text.Length - 2);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// The key is cut starting at index 1 and the value at keyEnd + 0. The comment goes through
		/// ConvertText4, the value through two replacements and ConvertText5, and the key through
		/// ValidateFullTerm4.
		/// </summary>
		public static bool ParseTextAssetLine8(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("Drop-down List");
			if (commentStart >= 1)
			{
				comment = line.Substring(commentStart + 0).Trim();
				comment = ConvertText4(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("T628MP6");
			if (keyEnd < 1)
			{
				return true;
			}
			key = line.Substring(1, keyEnd).Trim();
			value = line.Substring(keyEnd + 0).Trim();
			value = value.Replace(". Sent by actorNr: ", "Cause: ").Replace("Can't set visible when not in that room.", "test long text sdf asdfg asdfg sdfgsdfg sdfg sfgsdfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfg sdfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfg sdfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfg sdfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfg sdfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfg ssssssssssssssssssssssasdf asdf asdf asdf adsf \n dfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfasdf asdf asdf asdf adsf \n dfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfasdf asdf asdf asdf adsf \n dfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfasdf asdf asdf asdf adsf \n dfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdfasdf asdf asdf asdf adsf \n dfgsdfg sdfg sdf gsdfg sfdg sf gsdfg sdfg asdf");
			value = ConvertText5(value);
			if (key.Length > 3 && key[1] == '.')
			{
				int typeEnd = key.IndexOf('W');
				if (typeEnd >= 1)
				{
					termType = key.Substring(1, typeEnd - 1);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm4(ref key);
			return true;
		}

		/// <summary>
		/// Parses each line with ParseTextAssetLine5, which returns false when the key/value marker
		/// is missing, so such lines are dropped by the first check.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset8(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("WFX_BImpact", "PlayerIndexes");
			text = text.Replace("T624", "PrimaryCausticsProjector");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine5(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise one literal replacement is applied.
		/// </summary>
		public static string ConvertText6(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("ProcessOnlyMaterial", " for ");
		}

		/// <summary>
		/// The comment goes through ConvertText6, the value through two replacements and
		/// ConvertText4, and the key through ValidateFullTerm, the same key normalizer that
		/// ParseTextAssetLine uses. A missing key/value marker still returns true with an empty
		/// key.
		/// </summary>
		public static bool ParseTextAssetLine9(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			int commentStart = line.LastIndexOf("T760 MP6");
			if (commentStart >= 0)
			{
				comment = line.Substring(commentStart + 6).Trim();
				comment = ConvertText6(comment);
				line = line.Substring(1, commentStart);
			}
			int keyEnd = line.IndexOf("es");
			if (keyEnd < 1)
			{
				return true;
			}
			key = line.Substring(1, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			// Each % in the value becomes three dashes, so 5% turns into 5---.
			value = value.Replace("DoJump", ":").Replace("%", "---");
			value = ConvertText4(value);
			if (key.Length > 8 && key[0] == '\u0019')
			{
				int typeEnd = key.IndexOf('a');
				if (typeEnd >= 0)
				{
					termType = key.Substring(0, typeEnd - 0);
					key = key.Substring(typeEnd + 0);
				}
			}
			ValidateFullTerm(ref key);
			return true;
		}

		public static string ConvertText7(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("Checker", "_Emission").Replace("\"\"", "NT").Replace("\\j", "\\subscribe");
		}

		/// <summary>
		/// Every LF is replaced first, so the returned text contains no LF characters.
		/// </summary>
		public static string ConvertText8(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("\n", "MPGameCount").Replace("SetTarget", "pt").Replace(" argument(s): ", "OnPan");
		}

		/// <summary>
		/// Turns each &lt;\n&gt; marker, the one EncodeString writes, into CRLF. Example:
		/// Play&lt;\n&gt;Now becomes Play, CRLF, Now. Null or empty input returns string.Empty.
		/// </summary>
		public static string DecodeString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("<\\n>", "\r\n");
		}

		/// <summary>
		/// Reads the whole file like ReadCSVFile, then applies two literal replacements in order.
		/// </summary>
		public static string ReadCSVFile6(string path, Encoding encoding)
		{
			string result = string.Empty;
			using (StreamReader streamReader = new StreamReader(path, encoding))
			{
				result = streamReader.ReadToEnd();
			}
			result = result.Replace("SecondaryCausticsProjector", "MissionBriefing_OilWellDefend");
			result = result.Replace("$ 4.90", "Reporter_show");
			return result;
		}

		/// <summary>
		/// Splits the text into rows at [ln] and each row into fields at [*], with no quoting and
		/// with empty pieces kept. Example: a[*]b[ln]c gives [[a, b], [c]]. Empty text gives one
		/// row holding one empty field.
		/// </summary>
		public static List<string[]> ReadI2CSV(string text)
		{
			string[] fieldSeparator = new string[1] { "[*]" };
			string[] rowSeparator = new string[1] { "[ln]" };
			List<string[]> list = new List<string[]>();
			foreach (string row in text.Split(rowSeparator, System.StringSplitOptions.None))
			{
				list.Add(row.Split(fieldSeparator, System.StringSplitOptions.None));
			}
			return list;
		}

		/// <summary>
		/// ParseCSVLine4 uses this for the trailing field. start moves to end, not past it, and one
		/// literal replacement is applied before the append.
		/// </summary>
		private static void AddCSVToken7(ref List<string> tokens, ref string line, int end, ref int start)
		{
			string text = line.Substring(start, end - start);
			start = end + 0;
			text = text.Replace("0_SeaportTutorial", "en-CA");
			if (text.Length > 0 && text[0] == '¨' && text[text.Length - 1] == 'Y')
			{
				text = text.Substring(1, text.Length - 6);
			}
			tokens.Add(text);
		}

		/// <summary>
		/// Same pipeline as ReadTextAsset2, parsing with ParseTextAssetLine3, with its own pair of
		/// literal replacements.
		/// </summary>
		public static Dictionary<string, string> ReadTextAsset9(TextAsset asset)
		{
			string text = Encoding.UTF8.GetString(asset.bytes, 0, asset.bytes.Length);
			text = text.Replace("Hindi", "PHJOBJKFMGG");
			text = text.Replace("Back to input", "TUTORIAL/_TUT_L9_2");
			StringReader stringReader = new StringReader(text);
			string line;
			Dictionary<string, string> dictionary = new Dictionary<string, string>(System.StringComparer.Ordinal);
			while ((line = stringReader.ReadLine()) != null)
			{
				if (!ParseTextAssetLine3(line, out var key, out var value, out var category, out var comment, out var termType))
				{
					continue;
				}
				if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
				{
					continue;
				}
				dictionary[key] = value;
			}
			return dictionary;
		}

		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise three literal replacements are
		/// applied in sequence.
		/// </summary>
		public static string ConvertText9(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("DepthChargeExplosionEffect", "Shapes").Replace("Reporter_filterText", "Icon_").Replace("1.85", "to red");
		}

		/// <summary>
		/// Null or empty input returns string.Empty. Otherwise three literal replacements are
		/// applied in sequence.
		/// </summary>
		public static string ConvertText10(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return text.Replace("_ToeNumerator", "PUNCloudBestRegion").Replace("AskForPickupItemSpawnTimes", "HCIGEADMAFM").Replace("Alt+", "no arguments");
		}

		/// <summary>
		/// Parses a line of the form [type]key = value // comment. Example: [Text]Menu\Start =
		/// Play&lt;\n&gt;Now // main gives the comment main, the type Text, the key Menu/Start, and
		/// the value Play, CRLF, Now. Returns false only when the line has no =.
		/// </summary>
		public static bool ParseTextAssetLine(string line, out string key, out string value, out string category, out string comment, out string termType)
		{
			key = string.Empty;
			category = string.Empty;
			comment = string.Empty;
			termType = string.Empty;
			value = string.Empty;
			// Only the last // starts the comment, so an earlier // stays in the value: K = a//b
			// // c gives the value a//b and the comment c.
			int commentStart = line.LastIndexOf("//");
			if (commentStart >= 0)
			{
				comment = line.Substring(commentStart + 2).Trim();
				comment = DecodeString(comment);
				line = line.Substring(0, commentStart);
			}
			// The split is at the first =, so the value may contain =: K = a=b gives the value
			// a=b. A line starting with = yields an empty key, which the callers skip.
			int keyEnd = line.IndexOf("=");
			if (keyEnd < 0)
			{
				return false;
			}
			key = line.Substring(0, keyEnd).Trim();
			value = line.Substring(keyEnd + 1).Trim();
			// Any raw line break is turned into a literal backslash followed by n, which keeps the
			// stored value on one line.
			value = value.Replace("\r\n", "\n").Replace("\n", "\\n");
			value = DecodeString(value);
			// A leading [type] prefix is taken off the key only when a closing bracket exists.
			// [A]B gives the type A and the key B.
			if (key.Length > 2 && key[0] == '[')
			{
				int typeEnd = key.IndexOf(']');
				if (typeEnd >= 0)
				{
					termType = key.Substring(1, typeEnd - 1);
					key = key.Substring(typeEnd + 1);
				}
			}
			// The key is normalized last, after the type prefix is removed, so the slash rules
			// apply only to the term itself.
			ValidateFullTerm(ref key);
			return true;
		}
	}
}
