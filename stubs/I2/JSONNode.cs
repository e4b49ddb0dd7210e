// I2 Localization stand-in: SimpleJSON's JSONNode, the base of JSONData — a value kept as text, read and written as number or flag.
using System.Globalization;
using System.IO;
using System.Text;

namespace I2.Loc.SimpleJSON
{
	public abstract class JSONNode
	{
		public virtual string Value { get { return ""; } set { } }

		public virtual string ToString(string prefix) { return "JSONNode"; }
		public override string ToString() { return "JSONNode"; }
		public virtual void Serialize(BinaryWriter writer) { }

		// Text that doesn't parse reads as 0; a flag reads as the text "true"/"false", else as "not empty".
		public virtual int AsInt
		{
			get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}
		public virtual float AsFloat
		{
			get { float v; return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}
		public virtual double AsDouble
		{
			get { double v; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}
		public virtual bool AsBool
		{
			get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); }
			set { Value = value ? "true" : "false"; }
		}

		// Obfuscated names of the accessors above.
		public int GetAsInt() { return AsInt; }
		public float GetAsFloat() { return AsFloat; }
		public double GetAsDouble() { return AsDouble; }
		public double ReadAsDouble() { return AsDouble; }
		public void SetAsInt(int value) { AsInt = value; }
		public void SetAsDouble(double value) { AsDouble = value; }

		// JSON string escaping: backslash, quote and the control characters.
		public static string Escape(string text)
		{
			if (text == null) return "";
			StringBuilder sb = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}
	}
}
