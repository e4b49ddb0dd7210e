// Third-party stand-in: Dark Tonic's Master Audio namespace, which LermanetData imports but takes no type from.
namespace DarkTonic.MasterAudio { }
