// I2 Localization stand-in: ScriptLocalization, the scripts' short way to a term's translation.
namespace I2.Loc
{
	public static class ScriptLocalization
	{
		public static string Get(string Term, bool FixForRTL = true) { return LocalizationManager.GetTranslation(Term, FixForRTL); }
	}
}
