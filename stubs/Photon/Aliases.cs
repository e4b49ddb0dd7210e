// Photon stand-in: the obfuscated names the game's files use for Photon types, each pointed at the one type that holds it.
global using GFNLAKGHPAL = PhotonNetwork;
global using AFIAOABIKGL = PhotonStream;
global using DDHLHOJHKHE = PhotonMessageInfo;
global using AIAHFLOLCGA = PhotonTargets;
global using DNGDCENPNJM = PunRPC;
global using KMEMOGNPODB = IPunObservable;
global using KEIJPBCMOCN = Extensions;
global using CECJDHNCDGH = AuthenticationValues;
global using EPJIIIIBABO = ExitGames.Client.Photon.Chat.ChatState;
global using OOFNLNHEFAM = ExitGames.Client.Photon.Chat.ChatDisconnectCause;
global using NEAJCIGFKOA = ExitGames.Client.Photon.Chat.IChatClientListener;
global using ICDGKOJCIPB = ExitGames.Client.Photon.Chat.ChatPeer;
global using MPFJCPJFMDL = ExitGames.Client.Photon.Chat.ChatChannel;
// Files that import both UnityEngine and Photon mean Unity's MonoBehaviour when they write it unqualified.
global using MonoBehaviour = UnityEngine.MonoBehaviour;
