// I2 Localization stand-in: parameter providers — the interface Localize asks, and the global ones every translation may use.
using UnityEngine;

namespace I2.Loc
{
	public interface ILocalizationParamsManager
	{
		string GetParameterValue(string Param);
	}

	// Registers itself while enabled; joining re-localizes every Localize so its values show at once.
	public class RegisterGlobalParameters : MonoBehaviour, ILocalizationParamsManager
	{
		public virtual void OnEnable()
		{
			if (LocalizationManager.ParamManagers.Contains(this)) return;
			LocalizationManager.ParamManagers.Add(this);
			LocalizationManager.LocalizeAll(true);
		}

		public virtual void OnDisable() { LocalizationManager.ParamManagers.Remove(this); }

		public virtual string GetParameterValue(string Param) { return null; }

		// Obfuscated copies of GetParameterValue that subclasses override; nothing asks them.
		public virtual string DFPPOIDLKGJ(string Param) { return null; } public virtual string EDPOEBBAPMA(string Param) { return null; } public virtual string LBAKPIKGCPJ(string Param) { return null; } public virtual string IAOCGFJGMLL(string Param) { return null; }
		public virtual string LANCKMAOBLD(string Param) { return null; } public virtual string HNPDCCGEOKI(string Param) { return null; } public virtual string CBNJHNDNIID(string Param) { return null; } public virtual string IEJNLLIFELC(string Param) { return null; }
		public virtual string BKDBOGNCABI(string Param) { return null; } public virtual string DHEDENJPLKF(string Param) { return null; } public virtual string ECMNGCHOEDM(string Param) { return null; } public virtual string CPDDFLDHLJM(string Param) { return null; }
		public virtual string KNFKINEJLGL(string Param) { return null; } public virtual string ICKGGKEEIHB(string Param) { return null; } public virtual string HBLKJDIBFNH(string Param) { return null; } public virtual string OPFFCPLOMOC(string Param) { return null; }
		public virtual string PIFDJHJBKHP(string Param) { return null; } public virtual string EPAKINGIBNG(string Param) { return null; } public virtual string ACLJFHJAMDE(string Param) { return null; } public virtual string GCANLGOJDBI(string Param) { return null; }
		public virtual string CJHCGHLEMNM(string Param) { return null; } public virtual string NEBHFPCDOCG(string Param) { return null; } public virtual string BAOKPINLMFG(string Param) { return null; } public virtual string KOANALJAPMP(string Param) { return null; }
		public virtual string BEOLBGHOLGC(string Param) { return null; } public virtual string IOHJJCMCIFF(string Param) { return null; } public virtual string HKGJFCCNNLD(string Param) { return null; } public virtual string HBGBJKICAHE(string Param) { return null; }
		public virtual string HEODFLNMJBM(string Param) { return null; } public virtual string AECEFMENPBJ(string Param) { return null; } public virtual string INOCGPAMKAB(string Param) { return null; } public virtual string IOBDKOAJAEF(string Param) { return null; }
	}
}
