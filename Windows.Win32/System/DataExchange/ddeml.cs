/*
 * Mirrors the Windows DDEML conversation-information record and the transaction codes it reports,
 * for use from managed code. CONVINFO holds the conversation's handles, string handles, format,
 * status and last error. Its wType field takes a DDE_CLIENT_TRANSACTION_TYPE value. The layout is
 * sequential so that it can be marshalled to and from the native function that fills it.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.System.DataExchange;

/// <summary>
/// Field order and types follow the native record, so reordering or retyping any field breaks
/// marshalling.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public struct CONVINFO
{
    /// <summary>
    /// Must hold the struct's size, for example Marshal.SizeOf&lt;CONVINFO&gt;(), before the struct
    /// is handed to DdeQueryConvInfo.
    /// </summary>
    public uint cb;
    /// <summary>
    /// Pointer-sized, so the struct's size and field offsets differ between 32-bit and 64-bit
    /// processes.
    /// </summary>
    public nuint hUser;
    public HCONV hConvPartner;
    public HSZ hszSvcPartner;
    public HSZ hszServiceReq;
    public HSZ hszTopic;
    public HSZ hszItem;
    public uint wFmt;
    /// <summary>
    /// Stored as the transaction enum, whose values are distinct codes rather than OR-able bits.
    /// </summary>
    public DDE_CLIENT_TRANSACTION_TYPE wType;
    public CONVINFO_STATUS wStatus;
    public CONVINFO_CONVERSATION_STATE wConvst;
    public uint wLastError;
    public HCONVLIST hConvList;
    public CONVCONTEXT ConvCtxt;
    public HWND hwnd;
    public HWND hwndPartner;
}
/// <summary>
/// Not marked [Flags]: each member is one complete transaction code, compared by equality.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum DDE_CLIENT_TRANSACTION_TYPE : uint
{
    /// <summary>
    /// Indicates that DdeClientTransaction should start an advise loop using the specified transaction.
    /// This transaction type results in XTYP_ADVSTART transactions being sent to the server application.
    /// </summary>
    XTYP_ADVSTART = 0x1030,
    /// <summary>
    /// Indicates that DdeClientTransaction should stop an advise loop using the specified transaction.
    /// This transaction type results in XTYP_ADVSTOP transactions being sent to the server application.
    /// </summary>
    XTYP_ADVSTOP = 0x8040,
    /// <summary>
    /// Indicates that the transaction is an execute transaction.
    /// </summary>
    XTYP_EXECUTE = 0x4050,
    /// <summary>
    /// Indicates that the transaction is a poke transaction.
    /// </summary>
    XTYP_POKE = 0x4090,
    /// <summary>
    /// Indicates that the transaction is a request transaction.
    /// </summary>
    XTYP_REQUEST = 0x20B0,
    /// <summary>
    /// Informs the client that the value of the data item in an advise loop has changed.
    /// </summary>
    XTYP_ADVDATA = 0x4010,
    /// <summary>
    /// Informs the server that an advise transaction is outstanding and that the data has changed.
    /// </summary>
    XTYP_ADVREQ = 0x2022,
    /// <summary>
    /// Requests a conversation with a server that supports the specified service and topic names.
    /// </summary>
    XTYP_CONNECT = 0x1062,
    /// <summary>
    /// Indicates a transaction that informs the client of the final status of the XTYP_CONNECT or XTYP_WILDCONNECT request.
    /// </summary>
    XTYP_CONNECT_CONFIRM = 0x8072,
    /// <summary>
    /// Informs an application that its partner has terminated the conversation.
    /// </summary>
    XTYP_DISCONNECT = 0x80C2,
    /// <summary>
    /// Informs a monitoring application of DDE activity.
    /// </summary>
    XTYP_MONITOR = 0x80F2,
    /// <summary>
    /// Informs an application that a server has registered a service name.
    /// </summary>
    XTYP_REGISTER = 0x80A2,
    /// <summary>
    /// Informs an application that a server has unregistered a service name.
    /// </summary>
    XTYP_UNREGISTER = 0x80D2,
    /// <summary>
    /// Requests a conversation with every server that supports the specified service and topic names.
    /// </summary>
    XTYP_WILDCONNECT = 0x20E2,
    /// <summary>
    /// Indicates that the transaction is an asynchronous transaction that has finished.
    /// </summary>
    XTYP_XACT_COMPLETE = 0x8080
}
