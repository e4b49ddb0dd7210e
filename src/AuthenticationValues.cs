/*
 * Holds a client's authentication data: a user id, a token, a type tag, a query string of
 * parameters and a payload of either text or bytes. Parameters build up through AddParameter, and
 * the payload can only be set through the two virtual setters.
 */
using System;

public class AuthenticationValues
{
	private string parameters;

	private object payload;

	private string token;

	private string userId;

	private AuthType dataType = AuthType.None;

	public string Token
	{
		get
		{
			return token;
		}
		set
		{
			token = value;
		}
	}

	public string Parameters
	{
		get
		{
			return parameters;
		}
		set
		{
			parameters = value;
		}
	}

	public object Payload
	{
		get
		{
			return payload;
		}
		private set
		{
			payload = value;
		}
	}

	public string UserId
	{
		get
		{
			return userId;
		}
		set
		{
			userId = value;
		}
	}

	public AuthType DataType
	{
		get
		{
			return dataType;
		}
		set
		{
			dataType = value;
		}
	}

	public AuthenticationValues()
	{
	}

	public AuthenticationValues(string userIdValue)
	{
		UserId = userIdValue;
	}

	public virtual void SetPayloadText(string text)
	{
		// Null or empty text clears the payload to null rather than storing an empty string.
		Payload = string.IsNullOrEmpty(text) ? null : text;
	}

	public virtual void SetPayloadBytes(byte[] bytes)
	{
		Payload = bytes;
	}

	public virtual void AddParameter(string key, string value)
	{
		// Example: ("a","b c") on empty Parameters gives "a=b%20c"; a later ("x","1") appends
		// "&x=1".
		string separator = string.IsNullOrEmpty(Parameters) ? string.Empty : "&";
		// Uri.EscapeDataString throws ArgumentNullException if key or value is null.
		Parameters = string.Format("{0}{1}{2}={3}", Parameters, separator, Uri.EscapeDataString(key), Uri.EscapeDataString(value));
	}

	public override string ToString()
	{
		// Shows only whether a token is set, never the token itself.
		return string.Format("AuthenticationValues UserId: {0}, GetParameters: {1} Token available: {2}", UserId, Parameters, Token != null);
	}
}
