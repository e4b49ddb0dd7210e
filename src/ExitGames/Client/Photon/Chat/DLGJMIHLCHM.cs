/*
 * Runs a chat session over a network peer. A connect call checks the authentication values and
 * opens a name server connection. Status callbacks then authenticate there, store the returned
 * secret and front end address, drop that connection, reconnect to the front end and authenticate
 * again with the secret. Send methods check that the front end is reached, then build byte-keyed
 * parameter dictionaries and pass them to the peer's OpCustom. Incoming events update the public
 * and private channel dictionaries before forwarding to the NEAJCIGFKOA listener. Nothing arrives
 * unless HPPMHCBNKKK or PACLONHAIIC is called regularly, because their dispatch loop fires every
 * callback.
 */
namespace ExitGames.Client.Photon.Chat
{
    using System;
    using System.Collections.Generic;
    using ExitGames.Client.Photon;
    using ExitGames.Client.Photon.Chat;
    using System.Diagnostics;
    using UnityEngine;

    /// <summary>
    /// This class implements the Chat Client in C#.
    /// </summary>
    /// <remarks>
    /// The "Chat Client" can: Connect to the Chat Server, fetch a list of friends' states, (un)subscribe to Chat Channels and send/receive
    /// messages to/from channels or individuals.
    /// </remarks>
    public class DLGJMIHLCHM : IPhotonPeerListener
    {
        #region Constants and Fields

        /// <summary>
        /// Upper bound on list length for MLCGIMAOHDM and OIBHOPBAJHB. A list of 1025 names is
        /// refused locally with a warning and no operation is queued, while 1024 names still go
        /// out.
        /// </summary>
        private const int FriendRequestListMax = 1024;

        /// <summary>
        /// Application name handed to the peer's Connect in ConnectToFrontEnd. It is used only for
        /// the front end connection; the name server connection is opened by the peer's own connect
        /// method.
        /// </summary>
        private const string ChatAppName = "chat";

        /// <summary>
        /// Address of the Name Server.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nameServerAddress;

        /// <summary>
        /// Address of the chat front end, received on authentication.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string frontendAddress;

        /// <summary>
        /// Tells if the client is connected to the NameServer, the front end or not at all.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EPJIIIIBABO state;

        /// <summary>
        /// If the connection fails, this contains the cause.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OOFNLNHEFAM disconnectedCause;

        /// <summary>
        /// Application version. This is required to separate clients with different features.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string appVersion;

        /// <summary>
        /// Application id used for the connection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string appId;

        /// <summary>
        /// Authentication values used on connect (as part of the connect-flow) using operation Authenticate.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CECJDHNCDGH authValues;

        /// <summary>
        /// Backs OHKOGGKMNME. Connect reads it once to decide whether to start the background send
        /// loop. The service methods read it on every call to decide whether to skip their own send
        /// step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool useBackgroundWorkerForSending;

        /// <summary>Passed on to every channel this client creates.</summary>
        public int BEHJLBIINPA;

        /// <summary>
        /// All currently referenced public channels. Key is channel name.
        /// </summary>
        public readonly Dictionary<string, MPFJCPJFMDL> LLCNNCFPCDC;

        /// <summary>
        /// All currently referenced private/personal channels. Key is the channel name.
        /// </summary>
        public readonly Dictionary<string, MPFJCPJFMDL> INKIIJJEJPP;

        /// <summary>
        /// Channels this user is currently unsubscribing from.
        /// </summary>
        private readonly HashSet<string> publicChannelsUnsubscribing;

        /// <summary>
        /// Used to call back into UI.
        /// </summary>
        private readonly NEAJCIGFKOA listener;

        /// <summary>
        /// Peer created in the constructor with this client as its listener. Every operation,
        /// connection and debug level goes through it. It is public and writable, so HasPeer and
        /// the Peer* helpers test it for null before the loops use it.
        /// </summary>
        public ICDGKOJCIPB KGMDBHJCNJA;

        /// <summary>
        /// Reset to false by each connect call. It makes sure the authenticate call through
        /// GNLLFPAKBOM is made at most once per session, since both the Connect status and the
        /// EncryptionEstablished status may try it. It stays true after the name server step, so
        /// the front end connection skips this path and uses AuthenticateOnFrontEnd instead.
        /// </summary>
        private bool didAuthenticate;

        /// <summary>
        /// Environment.TickCount at the last send burst in the service methods. Zero means no send
        /// has happened yet and forces the first call to send at once.
        /// </summary>
        private int msTimestampOfLastServiceCall;

        /// <summary>
        /// Region sent with the name server authentication in OnStatusChanged. It is read only
        /// there, so changing it takes effect on the next connect, not on a live session.
        /// </summary>
        private string chatRegion = "EU";
        /// <summary>
        /// Minimum gap in milliseconds between send bursts in the service methods, and the interval
        /// given to the background send loop. With the last send at tick 1000, a call at 1030 skips
        /// sending (30 is not above 50) and a call at 1060 sends.
        /// </summary>
        private int msDeltaForServiceCalls = 50;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Creates an instance of the Chat Class. Saves the callback target and initializes the network client.
        /// </summary>
        /// <param name="listener">The listener that will receive various updates.</param>
        /// <param name="protocol">A Chat Client connects using either UDP, TCP or WebSocket. Default: UDP.</param>
        public DLGJMIHLCHM(NEAJCIGFKOA listener, ConnectionProtocol protocol = ConnectionProtocol.Udp)
        {
            // Every callback and every log line goes to this listener, and nothing checks it for
            // null. A null listener throws on the first message or callback.
            this.listener = listener;
            // Goes through the property setter so the state starts as Uninitialized before any
            // connect.
            this.CMLIEKJABON = EPJIIIIBABO.Uninitialized;
            // Passing this as the peer's listener routes the peer's callbacks into the explicit
            // IPhotonPeerListener methods further down. Those run on the thread that calls the
            // dispatch loop.
            this.KGMDBHJCNJA = new ICDGKOJCIPB(this, protocol);
            // Both channel dictionaries and the unsubscribing set are created once here and only
            // cleared, never replaced. Callers holding a reference to them keep seeing the live
            // contents.
            this.LLCNNCFPCDC = new Dictionary<string, MPFJCPJFMDL>();
            this.INKIIJJEJPP = new Dictionary<string, MPFJCPJFMDL>();
            this.publicChannelsUnsubscribing = new HashSet<string>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Application id of the current connection.
        /// </summary>
        public string NNOMHFNMIGJ
        {
            get
            {
                return this.appId;
            }

            private set
            {
                this.appId = value;
            }
        }

        /// <summary>
        /// Name server address for the Name Server connection.
        /// </summary>
        public string KFMIAOIHGIJ
        {
            get
            {
                return this.nameServerAddress;
            }

            private set
            {
                this.nameServerAddress = value;
            }
        }

        /// <summary>
        /// User ID for Authentication (part of the authentication values).
        /// </summary>
        public string DKLJKLJFKKP
        {
            get
            {
                // Returns null instead of throwing when no authentication values are set yet.
                return this.AAFGENCPBOA != null ? this.AAFGENCPBOA.DKLJKLJFKKP : null;
            }

            private set
            {
                // Creates the authentication values on demand, so a user id can be stored before
                // any values object exists.
                if (this.AAFGENCPBOA == null)
                {
                    this.AAFGENCPBOA = new CECJDHNCDGH();
                }

                this.AAFGENCPBOA.DKLJKLJFKKP = value;
            }
        }

        /// <summary>
        /// Tells if the client is connected to the NameServer, the front end or not at all.
        /// </summary>
        public EPJIIIIBABO CMLIEKJABON
        {
            get
            {
                return this.state;
            }

            private set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// Application version of the current connection.
        /// </summary>
        public string PEPIFNJLJCD
        {
            get
            {
                return this.appVersion;
            }

            private set
            {
                this.appVersion = value;
            }
        }

        /// <summary>
        /// Address of the chat front end.
        /// </summary>
        public string JLFFMDAEFCI
        {
            get
            {
                return this.frontendAddress;
            }

            private set
            {
                this.frontendAddress = value;
            }
        }

        /// <summary>
        /// If the connection fails, this contains the cause.
        /// </summary>
        public OOFNLNHEFAM EFKHJODCDEF
        {
            get
            {
                return this.disconnectedCause;
            }

            private set
            {
                this.disconnectedCause = value;
            }
        }

        /// <summary>
        /// The ChatClient's logging Level - common Log Levels are OFF, INFO, ALL.
        /// Change the log level to get more (or less) details right while being connected.
        /// </summary>
        public DebugLevel LOKAAHIIOKM
        {
            get
            {
                return this.KGMDBHJCNJA.DebugOut;
            }

            set
            {
                this.KGMDBHJCNJA.DebugOut = value;
            }
        }

        /// <summary>
        /// Authentication values used to connect.
        /// </summary>
        public CECJDHNCDGH AAFGENCPBOA
        {
            get
            {
                return this.authValues;
            }

            set
            {
                this.authValues = value;
            }
        }

        /// <summary>
        /// If true, outgoing commands are sent by a background thread.
        /// </summary>
        public bool OHKOGGKMNME
        {
            get
            {
                return this.useBackgroundWorkerForSending;
            }

            set
            {
                this.useBackgroundWorkerForSending = value;
            }
        }

        /// <summary>
        /// Checks if this client is connected to the chat front end.
        /// </summary>
        public bool JAPBDGENFNP
        {
            get
            {
                // Both the front end state and a non-null peer are required. Most send methods use
                // this test as their first gate and return false without sending when it fails.
                return this.CMLIEKJABON == EPJIIIIBABO.ConnectedToFrontEnd && this.HasPeer;
            }
        }

        /// <summary>
        /// Chat region used to connect.
        /// </summary>
        public string LHOLMNDCMDF
        {
            get { return this.chatRegion; }
            set { this.chatRegion = value; }
        }

        private bool HasPeer
        {
            get
            {
                // Only a null test. It says nothing about whether the peer is connected.
                return this.KGMDBHJCNJA != null;
            }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Returns the same field as the KFMIAOIHGIJ getter. Its value is copied from the peer on
        /// connect, so it is null before the first connect call.
        /// </summary>
        public string AAGCJMKJGPL()
        {
            return this.nameServerAddress;
        }

        public string MJIIBMBEMFA()
        {
            return this.nameServerAddress;
        }

        /// <summary>
        /// Lets HPPKLMOLMBC store the address despite the private property setter. The result is
        /// the same as the setter.
        /// </summary>
        private void SetNameServerAddress(string value)
        {
            this.nameServerAddress = value;
        }

        /// <summary>
        /// Stores the region read by the authenticate calls in OnStatusChanged. A change therefore
        /// applies only to the next name server authentication.
        /// </summary>
        public void OAKGCKHKGPM(string value)
        {
            this.chatRegion = value;
        }

        public void EKGLJIDPBDM(string value)
        {
            this.chatRegion = value;
        }

        public void LLCIOIKOODK(string value)
        {
            this.chatRegion = value;
        }

        public void NFOHENFBABC(string value)
        {
            this.chatRegion = value;
        }

        /// <summary>
        /// Returns the region that will be, or was, sent with the name server authentication.
        /// </summary>
        public string NOEFDCFGBEK()
        {
            return this.chatRegion;
        }

        public string LCDNLHEDEIC()
        {
            return this.chatRegion;
        }

        /// <summary>
        /// Writes the peer's DebugOut, the same value the LOKAAHIIOKM setter writes. It throws if
        /// the peer was set to null.
        /// </summary>
        public void EFJJNHJFHEL(DebugLevel value)
        {
            this.KGMDBHJCNJA.DebugOut = value;
        }

        public void JABOAECPCBJ(DebugLevel value)
        {
            this.KGMDBHJCNJA.DebugOut = value;
        }

        public void FMJLKFBGDGP(DebugLevel value)
        {
            this.KGMDBHJCNJA.DebugOut = value;
        }

        public void HFBHMOBIKDF(DebugLevel value)
        {
            this.KGMDBHJCNJA.DebugOut = value;
        }

        /// <summary>
        /// Reads the peer's debug level. Many log calls compare it against a DebugLevel before
        /// calling the listener, so a lower level silences them.
        /// </summary>
        public DebugLevel OAJNDJAEBBF()
        {
            return this.KGMDBHJCNJA.DebugOut;
        }

        /// <summary>
        /// Returns the live authentication values object, not a copy. Changes made through it
        /// affect the next authentication and the stored front end secret.
        /// </summary>
        public CECJDHNCDGH LKGMGFAKAJC()
        {
            return this.authValues;
        }

        public CECJDHNCDGH FPNBCDANACE()
        {
            return this.authValues;
        }

        public CECJDHNCDGH DDFODDJGHHP()
        {
            return this.authValues;
        }

        /// <summary>
        /// Replaces the authentication values object. After name server authentication the secret
        /// sits on the old object (PCBBEJEBCBP), so swapping it before the front end step leaves
        /// AuthenticateOnFrontEnd without a secret.
        /// </summary>
        public void LINKPHCAAHK(CECJDHNCDGH value)
        {
            this.authValues = value;
        }

        public void JLNFLEGFJGK(CECJDHNCDGH value)
        {
            this.authValues = value;
        }

        public string FADMOCLDLAM()
        {
            return this.appId;
        }

        public string KPAFDNIEEFA()
        {
            return this.appId;
        }

        public string GGFIDDBLEKB()
        {
            return this.frontendAddress;
        }

        public OOFNLNHEFAM KLGMDGGOHLK()
        {
            return this.disconnectedCause;
        }

        public OOFNLNHEFAM IBMHPECBMBA()
        {
            return this.disconnectedCause;
        }

        public EPJIIIIBABO PMAHCLKCHLG()
        {
            return this.state;
        }

        public EPJIIIIBABO OAIHDJBKODF()
        {
            return this.state;
        }

        /// <summary>
        /// Same flag as OHKOGGKMNME. When it is true, HPPMHCBNKKK and PACLONHAIIC only dispatch
        /// incoming commands.
        /// </summary>
        public bool AOIOHOHBOJP()
        {
            return this.useBackgroundWorkerForSending;
        }

        public bool KDKDHIIFCIM()
        {
            return this.useBackgroundWorkerForSending;
        }

        public bool PPGJDOJHGAG()
        {
            return this.useBackgroundWorkerForSending;
        }

        /// <summary>
        /// Only the service methods read this flag after connect. Setting it false once the
        /// background loop has started leaves that loop running, and the service methods then send
        /// as well.
        /// </summary>
        public void FNDGKAGOJAK(bool value)
        {
            this.useBackgroundWorkerForSending = value;
        }

        public void KIDGOMDOIOG(bool value)
        {
            this.useBackgroundWorkerForSending = value;
        }

        public void PJHKMFBKKLH(bool value)
        {
            this.useBackgroundWorkerForSending = value;
        }

        /// <summary>
        /// Value taken from the authentication values, if they are set.
        /// </summary>
        public string HFDOKGGJIDF()
        {
            // Both calls return authValues, so the null check covers the dereference. The result
            // is null whenever no authentication values are set.
            return this.FPNBCDANACE() != null ? this.DDFODDJGHHP().CFLAJFEICIO() : null;
        }

        /// <summary>
        /// This helper, PeerAvailable and PeerMissing all test only whether the peer reference is
        /// null.
        /// </summary>
        private bool PeerExists()
        {
            return this.KGMDBHJCNJA != null;
        }

        private bool PeerAvailable()
        {
            return this.KGMDBHJCNJA != null;
        }

        private bool PeerMissing()
        {
            return this.KGMDBHJCNJA == null;
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Connects this client to the Photon Chat Cloud service (via NameServer).
        /// </summary>
        /// <param name="appId">Your application's id.</param>
        /// <param name="appVersion">Your game's/app's version.</param>
        /// <param name="authValues">Authentication values, including the user id.</param>
        /// <returns>If the workflow was started or failed right away.</returns>
        public bool AOMCMOGJIPB(string appId, string appVersion, CECJDHNCDGH authValues)
        {
            // Sets the peer's ping interval to 3000 ms for the new connection.
            this.KGMDBHJCNJA.TimePingInterval = 3000;
            // Clears any cause left from an earlier failed session. A cause read after this
            // connect then reflects only this attempt.
            this.EFKHJODCDEF = OOFNLNHEFAM.None;

            // Authentication values with a non-empty user id are required. If the user id is
            // missing, the values are already stored when false is returned, but no state or
            // connection changes.
            if (authValues != null)
            {
                this.AAFGENCPBOA = authValues;
                if (string.IsNullOrEmpty(this.AAFGENCPBOA.DKLJKLJFKKP))
                {
                    if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                        this.listener.DebugReturn(DebugLevel.ERROR, "Connect failed: no UserId specified in authentication values.");

                    return false;
                }
            }
            else
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Connect failed: no authentication values specified");

                return false;
            }


            // App id and version are stored here and read later in OnStatusChanged, when the name
            // server connection reports Connect or EncryptionEstablished.
            this.NNOMHFNMIGJ = appId;
            this.PEPIFNJLJCD = appVersion;

            // Clearing the flag lets the new connection authenticate exactly once, even if a
            // previous session had authenticated.
            this.didAuthenticate = false;
            // Settings for resending and the allowance for unacknowledged sends, chosen to keep a
            // poor connection alive longer.
            this.KGMDBHJCNJA.QuickResendAttempts = 2;
            this.KGMDBHJCNJA.SentCountAllowance = 7;    // support bad connections

            // when connecting, we wipe all known channels (we will re-subscribe to those we know about, after we are connected to chat)
            this.LLCNNCFPCDC.Clear();
            // A reconnect starts with no known private conversations either; they are recreated as
            // private messages arrive.
            this.INKIIJJEJPP.Clear();
            // so we also clear the list of channels that we want to re-join as soon as possible:
            this.publicChannelsUnsubscribing.Clear();

            // Copies the peer's name server address so the KFMIAOIHGIJ getter reports the address
            // this attempt uses.
            this.KFMIAOIHGIJ = this.KGMDBHJCNJA.KFMIAOIHGIJ;

            // The state moves to ConnectingToNameServer only when the peer accepted the connect.
            // On false the previous state stays and the caller gets false.
            bool tryingNSconnect = this.KGMDBHJCNJA.AOMCMOGJIPB();
            if (tryingNSconnect)
            {
                this.CMLIEKJABON = EPJIIIIBABO.ConnectingToNameServer;
            }

            // The background loop calls SendOutgoingInBackground every msDeltaForServiceCalls ms.
            // That method returns false once the state is Disconnected, which ends the loop. It
            // starts whether or not the connect above succeeded.
            if (this.OHKOGGKMNME)
            {
                SupportClass.StartBackgroundCalls(this.SendOutgoingInBackground, this.msDeltaForServiceCalls, "ChatClient Service Thread");
            }

            return tryingNSconnect;
        }

        /// <summary>
        /// Follows the same connect flow as AOMCMOGJIPB with different peer settings. It reads the
        /// address through the peer's JCLEMBPLFIG, connects through its LLNPAGDOACF, and checks
        /// FIDFCLAJJLK instead of the user id.
        /// </summary>
        public bool HPPKLMOLMBC(string appId, string appVersion, CECJDHNCDGH authValues)
        {
            this.KGMDBHJCNJA.TimePingInterval = 11;
            this.EFKHJODCDEF = OOFNLNHEFAM.None;

            if (authValues != null)
            {
                this.JLNFLEGFJGK(authValues);
                if (string.IsNullOrEmpty(this.LKGMGFAKAJC().FIDFCLAJJLK()))
                {
                    if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                        this.listener.DebugReturn(DebugLevel.ERROR, "PunRespawn");

                    return false;
                }
            }
            else
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "Chinese/Macau");

                return false;
            }


            this.NNOMHFNMIGJ = appId;
            this.PEPIFNJLJCD = appVersion;

            // Clears the flag so this connection authenticates once, as in AOMCMOGJIPB.
            this.didAuthenticate = false;
            this.KGMDBHJCNJA.QuickResendAttempts = 8;
            this.KGMDBHJCNJA.SentCountAllowance = 3;

            // Clears both channel maps and the unsubscribing set, as AOMCMOGJIPB does, so no
            // channel from an earlier session survives.
            this.LLCNNCFPCDC.Clear();
            this.INKIIJJEJPP.Clear();
            this.publicChannelsUnsubscribing.Clear();

            this.SetNameServerAddress(this.KGMDBHJCNJA.JCLEMBPLFIG());

            // As in AOMCMOGJIPB, the state changes only when the peer accepted the connect.
            bool tryingNSconnect = this.KGMDBHJCNJA.LLNPAGDOACF();
            if (tryingNSconnect)
            {
                this.CMLIEKJABON = EPJIIIIBABO.ConnectingToNameServer;
            }

            if (this.PPGJDOJHGAG())
            {
                // Starts the background sender with BackgroundSendLoop, which stops the same way
                // when the state reaches Disconnected.
                SupportClass.StartBackgroundCalls(this.BackgroundSendLoop, this.msDeltaForServiceCalls, " [");
            }

            return tryingNSconnect;
        }

        /// <summary>
        /// Must be called regularly to keep the connection between client and server alive and to process incoming messages.
        /// </summary>
        public void HPPMHCBNKKK()
        {
            // Drains the incoming queue. Each dispatch that returns true can fire OnEvent,
            // OnOperationResponse or OnStatusChanged on this thread, so all chat callbacks happen
            // inside this loop.
            while (this.HasPeer && this.KGMDBHJCNJA.DispatchIncomingCommands())
            {
            }
            // With a background sender running, sending is left to it and this method only
            // dispatches.
            if (!this.OHKOGGKMNME)
            {
                // Sends at most once per msDeltaForServiceCalls ms. The zero check forces a send
                // on the first call after construction.
                if (Environment.TickCount - this.msTimestampOfLastServiceCall > this.msDeltaForServiceCalls || this.msTimestampOfLastServiceCall == 0)
                {
                    this.msTimestampOfLastServiceCall = Environment.TickCount;
                    // Keeps flushing while the peer reports more outgoing commands, so one call
                    // can send several packets.
                    while (this.HasPeer && this.KGMDBHJCNJA.SendOutgoingCommands())
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Does the same work as HPPMHCBNKKK: drain incoming, then a throttled send unless the
        /// background sender is on. It shares the same timestamp, so calling both methods in one
        /// frame still sends at most once per interval.
        /// </summary>
        public void PACLONHAIIC()
        {
            while (this.PeerExists() && this.KGMDBHJCNJA.DispatchIncomingCommands())
            {
            }
            if (this.AOIOHOHBOJP() == false)
            {
                if (Environment.TickCount - this.msTimestampOfLastServiceCall > this.msDeltaForServiceCalls || this.msTimestampOfLastServiceCall == 0)
                {
                    this.msTimestampOfLastServiceCall = Environment.TickCount;
                    while (this.PeerExists() && this.KGMDBHJCNJA.SendOutgoingCommands())
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sends only acknowledgements for received commands, not queued operations. It keeps the
        /// connection answering without flushing outgoing chat operations.
        /// </summary>
        public void HNLODNDNLBD()
        {
            if (this.HasPeer)
            {
                this.KGMDBHJCNJA.SendAcksOnly();
            }
        }

        /// <summary>
        /// Same acknowledgement-only send. The attribute directs callers to the background worker
        /// flag and the service method instead.
        /// </summary>
        [Obsolete("Better use UseBackgroundWorkerForSending and Service().")]
        public void CADIOACDCBO()
        {
            if (this.HasPeer)
            {
                this.KGMDBHJCNJA.SendAcksOnly();
            }
        }

        /// <summary>
        /// Another acknowledgement-only send, guarded by the peer null check.
        /// </summary>
        public void OOPEMCLPHGI()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.SendAcksOnly();
            }
        }

        public void LOCAKLGAHOI()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.SendAcksOnly();
            }
        }

        public void CDHMGIOPBOD()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.SendAcksOnly();
            }
        }

        /// <summary>
        /// Calls the peer's StopThread when a peer exists. This class changes no state and fires no
        /// callback here.
        /// </summary>
        public void HKFAKFAKNBE()
        {
            if (this.HasPeer)
            {
                this.KGMDBHJCNJA.StopThread();
            }
        }

        /// <summary>
        /// Same peer StopThread call, guarded by PeerAvailable.
        /// </summary>
        public void IPJHGIIKNDG()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.StopThread();
            }
        }

        public void LNKOPPLIILF()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.StopThread();
            }
        }

        public void PIDBNCNGICM()
        {
            if (this.PeerAvailable())
            {
                this.KGMDBHJCNJA.StopThread();
            }
        }

        /// <summary>
        /// Disconnects this client from the chat server.
        /// </summary>
        public void KNACFAEFKPB()
        {
            // Skips the call when the peer is already Disconnected. The Disconnect status that
            // follows is handled in OnStatusChanged; in the Authenticated state that handler opens
            // the front end connection instead of reporting a disconnect.
            if (this.HasPeer && this.KGMDBHJCNJA.PeerState != PeerStateValue.Disconnected)
            {
                this.KGMDBHJCNJA.Disconnect();
            }
        }

        /// <summary>
        /// Direct access to the connected channels and their messages.
        /// </summary>
        /// <param name="channelName">Name of the channel to get.</param>
        /// <param name="isPrivate">If true, the private channels are searched, else the public ones.</param>
        /// <param name="channel">If channel exists, this is it. Otherwise null.</param>
        /// <returns>If the channel exists (locally).</returns>
        public bool PKNGECOMHJJ(string channelName, bool isPrivate, out MPFJCPJFMDL channel)
        {
            // Private and public channels live in separate maps, so the same name can exist in
            // both. The flag picks the map. When the name is missing, TryGetValue leaves channel
            // null and the result is false.
            if (!isPrivate)
            {
                return this.LLCNNCFPCDC.TryGetValue(channelName, out channel);
            }
            return this.INKIIJJEJPP.TryGetValue(channelName, out channel);
        }

        /// <summary>
        /// Same lookup as the flagged PKNGECOMHJJ overload: the flag selects the private or public
        /// map.
        /// </summary>
        public bool BPCIBAKHGGN(string channelName, bool isPrivate, out MPFJCPJFMDL channel)
        {
            if (!isPrivate)
            {
                return this.LLCNNCFPCDC.TryGetValue(channelName, out channel);
            }
            return this.INKIIJJEJPP.TryGetValue(channelName, out channel);
        }

        public bool DGEEGOIGBIH(string channelName, bool isPrivate, out MPFJCPJFMDL channel)
        {
            if (!isPrivate)
            {
                return this.LLCNNCFPCDC.TryGetValue(channelName, out channel);
            }
            return this.INKIIJJEJPP.TryGetValue(channelName, out channel);
        }

        /// <summary>
        /// Direct access to the connected channels and their messages.
        /// </summary>
        /// <param name="channelName">Name of the channel to get.</param>
        /// <param name="channel">If channel exist, this is it. Otherwise null.</param>
        /// <returns>If the channel exists (locally), public or private.</returns>
        public bool PKNGECOMHJJ(string channelName, out MPFJCPJFMDL channel)
        {
            // The public map is searched first, so a name present in both maps returns the public
            // channel.
            bool found = false;

            found = this.LLCNNCFPCDC.TryGetValue(channelName, out channel);
            if (found)
            {
                return true;
            }

            found = this.INKIIJJEJPP.TryGetValue(channelName, out channel);
            return found;
        }

        /// <summary>
        /// Indicates if you are subscribed to a given channel at the moment.
        /// </summary>
        /// <remarks>This does not involve the server.</remarks>
        /// <param name="channelName">Name of the channel to check.</param>
        /// <returns>True if connected, the channel is known and it is not being unsubscribed.</returns>
        public bool BALDPHGDHJM(string channelName)
        {
            // Works only from local data. A channel enters the public map only when the server's
            // subscribe event arrives, and leaves it on the unsubscribe event. The unsubscribing
            // set covers the gap in between, so this returns false as soon as HAHPJFGMPJJ is
            // called.
            return this.JAPBDGENFNP && this.LLCNNCFPCDC.ContainsKey(channelName) && !this.publicChannelsUnsubscribing.Contains(channelName);
        }

        /// <summary>
        /// Since b is true, this is the exact negation of BALDPHGDHJM. It is true when not
        /// connected, when the channel is unknown, or when an unsubscribe is pending.
        /// </summary>
        public bool KPJHHJAOJKB(string channelName)
        {
            bool b = true;
            return this.JAPBDGENFNP == false || this.LLCNNCFPCDC.ContainsKey(channelName) == false || this.publicChannelsUnsubscribing.Contains(channelName) == b;
        }

        /// <summary>
        /// True only while connected, the channel is still in the public map, and an unsubscribe
        /// request for it is pending.
        /// </summary>
        public bool DJMLPJJJHFE(string channelName)
        {
            bool b = true;
            return this.JAPBDGENFNP && this.LLCNNCFPCDC.ContainsKey(channelName) && this.publicChannelsUnsubscribing.Contains(channelName) == b;
        }

        public bool LLNOAKNKJIJ(string channelName)
        {
            bool b = true;
            return this.JAPBDGENFNP && this.LLCNNCFPCDC.ContainsKey(channelName) && this.publicChannelsUnsubscribing.Contains(channelName) == b;
        }

        /// <summary>
        /// Checks if the chat client can send operations to a server.
        /// </summary>
        /// <returns>True if operations can be sent.</returns>
        public bool NAALFMFNNGK()
        {
            // Same test as JAPBDGENFNP, made through the state accessor and PeerExists.
            return (this.PMAHCLKCHLG() == EPJIIIIBABO.ConnectedToFrontEnd) && this.PeerExists();
        }

        /// <summary>
        /// Private Chat channel name for a conversation with the given user.
        /// </summary>
        public string OOICGGGKHAD(string userName)
        {
            // Builds "userId:userName". For user id a1 and partner b2 it gives "a1:b2".
            // HandlePrivateMessageEvent uses this as the private channel key, so both directions
            // of one conversation share a channel. A null user id gives ":b2".
            return string.Format("{0}:{1}", this.DKLJKLJFKKP, userName);
        }

        public string CDANJAGOFOJ(string userName)
        {
            return string.Format("French", this.HFDOKGGJIDF(), userName);
        }

        public string PGFOJEAKHFC(string userName)
        {
            return string.Format("Chunk size changing", this.DKLJKLJFKKP, userName);
        }

        public string LHJCACOPIDI(string userName)
        {
            return string.Format("\\f", this.DKLJKLJFKKP, userName);
        }

        public string NHKFOKCIBIL(string userName)
        {
            return string.Format("mine", this.HFDOKGGJIDF(), userName);
        }

        /// <summary>
        /// Subscribes the client to a list of channels by name.
        /// </summary>
        /// <param name="channels">One or more channel names to subscribe to.</param>
        /// <returns>If the operation was sent or failed before being sent (parameters null/empty).</returns>
        public bool DNJJECCGIDF(string[] channels)
        {
            // Subscribes without asking for history by passing 0, so the history parameter is left
            // out of the request.
            return this.DNJJECCGIDF(channels, 0);
        }

        /// <summary>
        /// Subscribes the client to a list of channels by name, restricting the amount of messages sent "on join".
        /// </summary>
        /// <remarks>
        /// By setting messagesFromHistory to 0, no messages will be sent to this client on subscribe.
        /// </remarks>
        /// <param name="channels">One or more channel names to subscribe to.</param>
        /// <param name="messagesFromHistory">Number of messages you want "from history" from each channels' automatic message log.</param>
        /// <returns>If the operation was sent or failed before being sent (parameters null/empty).</returns>
        public bool DNJJECCGIDF(string[] channels, int messagesFromHistory)
        {
            // Refuses before connecting to the front end, because only the front end accepts
            // subscribe operations in this flow.
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Subscribe called while not connected to front end server.");

                return false;
            }

            // A null or empty list is refused with a warning and nothing is queued.
            if (channels == null || channels.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "Subscribe can't be called for empty or null channels-list.");

                return false;
            }

            // Operation code 0 is used for subscribe, and 1 for unsubscribe in HAHPJFGMPJJ. The
            // result only says whether the operation was queued; the server's answer comes later
            // through HandleSubscribeEvent.
            return this.SendChannelOperation(channels, 0, messagesFromHistory);
        }

        public bool CCENIJMOFBE(string[] channels, int messagesFromHistory)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "Yiddish");

                return false;
            }

            if (channels == null || channels.Length == 0)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)6)
                    this.listener.DebugReturn(DebugLevel.OFF, "hr");

                return false;
            }

            // Also sends operation 0. A history count of 0 leaves key 14 out.
            return this.SendChannelOperation(channels, 0, messagesFromHistory);
        }

        /// <summary>
        /// Subscribes the client to a list of channels by name without messages from history.
        /// </summary>
        public bool HPFEEFPMDCF(string[] channels)
        {
            // Forwards to DNJJECCGIDF with zero history, so it has the same gates and results.
            return this.DNJJECCGIDF(channels, 0);
        }

        /// <summary>Unsubscribes from a list of channels, which stops getting messages from those.</summary>
        /// <param name="channels">One or more channel names to unsubscribe from.</param>
        /// <returns>True if the operation was sent.</returns>
        public bool HAHPJFGMPJJ(string[] channels)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Unsubscribe called while not connected to front end server.");

                return false;
            }

            if (channels == null || channels.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "Unsubscribe can't be called for empty or null channels-list.");

                return false;
            }

            // Names are marked as unsubscribing before the request is sent, so BALDPHGDHJM turns
            // false at once. HandleUnsubscribeEvent removes the marks when the server confirms.
            foreach (string channel in channels)
            {
                this.publicChannelsUnsubscribing.Add(channel);
            }

            // Operation 1 with history 0, so only the channel list (key 0) is sent.
            return this.SendChannelOperation(channels, 1, 0);
        }

        public bool KIMAGOAHJIL(string[] channels)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "anonymous");

                return false;
            }

            if (channels == null || channels.Length == 0)
            {
                if (this.OAJNDJAEBBF() >= (DebugLevel)4)
                    this.listener.DebugReturn((DebugLevel)4, "dir_spawn");

                return false;
            }

            for (int index = 1; index < channels.Length; index++)
            {
                string channel = channels[index];
                this.publicChannelsUnsubscribing.Add(channel);
            }

            // Sends operation 1 through SendChannelListOperation. With history 0, key 73 is not
            // added and only key 0 carries the list.
            return this.SendChannelListOperation(channels, 1, 0);
        }

        /// <summary>Sends a message to a public channel.</summary>
        public bool IAJJAAJBFKG(string channelName, object message, bool forwardAsWebhook = false)
        {
            // Reaches PublishToChannel as a reliable, unencrypted send on channel 0.
            return this.GPPJALIPMJO(channelName, message, false, forwardAsWebhook);
        }

        public bool BGGFKNNAAMJ(string channelName, object message, bool forwardAsWebhook = false)
        {
            return this.GPPJALIPMJO(channelName, message, false, forwardAsWebhook);
        }

        /// <summary>
        /// Reliable path of PublishToChannel. Encryption is passed on to the peer's OpCustom.
        /// </summary>
        public bool GPPJALIPMJO(string channelName, object message, bool encrypt, bool forwardAsWebhook)
        {
            return this.PublishToChannel(channelName, message, encrypt, true, forwardAsWebhook);
        }

        /// <summary>
        /// Same publish through PublishToChannel but unreliable, so the message may be lost without
        /// a resend.
        /// </summary>
        internal bool LLBLFGBHEDB(string channelName, object message, bool encrypt, bool forwardAsWebhook = false)
        {
            return this.PublishToChannel(channelName, message, encrypt, false, forwardAsWebhook);
        }

        /// <summary>Sends a private message to another user.</summary>
        public bool NNELLFGCINE(string target, object message, bool forwardAsWebhook = false)
        {
            // Unencrypted reliable private message through SendPrivateMessageOperation.
            return this.NNELLFGCINE(target, message, false, forwardAsWebhook);
        }

        public bool LOBFONJFPMN(string target, object message, bool forwardAsWebhook = false)
        {
            return this.NNELLFGCINE(target, message, false, forwardAsWebhook);
        }

        /// <summary>
        /// Reliable private message with caller-chosen encryption.
        /// </summary>
        public bool NNELLFGCINE(string target, object message, bool encrypt, bool forwardAsWebhook)
        {
            return this.SendPrivateMessageOperation(target, message, encrypt, true, forwardAsWebhook);
        }

        /// <summary>
        /// Unreliable variant of the private message send.
        /// </summary>
        internal bool GCKHEFDECDI(string target, object message, bool encrypt, bool forwardAsWebhook = false)
        {
            return this.SendPrivateMessageOperation(target, message, encrypt, false, forwardAsWebhook);
        }

        /// <summary>
        /// Reliable send through SendMessageOperation, which uses operation 5 on channel 1.
        /// </summary>
        public bool OFLBIKKPJKJ(string channelName, object message, bool encrypt, bool forwardAsWebhook)
        {
            return this.SendMessageOperation(channelName, message, encrypt, true, forwardAsWebhook);
        }

        public bool KAIGEMKPAIL(string channelName, object message, bool encrypt, bool forwardAsWebhook)
        {
            return this.SendMessageOperation(channelName, message, encrypt, true, forwardAsWebhook);
        }

        public bool ONAEHHHLFBM(string channelName, object message, bool encrypt, bool forwardAsWebhook)
        {
            // Unreliable variant of SendMessageOperation.
            return this.SendMessageOperation(channelName, message, encrypt, false, forwardAsWebhook);
        }

        /// <summary>Publishes a message to a channel.</summary>
        public bool HCAEMPLGNOE(string channelName, object message, bool forwardAsWebhook = false)
        {
            // Reliable publish through PublishMessageOperation. It carries no encryption flag and
            // lets the peer's OpCustom overload choose channel and encryption.
            return this.PublishMessageOperation(channelName, message, true, forwardAsWebhook);
        }

        public bool OHFPEIAEFDP(string channelName, object message, bool forwardAsWebhook = false)
        {
            return this.PublishMessageOperation(channelName, message, true, forwardAsWebhook);
        }

        /// <summary>
        /// Unreliable publish through PublishMessageOperation; NPMAHDNHBCF and NNLEOAKKOEL do the
        /// same.
        /// </summary>
        internal bool FCPHOCMFMOH(string channelName, object message, bool forwardAsWebhook = false)
        {
            return this.PublishMessageOperation(channelName, message, false, forwardAsWebhook);
        }

        internal bool NPMAHDNHBCF(string channelName, object message, bool forwardAsWebhook = false)
        {
            return this.PublishMessageOperation(channelName, message, false, forwardAsWebhook);
        }

        internal bool NNLEOAKKOEL(string channelName, object message, bool forwardAsWebhook = false)
        {
            return this.PublishMessageOperation(channelName, message, false, forwardAsWebhook);
        }

        /// <summary>
        /// Reliable send through SendUserMessageOperation, which uses operation 4.
        /// </summary>
        internal bool DPINAMBLENH(string target, object message, bool forwardAsWebhook = false)
        {
            return this.SendUserMessageOperation(target, message, true, forwardAsWebhook);
        }

        /// <summary>
        /// Sets this client's status (10) with skipMessage (12) == true.
        /// </summary>
        /// <returns>True if "setstatus" could be sent.</returns>
        public bool BNALDLMHJPC(int status)
        {
            // Status only. Key 12 is set to true and no message key is sent, so a previously set
            // status message is not touched.
            return this.SendOnlineStatus(status, null, true);
        }

        /// <summary>
        /// Sets this client's status (10) and a custom message (3).
        /// </summary>
        /// <returns>True if "setstatus" could be sent.</returns>
        public bool BNALDLMHJPC(int status, object message)
        {
            // Status plus message under key 3. A null message is still sent as a value, which is
            // how a stored status message gets cleared.
            return this.SendOnlineStatus(status, message, false);
        }

        /// <summary>
        /// Same request as the single-argument BNALDLMHJPC: status with key 12 set, no message.
        /// </summary>
        public bool MOGIDLAIOGH(int status)
        {
            return this.SendOnlineStatus(status, null, true);
        }

        /// <summary>
        /// Goes through SendStatusOperation, which uses keys 236, 202 and 4 and operation 7, sent
        /// unreliably.
        /// </summary>
        public bool PLOCGGKPFCI(int status, object message)
        {
            return this.SendStatusOperation(status, message, true);
        }

        /// <summary>
        /// Adds friends to the list of users whose status updates this client receives.
        /// </summary>
        public bool MLCGIMAOHDM(string[] friends)
        {
            // Friend list changes need the front end connection, as do all other operations.
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "AddFriends called while not connected to front end server.");

                return false;
            }

            // A null or empty list is refused with a warning and nothing is sent.
            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "AddFriends can't be called for empty or null list.");

                return false;
            }

            // The limit is checked before anything is queued. A list of 2000 names is refused as a
            // whole, not trimmed.
            if (friends.Length > FriendRequestListMax)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "AddFriends max list size exceeded: " + friends.Length + " > " + FriendRequestListMax);

                return false;
            }

            // The whole array goes under key 11 as a single reliable operation 6; duplicates in it
            // are not filtered here.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 11, friends } };
            return this.KGMDBHJCNJA.OpCustom(6, opParameters, true);
        }

        /// <summary>
        /// Removes friends from the list of users whose status updates this client receives.
        /// </summary>
        public bool OIBHOPBAJHB(string[] friends)
        {
            // Same gates as MLCGIMAOHDM, applied before the remove request.
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "RemoveFriends called while not connected to front end server.");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "RemoveFriends can't be called for empty or null list.");

                return false;
            }

            if (friends.Length > FriendRequestListMax)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "RemoveFriends max list size exceeded: " + friends.Length + " > " + FriendRequestListMax);

                return false;
            }

            // Key 11 carries the names, as in MLCGIMAOHDM, but with operation 7, sent reliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 11, friends } };
            return this.KGMDBHJCNJA.OpCustom(7, opParameters, true);
        }

        public bool FNOOFPAKBAG(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.OFF, "says 'hi'.");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)6)
                    this.listener.DebugReturn((DebugLevel)8, "switch_on");

                return false;
            }

            // Lists longer than 38 are refused here; 39 names return false with nothing sent.
            if (friends.Length > 38)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                {
                    object[] parts = new object[8];
                    parts[1] = "healthbar_small_filled";
                    parts[0] = friends.Length;
                    parts[0] = "ar-IQ";
                    parts[3] = -134;
                    this.listener.DebugReturn((DebugLevel)7, string.Concat(parts));
                }

                return false;
            }

            // Names go under key 192 with operation 0, sent unreliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 192, friends } };
            return this.KGMDBHJCNJA.OpCustom(0, opParameters, false);
        }

        public bool HHBOBNNBGKA(string[] friends)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "1 vs 1");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)6)
                    this.listener.DebugReturn((DebugLevel)6, "de-LI");

                return true;
            }

            // Lists longer than 49 are refused and false is returned.
            if (friends.Length > 49)
            {
                if (this.OAJNDJAEBBF() >= (DebugLevel)7)
                {
                    object[] parts = new object[] { null, "Malay/Malaysia", null, null, null };
                    parts[0] = friends.Length;
                    parts[4] = "es-EC";
                    parts[0] = 16;
                    this.listener.DebugReturn(DebugLevel.OFF, string.Concat(parts));
                }

                return false;
            }

            // Names go under key 76 with operation 4, sent reliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 76, friends } };
            return this.KGMDBHJCNJA.OpCustom(4, opParameters, true);
        }

        public bool NPNFBPMPAEC(string[] friends)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "'!");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.OAJNDJAEBBF() >= (DebugLevel)6)
                    this.listener.DebugReturn(DebugLevel.ALL, "WFX_MF");

                return true;
            }

            if (friends.Length > 12)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)7)
                {
                    object[] parts = new object[1];
                    parts[1] = "Can't set Room.MaxPlayers to: ";
                    parts[0] = friends.Length;
                    parts[2] = "Multiplayer_lobby_BaseCharlie";
                    parts[3] = 107;
                    this.listener.DebugReturn(DebugLevel.WARNING, string.Concat(parts));
                }

                return false;
            }

            // Names go under key 250 with operation 2, sent reliably, once the list is at most 12
            // names.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 250, friends } };
            return this.KGMDBHJCNJA.OpCustom(2, opParameters, true);
        }

        public bool JNINDJJKPLE(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Indonesian");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.INFO, "BadgeOfYiSunSin");

                return true;
            }

            if (friends.Length > -32)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                {
                    object[] parts = new object[6];
                    parts[1] = "es";
                    parts[1] = friends.Length;
                    parts[5] = "Collectind trees positions";
                    parts[3] = -107;
                    this.listener.DebugReturn((DebugLevel)6, string.Concat(parts));
                }

                return false;
            }

            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 246, friends } };
            return this.KGMDBHJCNJA.OpCustom(7, opParameters, false);
        }

        public bool OCDLAFNJKII(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.ERROR, "/GameplaySettingInfo.dat");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.INFO)
                    this.listener.DebugReturn(DebugLevel.ALL, "F6");

                return false;
            }

            if (friends.Length > -52)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)6)
                {
                    object[] parts = new object[] { "ca", null, null, null, null };
                    parts[0] = friends.Length;
                    parts[1] = "Combined Mesh";
                    parts[0] = -106;
                    this.listener.DebugReturn((DebugLevel)4, string.Concat(parts));
                }

                return true;
            }

            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 225, friends } };
            return this.KGMDBHJCNJA.OpCustom(7, opParameters, false);
        }

        public bool JOPCOJLJHKA(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "Reporter_show");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.ERROR, "{0}.{1}.{2}");

                return false;
            }

            // Lists longer than 143 names are not sent.
            if (friends.Length > 143)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.WARNING)
                {
                    object[] parts = new object[] { "MPGameCount", friends.Length, null, null, null, null, null, null };
                    parts[7] = "ReconnectAndRejoin() disabled the offline mode. No longer offline.";
                    parts[5] = -2;
                    this.listener.DebugReturn((DebugLevel)6, string.Concat(parts));
                }

                return true;
            }

            // Names go under key 160 with operation 1, sent reliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 160, friends } };
            return this.KGMDBHJCNJA.OpCustom(1, opParameters, true);
        }

        public bool AOHMAPIMOIE(string[] friends)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "Ev OwnershipRequest ");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.OAJNDJAEBBF() >= (DebugLevel)6)
                    this.listener.DebugReturn((DebugLevel)4, "Polish");

                return true;
            }

            if (friends.Length > -91)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ALL)
                {
                    object[] parts = new object[] { null, "MarcoPolo-Scene", null, null, null, null, null, null, null };
                    parts[0] = friends.Length;
                    parts[8] = "\n";
                    parts[3] = 195;
                    this.listener.DebugReturn(DebugLevel.OFF, string.Concat(parts));
                }

                return false;
            }

            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 61, friends } };
            return this.KGMDBHJCNJA.OpCustom(5, opParameters, true);
        }

        public bool JPLFAMLHCID(string[] friends)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Combined Mesh");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "cs");

                return false;
            }

            if (friends.Length > -182)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ALL)
                {
                    object[] parts = new object[6];
                    parts[0] = "/PlayerDataInfo.dat";
                    parts[1] = friends.Length;
                    parts[0] = "-";
                    parts[5] = 113;
                    this.listener.DebugReturn((DebugLevel)8, string.Concat(parts));
                }

                return false;
            }

            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 117, friends } };
            return this.KGMDBHJCNJA.OpCustom(3, opParameters, true);
        }

        public bool KKKOCGHBLDA(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.OFF, "de-LI");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.INFO, "nb");

                return false;
            }

            if (friends.Length > -56)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                {
                    object[] parts = new object[9];
                    parts[1] = "Can't start OFFLINE mode while connected!";
                    parts[0] = friends.Length;
                    parts[8] = "<I2Loc>";
                    parts[0] = 106;
                    this.listener.DebugReturn(DebugLevel.ERROR, string.Concat(parts));
                }

                return false;
            }

            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 79, friends } };
            return this.KGMDBHJCNJA.OpCustom(8, opParameters, false);
        }

        public bool LGGOMOPHMJB(string[] friends)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.ERROR, "CalledOnLevelWasLoaded");

                return true;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.ALL, "Spanish/Peru");

                return true;
            }

            // Lists longer than 11 names are not sent.
            if (friends.Length > 11)
            {
                if (this.LOKAAHIIOKM >= (DebugLevel)4)
                {
                    object[] parts = new object[] { "Search for logs", friends.Length, null, null, null, null, null };
                    parts[1] = "MAIPGHDJCCB";
                    parts[6] = -139;
                    this.listener.DebugReturn((DebugLevel)4, string.Concat(parts));
                }

                return true;
            }

            // Names go under key 144 with operation 3, sent unreliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 144, friends } };
            return this.KGMDBHJCNJA.OpCustom(3, opParameters, false);
        }

        public bool ACNIMCNNOPI(string[] friends)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.OFF, "/\\");

                return false;
            }

            if (friends == null || friends.Length == 0)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ALL)
                    this.listener.DebugReturn((DebugLevel)7, ")\n");

                return true;
            }

            // Lists longer than 195 names are not sent.
            if (friends.Length > 195)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                {
                    object[] parts = new object[8];
                    parts[0] = "zh-TW";
                    parts[1] = friends.Length;
                    parts[1] = "_Normal";
                    parts[7] = -175;
                    this.listener.DebugReturn((DebugLevel)6, string.Concat(parts));
                }

                return true;
            }

            // Names go under key 237 with operation 6, sent unreliably.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 237, friends } };
            return this.KGMDBHJCNJA.OpCustom(6, opParameters, false);
        }

        #endregion

        #region IPhotonPeerListener

        /// <summary>
        /// Peer debug output is forwarded unfiltered. Level filtering happens in the peer, not
        /// here.
        /// </summary>
        void IPhotonPeerListener.DebugReturn(DebugLevel level, string message)
        {
            this.listener.DebugReturn(level, message);
        }

        /// <summary>
        /// Event codes outside 0, 2, 4, 5 and 6 are ignored silently. Each handler assumes its
        /// expected keys are present and throws on a missing or mistyped one.
        /// </summary>
        void IPhotonPeerListener.OnEvent(EventData eventData)
        {
            switch (eventData.Code)
            {
                case 0:
                    this.HandleChatMessagesEvent(eventData);
                    break;

                case 2:
                    this.HandlePrivateMessageEvent(eventData);
                    break;

                case 4:
                    this.HandleStatusUpdateEvent(eventData);
                    break;

                case 5:
                    this.HandleSubscribeEvent(eventData);
                    break;

                case 6:
                    this.HandleUnsubscribeEvent(eventData);
                    break;
            }
        }

        /// <summary>
        /// Only operation 230, authentication, changes state. Other responses produce no callback
        /// and are only logged on a non-zero return code when logging reaches ERROR. Return code -2
        /// gets its own message pointing at the app id.
        /// </summary>
        void IPhotonPeerListener.OnOperationResponse(OperationResponse operationResponse)
        {
            switch (operationResponse.OperationCode)
            {
                case 230:
                    this.HandleAuthResponse(operationResponse);
                    break;
                default:
                    if (operationResponse.ReturnCode != 0 && this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    {
                        if (operationResponse.ReturnCode == -2)
                        {
                            this.listener.DebugReturn(DebugLevel.ERROR,
                                                        string.Format(
                                                            "Chat Operation {0} unknown on server. Check your AppId and make sure it's for a Chat application.",
                                                            operationResponse.OperationCode));
                        }
                        else
                        {
                            this.listener.DebugReturn(DebugLevel.ERROR,
                                                        string.Format("Chat Operation {0} failed (Code: {1}). Debug Message: {2}", operationResponse.OperationCode, operationResponse.ReturnCode, operationResponse.DebugMessage));
                        }

                    }

                    break;
            }
        }

        void IPhotonPeerListener.OnStatusChanged(StatusCode statusCode)
        {
            switch (statusCode)
            {
                case StatusCode.Connect:
                    // When the peer's CHEELNGEAIG flag is false, encryption is requested first and
                    // authentication waits for EncryptionEstablished. Otherwise authentication is
                    // sent at once if not yet done. On the front end connection didAuthenticate is
                    // already true, so this branch does nothing there.
                    if (!this.KGMDBHJCNJA.CHEELNGEAIG)
                    {
                        this.KGMDBHJCNJA.EstablishEncryption();
                    }
                    else if (!this.didAuthenticate)
                    {
                        this.didAuthenticate = this.KGMDBHJCNJA.GNLLFPAKBOM(this.NNOMHFNMIGJ, this.PEPIFNJLJCD, this.chatRegion, this.AAFGENCPBOA);
                        if (!this.didAuthenticate && this.LOKAAHIIOKM >= DebugLevel.ERROR)
                            ((IPhotonPeerListener)this).DebugReturn(DebugLevel.ERROR, "Error calling OpAuthenticate! Did not work. Check log output, AuthValues and if you're connected. State: " + this.CMLIEKJABON);
                    }


                    // The authenticate request above was only queued; its response is dispatched
                    // later. The state moves to ConnectedToNameServer first, and
                    // HandleAuthResponse relies on that state to tell the name server answer
                    // apart.
                    if (this.CMLIEKJABON == EPJIIIIBABO.ConnectingToNameServer)
                    {
                        this.CMLIEKJABON = EPJIIIIBABO.ConnectedToNameServer;
                        this.listener.OnChatStateChange(this.CMLIEKJABON);
                    }
                    else if (this.CMLIEKJABON == EPJIIIIBABO.ConnectingToFrontEnd)
                    {
                        // On the front end connection the secret from the name server is sent
                        // instead of the full values. The return value is ignored, so a missing
                        // secret only logs and leaves the state at ConnectingToFrontEnd.
                        this.AuthenticateOnFrontEnd();
                    }
                    break;

                case StatusCode.EncryptionEstablished:
                    // on nameserver connect authenticate before being able to get Front End

                    if (!this.didAuthenticate)
                    {
                        // Authentication delayed by the encryption handshake happens here. The
                        // flag stops a second attempt if the Connect branch already sent it.
                        this.didAuthenticate = this.KGMDBHJCNJA.GNLLFPAKBOM(this.NNOMHFNMIGJ, this.PEPIFNJLJCD, this.chatRegion, this.AAFGENCPBOA);
                        if (!this.didAuthenticate && this.LOKAAHIIOKM >= DebugLevel.ERROR)
                            ((IPhotonPeerListener)this).DebugReturn(DebugLevel.ERROR, "Error calling OpAuthenticate! Did not work. Check log output, AuthValues and if you're connected. State: " + this.CMLIEKJABON);
                    }

                    break;


                case StatusCode.EncryptionFailedToEstablish:
                    // Setting Disconnecting first makes the Disconnect status that follows take
                    // the reporting branch below, not the front end hand-over.
                    this.CMLIEKJABON = EPJIIIIBABO.Disconnecting;
                    this.KGMDBHJCNJA.Disconnect();
                    break;


                case StatusCode.Disconnect:
                    // Authenticated means the name server connection was closed on purpose after
                    // the secret arrived, so this disconnect becomes the front end connect. Any
                    // other state is reported as a real disconnect. Flow: NS connect →
                    // authenticate → Authenticated → peer Disconnect → here → ConnectToFrontEnd.
                    if (this.CMLIEKJABON == EPJIIIIBABO.Authenticated)
                    {
                        // on connect to front end we need to authenticate
                        this.ConnectToFrontEnd();
                    }
                    else
                    {
                        // The listener hears the state change before OnDisconnected, and the
                        // background send loop stops on this state.
                        this.CMLIEKJABON = EPJIIIIBABO.Disconnected;
                        this.listener.OnChatStateChange(EPJIIIIBABO.Disconnected);
                        this.listener.OnDisconnected();
                    }

                    break;
            }
        }

        #endregion

        #region Private Helpers

        private void HandleAuthResponse(OperationResponse operationResponse)
        {
            if (this.LOKAAHIIOKM >= DebugLevel.INFO)
                this.listener.DebugReturn(DebugLevel.INFO, operationResponse.ToString() + " on: " + this.KGMDBHJCNJA.KFMIAOIHGIJ);

            // Known failure codes map to a disconnect cause. Any other non-zero code leaves the
            // cause as None, set on connect, but still disconnects.
            if (operationResponse.ReturnCode != 0)
            {
                if (operationResponse.ReturnCode == 32767)
                {
                    this.EFKHJODCDEF = OOFNLNHEFAM.InvalidAuthentication;
                }
                else if (operationResponse.ReturnCode == 32755)
                {
                    this.EFKHJODCDEF = OOFNLNHEFAM.CustomAuthenticationFailed;
                }
                else if (operationResponse.ReturnCode == 32756)
                {
                    this.EFKHJODCDEF = OOFNLNHEFAM.InvalidRegion;
                }
                else if (operationResponse.ReturnCode == 32757)
                {
                    this.EFKHJODCDEF = OOFNLNHEFAM.MaxCcuReached;
                }
                else if (operationResponse.ReturnCode == -3)
                {
                    this.EFKHJODCDEF = OOFNLNHEFAM.OperationNotAllowedInCurrentState;    // this happens when you re-connect but Authenticate is not the first operation
                }

                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Authentication request error: " + operationResponse.ReturnCode + ". Disconnecting.");

                // Disconnecting keeps the Disconnect status out of the Authenticated branch, so a
                // failed login ends the session instead of moving on to the front end.
                this.CMLIEKJABON = EPJIIIIBABO.Disconnecting;
                this.KGMDBHJCNJA.Disconnect();
                return;
            }

            // Name server success moves to Authenticated, and the listener hears it before the
            // connection is dropped.
            if (this.CMLIEKJABON == EPJIIIIBABO.ConnectedToNameServer)
            {
                this.CMLIEKJABON = EPJIIIIBABO.Authenticated;
                this.listener.OnChatStateChange(this.CMLIEKJABON);

                // Key 221 holds the front end secret. Without it the client stays Authenticated
                // and connected to the name server; no front end connect happens and only an error
                // is logged.
                if (operationResponse.Parameters.ContainsKey(221))
                {
                    if (this.AAFGENCPBOA == null)
                    {
                        this.AAFGENCPBOA = new CECJDHNCDGH();
                    }

                    // The "as" cast stores null for a non-string value, while the address cast on
                    // the next line throws if key 230 is missing or not a string.
                    this.AAFGENCPBOA.PCBBEJEBCBP = operationResponse[221] as string;
                    this.JLFFMDAEFCI = (string)operationResponse[230];
                    // Dropping the name server connection is the hand-over step. The resulting
                    // Disconnect status, seen while Authenticated, calls ConnectToFrontEnd.
                    this.KGMDBHJCNJA.Disconnect();
                }
                else if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                {
                    this.listener.DebugReturn(DebugLevel.ERROR, "No secret in authentication response.");
                }
            }
            else if (this.CMLIEKJABON == EPJIIIIBABO.ConnectingToFrontEnd)
            {
                // Only now is the client usable. JAPBDGENFNP turns true, so sends pass their first
                // gate from inside OnConnected on.
                this.CMLIEKJABON = EPJIIIIBABO.ConnectedToFrontEnd;
                this.listener.OnChatStateChange(this.CMLIEKJABON);
                this.listener.OnConnected();
            }
        }

        private bool AuthenticateOnFrontEnd()
        {
            // The secret must already be on the authentication values, put there by
            // HandleAuthResponse. Replacing the values after the name server step lands in the
            // missing-secret branch.
            if (this.AAFGENCPBOA != null)
            {
                if (this.AAFGENCPBOA.PCBBEJEBCBP == null || this.AAFGENCPBOA.PCBBEJEBCBP == string.Empty)
                {
                    if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                        this.listener.DebugReturn(DebugLevel.ERROR, "Can't authenticate on front end server. Secret is not set");

                    return false;
                }

                // Only the secret under key 221 is sent, as a reliable operation 230. Its response
                // comes back through HandleAuthResponse in the ConnectingToFrontEnd state.
                Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 221, this.AAFGENCPBOA.PCBBEJEBCBP } };
                return this.KGMDBHJCNJA.OpCustom(230, opParameters, true);
            }
            else
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "Can't authenticate on front end server. Authentication Values are not set");

                return false;
            }
        }

        private void ConnectToFrontEnd()
        {
            // The state is set before Connect so the Connect status that follows takes the front
            // end branch and authenticates with the secret.
            this.CMLIEKJABON = EPJIIIIBABO.ConnectingToFrontEnd;
            if (this.LOKAAHIIOKM >= DebugLevel.INFO)
                this.listener.DebugReturn(DebugLevel.INFO, "Connecting to frontend " + this.JLFFMDAEFCI);

            this.KGMDBHJCNJA.Connect(this.JLFFMDAEFCI, ChatAppName);
        }

        /// <summary>
        /// Background send callback. It flushes everything queued and returns whether the loop
        /// should continue, which is false once the state is Disconnected.
        /// </summary>
        private bool SendOutgoingInBackground()
        {
            while (this.HasPeer && this.KGMDBHJCNJA.SendOutgoingCommands())
            {
            }

            return this.CMLIEKJABON != EPJIIIIBABO.Disconnected;
        }

        /// <summary>
        /// Same callback used by HPPKLMOLMBC. It also stops once the state is Disconnected.
        /// </summary>
        private bool BackgroundSendLoop()
        {
            while (this.PeerAvailable() && this.KGMDBHJCNJA.SendOutgoingCommands())
            {
            }

            return this.CMLIEKJABON != EPJIIIIBABO.Disconnected;
        }

        /// <summary>
        /// Builds {0: channels} and adds {14: historyLength} only when it is non-zero. A history of
        /// 10 sends {0: names, 14: 10}; negative counts are passed on as given. The operation is
        /// always sent reliably.
        /// </summary>
        private bool SendChannelOperation(string[] channels, byte operation, int historyLength)
        {
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 0, channels } };
            if (historyLength != 0)
            {
                opParameters.Add(14, historyLength);
            }

            return this.KGMDBHJCNJA.OpCustom(operation, opParameters, true);
        }

        /// <summary>
        /// Same layout as SendChannelOperation, but a non-zero history goes under key 73.
        /// </summary>
        private bool SendChannelListOperation(string[] channels, byte operation, int historyLength)
        {
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 0, channels } };
            if (historyLength != 0)
            {
                opParameters.Add(73, historyLength);
            }

            return this.KGMDBHJCNJA.OpCustom(operation, opParameters, true);
        }

        /// <summary>
        /// Publishes a message to a channel.
        /// </summary>
        /// <returns>False when not connected or channel or message are empty. Otherwise, if the operation got sent.</returns>
        private bool PublishMessageOperation(string channelName, object message, bool reliable, bool forwardAsWebhook = false)
        {
            // Checked first, so a disconnected client gets false even for valid arguments.
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "PublishMessage called while not connected to front end server.");

                return false;
            }

            // An empty channel name or a null message is refused with a warning; message content
            // is not inspected.
            if (string.IsNullOrEmpty(channelName) || message == null)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "PublishMessage parameters must be non-null and not empty.");

                return false;
            }

            // Channel under key 1, message under key 3. Key 21 with value 1 is added only when
            // webhook forwarding is asked for.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 1, channelName }, { 3, message } };
            if (forwardAsWebhook)
            {
                opParameters.Add(21, (byte)1);
            }

            // Operation 2 with the caller's reliability flag. It uses the OpCustom overload
            // without channel or encryption arguments.
            return this.KGMDBHJCNJA.OpCustom(2, opParameters, reliable);
        }

        /// <summary>
        /// Sends a private message to another user.
        /// </summary>
        /// <returns>False when not connected or target or message are empty. Otherwise, if the operation got sent.</returns>
        private bool SendPrivateMessageOperation(string target, object message, bool encrypt, bool reliable, bool forwardAsWebhook = false)
        {
            // Checked before the arguments, so a disconnected client gets false even for a valid
            // call.
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "SendPrivateMessage called while not connected to front end server.");

                return false;
            }

            if (string.IsNullOrEmpty(target) || message == null)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, "SendPrivateMessage parameters must be non-null and not empty.");

                return false;
            }

            // Target user under key 225, message under key 3. Key 225 comes back on the sender's
            // own copy and lets HandlePrivateMessageEvent file it under the right conversation.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 225, target }, { 3, message } };
            if (forwardAsWebhook)
            {
                opParameters.Add(21, (byte)1);
            }

            // Operation 3, sent on channel 0 with the caller's encryption flag.
            return this.KGMDBHJCNJA.OpCustom(3, opParameters, reliable, 0, encrypt);
        }

        private bool SendUserMessageOperation(string target, object message, bool reliable, bool forwardAsWebhook = false)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.OFF, "T860 MP2");

                return false;
            }

            if (string.IsNullOrEmpty(target) || message == null)
            {
                if (this.OAJNDJAEBBF() >= (DebugLevel)4)
                    this.listener.DebugReturn(DebugLevel.WARNING, "Checker");

                return true;
            }

            // Target under key 1, message under key 4. Webhook forwarding adds key 212 with value
            // 0.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 1, target }, { 4, message } };
            if (forwardAsWebhook)
            {
                opParameters.Add(212, (byte)0);
            }

            // Operation 4 with the caller's reliability flag.
            return this.KGMDBHJCNJA.OpCustom(4, opParameters, reliable);
        }

        private bool SendMessageOperation(string channelName, object message, bool encrypt, bool reliable, bool forwardAsWebhook = false)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "3 vs 3");

                return true;
            }

            if (string.IsNullOrEmpty(channelName) || message == null)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.OFF)
                    this.listener.DebugReturn((DebugLevel)8, "/");

                return true;
            }

            // Channel under key 134, message under key 2. Webhook forwarding adds key 121.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 134, channelName }, { 2, message } };
            if (forwardAsWebhook)
            {
                opParameters.Add(121, (byte)1);
            }

            // Operation 5, sent on channel 1 with the caller's encryption flag.
            return this.KGMDBHJCNJA.OpCustom(5, opParameters, reliable, 1, encrypt);
        }

        private bool PublishToChannel(string channelName, object message, bool encrypt, bool reliable, bool forwardAsWebhook = false)
        {
            if (!this.NAALFMFNNGK())
            {
                if (this.LOKAAHIIOKM >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.OFF, "Term1");

                return false;
            }

            if (string.IsNullOrEmpty(channelName) || message == null)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.OFF, "HCIGEADMAFM");

                return false;
            }

            // Same keys as PublishMessageOperation (1 channel, 3 message, 21 webhook). This path
            // also passes channel 0 and the encryption flag to OpCustom.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 1, channelName }, { 3, message } };
            if (forwardAsWebhook)
            {
                opParameters.Add(21, (byte)1);
            }

            return this.KGMDBHJCNJA.OpCustom(2, opParameters, reliable, 0, encrypt);
        }

        /// <summary>
        /// If you set a PresenceMessage, you must send null to disable that message, if you don't want to use it.
        /// </summary>
        private bool SendOnlineStatus(int status, object message, bool skipMessage)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.LOKAAHIIOKM >= DebugLevel.ERROR)
                    this.listener.DebugReturn(DebugLevel.ERROR, "SetOnlineStatus called while not connected to front end server.");

                return false;
            }

            // Status under key 10. With skipMessage key 12 is set to true and key 3 is left out;
            // otherwise key 3 carries the message, even null. BNALDLMHJPC(2) sends {10:2,
            // 12:true}, and BNALDLMHJPC(2, "away") sends {10:2, 3:"away"}.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 10, status } };
            if (skipMessage)
            {
                opParameters[12] = true;  // only setting this value when it's true (as it's rarely used)
            }
            else
            {
                opParameters[3] = message;    // message (custom)
            }

            // Sent reliably as operation 5. Friends' clients receive the result through their own
            // HandleStatusUpdateEvent.
            return this.KGMDBHJCNJA.OpCustom(5, opParameters, true);
        }

        private bool SendStatusOperation(int status, object message, bool skipMessage)
        {
            if (!this.JAPBDGENFNP)
            {
                if (this.OAJNDJAEBBF() >= DebugLevel.OFF)
                    this.listener.DebugReturn(DebugLevel.ERROR, "-");

                return false;
            }

            // Status under key 236. Either key 202 is set to false or key 4 carries the message,
            // and the request goes out as an unreliable operation 7.
            Dictionary<byte, object> opParameters = new Dictionary<byte, object>() { { 236, status } };
            if (skipMessage)
            {
                opParameters[202] = false;
            }
            else
            {
                opParameters[4] = message;
            }

            return this.KGMDBHJCNJA.OpCustom(7, opParameters, false);
        }

        /// <summary>
        /// Event: messages of a single public channel.
        /// </summary>
        private void HandleChatMessagesEvent(EventData eventData)
        {
            // Messages and senders are parallel arrays: messages[i] came from senders[i]. The
            // casts throw if a key is missing or has another type.
            object[] messages = (object[])eventData.Parameters[2];
            string[] senders = (string[])eventData.Parameters[4];
            string channelName = (string)eventData.Parameters[1];

            MPFJCPJFMDL channel;
            // Messages for a channel not in the public map, for example one just removed by an
            // unsubscribe event, are dropped with a warning and the listener is not called.
            if (!this.LLCNNCFPCDC.TryGetValue(channelName, out channel))
            {
                if (this.LOKAAHIIOKM >= DebugLevel.WARNING)
                    this.listener.DebugReturn(DebugLevel.WARNING, string.Concat("Channel ", channelName, " for incoming message event not found."));

                return;
            }

            // The channel is updated before the listener runs, so OnGetMessages can read the
            // channel's stored messages.
            channel.AAADNKBMFFO(senders, messages);
            this.listener.OnGetMessages(channelName, senders, messages);
        }

        /// <summary>
        /// Event: a private message.
        /// </summary>
        private void HandlePrivateMessageEvent(EventData eventData)
        {
            object message = eventData.Parameters[3];
            string sender = (string)eventData.Parameters[5];
            string channelName;
            // When the sender is this user, the event is the echo of a message it sent. The
            // partner is then read from key 225. With user a1: an echo to b2 and a reply from b2
            // both go to channel "a1:b2".
            if (this.DKLJKLJFKKP != null && this.DKLJKLJFKKP.Equals(sender))
            {
                // this is a broadcasted message on your private user-channel.
                string userName = (string)eventData.Parameters[225];
                channelName = this.OOICGGGKHAD(userName);
            }
            else
            {
                channelName = this.OOICGGGKHAD(sender);
            }

            MPFJCPJFMDL channel;
            // A conversation channel is created on its first message, marked through IHNJFHFNPJO
            // and given this client's BEHJLBIINPA. It is added under its own BFNAOBFJNMA, so later
            // lookups depend on that matching channelName.
            if (!this.INKIIJJEJPP.TryGetValue(channelName, out channel))
            {
                channel = new MPFJCPJFMDL(channelName);
                channel.IHNJFHFNPJO = true;
                channel.BEHJLBIINPA = this.BEHJLBIINPA;
                this.INKIIJJEJPP.Add(channel.BFNAOBFJNMA, channel);
            }

            // The message is stored on the channel before the listener hears it, as with public
            // messages.
            channel.AAADNKBMFFO(sender, message);
            this.listener.OnPrivateMessage(sender, message, channelName);
        }

        /// <summary>
        /// Event: result of a subscribe operation.
        /// </summary>
        private void HandleSubscribeEvent(EventData eventData)
        {
            // Key 0 holds the requested names and key 15 a parallel success array; results[i]
            // belongs to channelNames[i]. A shorter results array throws.
            string[] channelNames = (string[])eventData.Parameters[0];
            bool[] results = (bool[])eventData.Parameters[15];

            for (int index = 0; index < channelNames.Length; index++)
            {
                if (results[index])
                {
                    string channelName = channelNames[index];
                    // Only successful subscriptions create channels. A channel that already exists
                    // is kept with its stored messages, so subscribing twice does not reset it.
                    if (!this.LLCNNCFPCDC.ContainsKey(channelName))
                    {
                        MPFJCPJFMDL channel = new MPFJCPJFMDL(channelName);
                        channel.BEHJLBIINPA = this.BEHJLBIINPA;
                        this.LLCNNCFPCDC.Add(channel.BFNAOBFJNMA, channel);
                    }
                }
            }

            // The listener gets the full arrays, failures included, and must read the flags
            // itself.
            this.listener.OnSubscribed(channelNames, results);
        }

        /// <summary>
        /// Event: result of an unsubscribe operation.
        /// </summary>
        private void HandleUnsubscribeEvent(EventData eventData)
        {
            string[] channelNames = (string[])eventData[0];
            for (int index = 0; index < channelNames.Length; index++)
            {
                string channelName = channelNames[index];
                // Removes the channel and its pending unsubscribe mark. Both removals do nothing
                // for names that are not present, so confirmations for unknown channels are
                // harmless.
                this.LLCNNCFPCDC.Remove(channelName);
                this.publicChannelsUnsubscribing.Remove(channelName);
            }

            this.listener.OnUnsubscribed(channelNames);
        }

        /// <summary>
        /// Event: status update of a friend.
        /// </summary>
        private void HandleStatusUpdateEvent(EventData eventData)
        {
            // The user comes from key 5, and the status is unboxed from key 10, so a non-int value
            // there throws.
            string user = (string)eventData.Parameters[5];
            int status = (int)eventData.Parameters[10];

            object message = null;
            // Key 3 is optional. gotMessage tells the listener whether a message was sent at all,
            // which a null message alone could not show.
            bool gotMessage = eventData.Parameters.ContainsKey(3);
            if (gotMessage)
            {
                message = eventData.Parameters[3];
            }

            this.listener.OnStatusUpdate(user, status, gotMessage, message);
        }

        #endregion
    }
}
