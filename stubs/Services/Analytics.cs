// Third-party stand-in: Unity Analytics (UnityEngine.Analytics); each custom event is logged.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok = 0 }

	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string data = eventData == null ? "" : " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}";
			Debug.Log("Analytics: " + customEventName + data);
			// Always Ok here, while Unity's call can also return error results.
			return AnalyticsResult.Ok;
		}
	}
}
