/*
 * Holds one leaf JSON value as the string m_Data, which every member reads or writes. Typed
 * constructors go through the base class's As* setters, while the string constructor, Value and
 * the SetValue methods store text directly. Text output wraps JSONNode.Escape of m_Data in quotes
 * or in fixed literal pairs. Binary output (Serialize and the WriteTo methods) writes candidate
 * typed values into a throwaway probe node and compares the probe's text with m_Data; the first
 * type whose conversion reproduces the exact text decides the one-byte tag and the payload.
 */
using UnityEngine;
using System.IO;

namespace I2.Loc.SimpleJSON
{
	public class JSONData : JSONNode
	{
		/// <summary>
		/// The node's only state. Null can arrive through the string constructor or the setters; if
		/// it reaches a writer's final branch, BinaryWriter.Write(string) throws
		/// ArgumentNullException.
		/// </summary>
		private string m_Data;
		
		/// <summary>
		/// Returns escaped m_Data between two fixed literals. FormatVariant1 through
		/// FormatVariant19 share this shape and differ only in the literal pair.
		/// </summary>
		public virtual string FormatVariant1(string prefix)
		{
			return string.Concat("Target Root object should not be a parent of Envelop Content. Make it a sibling instead.", JSONNode.Escape(this.m_Data), "OpCreateRoom()");
		}
		
		/// <summary>
		/// Reads and writes m_Data with no conversion or checking. The string stored here is
		/// exactly what the binary writers' probes compare against.
		/// </summary>
		public override string Value
		{
			get
			{
				return this.m_Data;
			}
			set
			{
				this.m_Data = value;
			}
		}
		
		/// <summary>
		/// Stores the float through the base AsFloat setter instead of assigning m_Data, so the
		/// stored text is whatever form that setter produces.
		/// </summary>
		public JSONData(float value)
		{
			this.AsFloat = value;
		}
		
		/// <summary>
		/// Like the float constructor, the text comes from the base AsDouble setter.
		/// </summary>
		public JSONData(double value)
		{
			this.AsDouble = value;
		}
		
		/// <summary>
		/// Keeps the text verbatim. The binary writers create their probe nodes with string.Empty
		/// through this constructor.
		/// </summary>
		public JSONData(string value)
		{
			this.m_Data = value;
		}
		
		public virtual string FormatVariant2(string prefix)
		{
			return string.Concat(". Client is not the MasterClient in this room.", JSONNode.Escape(this.m_Data), "I2SourceVersion_");
		}
		
		/// <summary>
		/// The stored text comes from the base AsInt setter.
		/// </summary>
		public JSONData(int value)
		{
			this.AsInt = value;
		}
		
		/// <summary>
		/// The stored text comes from the base AsBool setter.
		/// </summary>
		public JSONData(bool value)
		{
			this.AsBool = value;
		}
		
		public virtual string FormatVariant3()
		{
			return string.Concat(" now: ", JSONNode.Escape(this.m_Data), "yes");
		}
		
		public virtual string FormatVariant4()
		{
			return string.Concat(" userID: ", JSONNode.Escape(this.m_Data), "\\");
		}
		
		public virtual string FormatVariant5()
		{
			return string.Concat("2D Game Demo", JSONNode.Escape(this.m_Data), "ms");
		}
		
		public virtual string FormatVariant6()
		{
			return string.Concat("(master)", JSONNode.Escape(this.m_Data), "_CutoutReferenceTexture");
		}
		
		public virtual string FormatVariant7(string prefix)
		{
			return string.Concat("DemoRPGMovement-Scene", JSONNode.Escape(this.m_Data), "Vertical");
		}
		
		public virtual string FormatVariant8()
		{
			return string.Concat(": ", JSONNode.Escape(this.m_Data), "://");
		}
		
		public virtual string FormatVariant9(string prefix)
		{
			return string.Concat("DemoChat-Scene", JSONNode.Escape(this.m_Data), "ChineseTraditional");
		}
		
		public virtual string FormatVariant10(string prefix)
		{
			return string.Concat("Pickup, Teams, Scores", JSONNode.Escape(this.m_Data), "no");
		}
		
		public virtual string FormatVariant11(string prefix)
		{
			return string.Concat("Tenkoku DynamicSky", JSONNode.Escape(this.m_Data), "SupportLogger OnFailedToConnectToPhoton(");
		}
		
		public virtual string FormatVariant12(string prefix)
		{
			return string.Concat("EscortPath", JSONNode.Escape(this.m_Data), "/\\");
		}
		
		/// <summary>
		/// Emits escaped text between double quotes even when the text reads as a number or
		/// boolean; if m_Data is 5, the output is "5" with quotes.
		/// </summary>
		public override string ToString(string prefix)
		{
			return string.Concat("\"", JSONNode.Escape(this.m_Data), "\"");
		}
		
		public virtual string FormatVariant13()
		{
			return string.Concat("now", JSONNode.Escape(this.m_Data), "https://www.facebook.com/sharer/sharer.php?u=");
		}
		
		public virtual string FormatVariant14(string prefix)
		{
			return string.Concat("Language", JSONNode.Escape(this.m_Data), "2_tf_cylindrical_trees");
		}
		
		public virtual string FormatVariant15()
		{
			return string.Concat("P", JSONNode.Escape(this.m_Data), "<HTML>");
		}
		
		public virtual string FormatVariant16()
		{
			return string.Concat(";", JSONNode.Escape(this.m_Data), " is loaded");
		}
		
		public virtual string FormatVariant17()
		{
			return string.Concat("Lag ", JSONNode.Escape(this.m_Data), "6_FishingVillageLongIsland");
		}
		
		public virtual string FormatVariant18()
		{
			return string.Concat("%", JSONNode.Escape(this.m_Data), "ga");
		}
		
		/// <summary>
		/// Returns m_Data unchanged, as GetValue2 through GetValue16 and the Value getter also do.
		/// </summary>
		public virtual string GetValue1()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue2()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue3()
		{
			return this.m_Data;
		}
		
		/// <summary>
		/// Assigns m_Data directly, as the Value setter does, and skips the typed conversion the
		/// constructors use. SetValue2 through SetValue11 behave the same way.
		/// </summary>
		public virtual void SetValue1(string value)
		{
			this.m_Data = value;
		}
		
		public virtual string FormatVariant19()
		{
			return string.Concat("0", JSONNode.Escape(this.m_Data), "ConnectToMaster() enabled isMessageQueueRunning. Needs to be able to dispatch incoming messages.");
		}
		
		public virtual string GetValue4()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue5()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue6()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue7()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue8()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue9()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue10()
		{
			return this.m_Data;
		}
		
		public virtual void SetValue2(string value)
		{
			this.m_Data = value;
		}
		
		public virtual string GetValue11()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue12()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue13()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue14()
		{
			return this.m_Data;
		}
		
		public virtual string GetValue15()
		{
			return this.m_Data;
		}
		
		public virtual void SetValue3(string value)
		{
			this.m_Data = value;
		}
		
		public virtual string GetValue16()
		{
			return this.m_Data;
		}
		
		public virtual void SetValue4(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue5(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue6(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue7(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue8(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue9(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue10(string value)
		{
			this.m_Data = value;
		}
		
		public virtual void SetValue11(string value)
		{
			this.m_Data = value;
		}
		
		/// <summary>
		/// Uses the same probe cascade as Serialize (int, float, double, bool, then raw string).
		/// The tags here are int 1, float 6, double 1, bool 5, string 1, so tag 1 alone does not
		/// tell int, double and string apart.
		/// </summary>
		public virtual void WriteTo1(BinaryWriter writer)
		{
			// A separate node serves as scratch space so this node's text is never overwritten
			// while the conversions are tested.
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.AsInt;
			// C# string == is ordinal and exact. If m_Data is "1.0" and the int setter yields "1",
			// this test fails and the float probe is tried next.
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)1);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.GetAsFloat();
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)6);
					writer.Write(this.GetAsFloat());
				}
				else
				{
					probe.AsDouble = this.AsDouble;
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)1);
						writer.Write(this.AsDouble);
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)5);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)1);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade as Serialize, with tags int 3, float 2, double 6, bool 1, string 7.
		/// </summary>
		public virtual void WriteTo2(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.GetAsInt());
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)3);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)2);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.SetAsDouble(this.AsDouble);
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)6);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)1);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)7);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 5, float 4, double 4, bool 2, string 3.
		/// </summary>
		public virtual void WriteTo3(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.GetAsInt());
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)5);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)4);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.GetAsDouble();
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)4);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)2);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)3);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 2, float 1, double 5, bool 6, string 5.
		/// </summary>
		public virtual void WriteTo4(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.GetAsInt());
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)2);
				writer.Write(this.GetAsInt());
			}
			else
			{
				probe.AsFloat = this.GetAsFloat();
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)1);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.SetAsDouble(this.GetAsDouble());
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)5);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)6);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)5);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 5, float 3, double 7, bool 4, string 8.
		/// </summary>
		public virtual void WriteTo5(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.GetAsInt());
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)5);
				writer.Write(this.GetAsInt());
			}
			else
			{
				probe.AsFloat = this.GetAsFloat();
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)3);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.SetAsDouble(this.ReadAsDouble());
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)7);
						writer.Write(this.GetAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)4);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)8);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 4, float 1, double 3, bool 8, string 0.
		/// </summary>
		public virtual void WriteTo6(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.AsInt);
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)4);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.GetAsFloat();
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)1);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.ReadAsDouble();
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)3);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)8);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)0);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 6, float 6, double 7, bool 4, string 0.
		/// </summary>
		public virtual void WriteTo7(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.AsInt);
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)6);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)6);
					writer.Write(this.GetAsFloat());
				}
				else
				{
					probe.SetAsDouble(this.ReadAsDouble());
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)7);
						writer.Write(this.AsDouble);
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)4);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)0);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 7, float 3, double 7, bool 4, string 7.
		/// </summary>
		public virtual void WriteTo8(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.AsInt;
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)7);
				writer.Write(this.GetAsInt());
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)3);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.GetAsDouble();
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)7);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)4);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)7);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 5, float 6, double 2, bool 3, string 2.
		/// </summary>
		public virtual void WriteTo9(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.AsInt;
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)5);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)6);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.SetAsDouble(this.ReadAsDouble());
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)2);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)3);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)2);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 1, float 2, double 8, bool 6, string 1.
		/// </summary>
		public virtual void WriteTo10(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.GetAsInt();
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)1);
				writer.Write(this.GetAsInt());
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)2);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.GetAsDouble();
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)8);
						writer.Write(this.GetAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)6);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)1);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 0, float 8, double 4, bool 0, string 8.
		/// </summary>
		public virtual void WriteTo11(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.SetAsInt(this.AsInt);
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)0);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.GetAsFloat();
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)8);
					writer.Write(this.GetAsFloat());
				}
				else
				{
					probe.SetAsDouble(this.AsDouble);
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)4);
						writer.Write(this.ReadAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)0);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)8);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a one-byte tag followed by the value in the most specific binary form that
		/// reproduces the stored text. Tag 4 is followed by a 4-byte int, tag 7 by a 4-byte float,
		/// tag 5 by an 8-byte double, tag 6 by a 1-byte bool, and tag 3 by a length-prefixed UTF-8
		/// string. If m_Data is "42" and the int setter stores "42", the output is byte 4 then the
		/// int 42 (five bytes in all).
		/// </summary>
		public override void Serialize(BinaryWriter writer)
		{
			// The probe starts empty and is reused for every test; each setter call replaces its
			// text before the comparison that follows.
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.AsInt;
			// Int is tried first, so text that round-trips as an integer is stored in the integer
			// form rather than as a float or double.
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)4);
				writer.Write(this.AsInt);
			}
			else
			{
				// Float comes before double, so a value that survives the 4-byte form never takes
				// the 8-byte form.
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)7);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.AsDouble;
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)5);
						writer.Write(this.AsDouble);
					}
					else
					{
						// Bool is tested only after every numeric form has failed, so numeric text
						// never reaches this branch.
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)6);
							writer.Write(this.AsBool);
						}
						else
						{
							// Text that none of the four probes reproduces falls through to here.
							// BinaryWriter writes the string with a 7-bit encoded length prefix,
							// and the text is kept exactly.
							writer.Write((byte)3);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 1, float 1, double 8, bool 1, string 6.
		/// </summary>
		public virtual void WriteTo12(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.AsInt;
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)1);
				writer.Write(this.GetAsInt());
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)1);
					writer.Write(this.AsFloat);
				}
				else
				{
					probe.AsDouble = this.AsDouble;
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)8);
						writer.Write(this.AsDouble);
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)1);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)6);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same cascade, with tags int 8, float 5, double 6, bool 5, string 2.
		/// </summary>
		public virtual void WriteTo13(BinaryWriter writer)
		{
			JSONData probe = new JSONData(string.Empty);
			probe.AsInt = this.GetAsInt();
			if (probe.m_Data == this.m_Data)
			{
				writer.Write((byte)8);
				writer.Write(this.AsInt);
			}
			else
			{
				probe.AsFloat = this.AsFloat;
				if (probe.m_Data == this.m_Data)
				{
					writer.Write((byte)5);
					writer.Write(this.GetAsFloat());
				}
				else
				{
					probe.AsDouble = this.AsDouble;
					if (probe.m_Data == this.m_Data)
					{
						writer.Write((byte)6);
						writer.Write(this.GetAsDouble());
					}
					else
					{
						probe.AsBool = this.AsBool;
						if (probe.m_Data == this.m_Data)
						{
							writer.Write((byte)5);
							writer.Write(this.AsBool);
						}
						else
						{
							writer.Write((byte)2);
							writer.Write(this.m_Data);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gives the same quoted, escaped output as ToString(string), so the plain overload and the
		/// prefixed overload agree.
		/// </summary>
		public override string ToString()
		{
			return string.Concat("\"", JSONNode.Escape(this.m_Data), "\"");
		}
	}
}
