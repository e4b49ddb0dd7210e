// Engine stand-in: Debug writes each message to standard output, one line each.
using System;

namespace UnityEngine
{
	public static partial class Debug
	{
		static void Write(string prefix, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(prefix + text.Replace("\r", "").Replace('\n', ' '));
		}
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		/// <summary>
		/// The context is ignored here; Unity highlights that object when the message is clicked.
		/// </summary>
		public static void LogError(object message, Object context) { Write("Error: ", message); }
		public static void LogException(Exception exception) { LogException(exception, null); }
		public static void LogException(Exception exception, Object context)
		{
			while (exception is System.Reflection.TargetInvocationException && exception.InnerException != null) exception = exception.InnerException;
			string where = "";
			if (exception.StackTrace != null)
			{
				// Unity prints the whole stack; the first frames are enough to find the line.
				string[] frames = exception.StackTrace.Split('\n');
				for (int i = 0; i < frames.Length && i < 4; i++) where += (i == 0 ? " (" : " < ") + frames[i].Trim();
				where += ")";
			}
			Write("Exception: ", exception.GetType().Name + ": " + exception.Message + where);
		}
		/// <summary>
		/// Both overloads draw nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
