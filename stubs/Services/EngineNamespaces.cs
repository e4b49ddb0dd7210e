// Engine stand-in: UnityEngine namespaces that MainMenuControl.MissionBriefing and PluginManager import and whose types they do not use.
namespace UnityEngine.Networking { }
namespace UnityEngine.SocialPlatforms { }
