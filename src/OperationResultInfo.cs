/*
 * Unpacks an OperationResponse's parameter table into four values (a data dictionary, an operation
 * name, a message and a result code) and formats them as one line of text. The constructor does
 * all the reading, and the private setters keep the values fixed for Describe.
 */
using System.Collections.Generic;
using System.Diagnostics;
using ExitGames.Client.Photon;

public class OperationResultInfo
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string operationName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int resultCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string message;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, object> data;

    public string OperationName
    {
        get
        {
            return this.operationName;
        }
        private set
        {
            this.operationName = value;
        }
    }

    public int ResultCode
    {
        get
        {
            return this.resultCode;
        }
        private set
        {
            this.resultCode = value;
        }
    }

    public string Message
    {
        get
        {
            return this.message;
        }
        private set
        {
            this.message = value;
        }
    }

    public Dictionary<string, object> Data
    {
        get
        {
            return this.data;
        }
        private set
        {
            this.data = value;
        }
    }

  public OperationResultInfo(OperationResponse response)
  {
    object value;
    // TryGetValue sets value to null when the key is absent, and `as` gives null for a value of
    // another type, so each missing or mismatched entry leaves its property null.
    response.Parameters.TryGetValue(208, out value);
    this.Data = value as Dictionary<string, object>;

    response.Parameters.TryGetValue(209, out value);
    this.OperationName = value as string;

    response.Parameters.TryGetValue(206, out value);
    this.Message = value as string;

    response.Parameters.TryGetValue(207, out value);
    // The entry must be a boxed byte, which widens to an int from 0 to 255; any other boxed type
    // throws InvalidCastException, and an absent entry gives -1.
    this.ResultCode = value != null ? (byte) value : -1;
  }

  public string Describe()
  {
    // The placeholders reorder the arguments to name, code, data, then the quoted message, so name
    // X, code 3 and message hi give X=3: <data> "hi".
    return string.Format("{0}={2}: {1} \"{3}\"", this.OperationName, SupportClass.DictionaryToString((System.Collections.IDictionary) this.Data), this.ResultCode, this.Message);
  }
}
