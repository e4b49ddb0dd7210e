/*
 * Runs I2 Localization's scripts through the host's frame loop and checks what reaches the UI:
 * label text, dropdown options and caption, the current culture and the saved language. The
 * constructor imports the example terms into a scene source for each test, and the helpers then
 * build localized labels and language selectors. A language change happens through a selector's
 * OnClick or ApplyLanguage, and the tests check every listener right after it. CurrentCulture is
 * shared process state, so each instance keeps the culture it started with and Dispose puts it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// I2 Localization's own scripts run through the host's frame loop against the language source the game ships.
public class LocalizationTests : Stage, IDisposable
{
	/// <summary>
	/// Captured per test instance, because AutoChangeCultureInfo moves CurrentCulture to Spanish
	/// during the first test; without the restore, later tests would run under the "es" culture.
	/// </summary>
	readonly CultureInfo culture = CultureInfo.CurrentCulture;

	// A scene source with the example terms of I2's demo scripts (parameters, callback); the game's terms come from the shipped CSV.
	const string ExampleCsv = "Key,Type,Desc,English [en],Spanish [es]\n" +
		"Example/Winner,Text,,{[WINNER]} beat {[ENEMY]} in a battle of {[NUM PLAYERS]} players,{[WINNER]} venció a {[ENEMY]} en una batalla de {[NUM PLAYERS]} jugadores\n" +
		"Example/PlayerColor,Text,,\"Your color, captain: {PLAYER_COLOR}\",\"Tu color, capitán: {PLAYER_COLOR}\"\n";

	public LocalizationTests()
	{
		Assets.Register();
		// The CSV header names the languages as "English [en]" and "Spanish [es]". The quoted
		// PlayerColor fields keep their comma inside the cell.
		Make<LanguageSource>("ExampleSource").Import_CSV(ExampleCsv);
	}
	public void Dispose() { CultureInfo.CurrentCulture = culture; }

	/// <summary>
	/// The text is set before Localize is added, so a term that cannot be translated leaves this
	/// starting text visible.
	/// </summary>
	static Text Label(string name, string term, string text = "")
	{
		Text label = Make<Text>(name);
		label.text = text;
		label.gameObject.AddComponent<Localize>().Term = term;
		return label;
	}

	static SetLanguage Selector(string language)
	{
		SetLanguage selector = Make<SetLanguage>("Select " + language);
		selector._Language = language;
		return selector;
	}

	[Fact]
	public void ChoosingALanguageRetranslatesLabelsAndDropdownsFromTheShippedSourceAndFollowsItsCulture()
	{
		Make<AutoChangeCultureInfo>("Culture");
		Dropdown dropdown = Make<Dropdown>("Recommendation");
		dropdown.captionText = Make<Text>("Caption");
		dropdown.gameObject.AddComponent<LocalizeDropdown>()._Terms = new List<string> { "TIER2_VESSEL_REC", "TIER3_VESSEL_REC" };
		Text heading = Label("Heading", "MB/_HEADING_BREAKOUT");
		// One frame runs the new components' start-up, which performs the first translation; the
		// asserts before this frame would see untranslated text.
		EngineHost.RunFrames(1);
		Assert.Equal(new[] { "English", "Spanish" }, LocalizationManager.GetAllLanguages(true));
		Assert.Equal("Breakout", heading.text);
		Assert.Equal(new[] { "Recommended: Tier 2 vessels", "Recommended: Tier 3 vessels" }, dropdown.options.Select(o => o.text));
		Assert.Equal("Recommended: Tier 2 vessels", dropdown.captionText.text);
		Assert.Equal("en", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

		// A click on the selector (NGUI's OnClick) switches; every listener translates again.
		Selector("Spanish").gameObject.SendMessage("OnClick");
		Assert.Equal("Spanish", LocalizationManager.CurrentLanguage);
		Assert.Equal("Fuga", heading.text);
		Assert.Equal(new[] { "Recomendado: buques de nivel 2", "Recomendado: buques de nivel 3" }, dropdown.options.Select(o => o.text));
		Assert.Equal("Recomendado: buques de nivel 2", dropdown.captionText.text);
		Assert.Equal("es", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		Assert.Equal("Spanish", PlayerPrefs.GetString("I2 Language"));

		// A name with a region matches only where the selector lets the region go; an unknown name changes nothing.
		SetLanguage canada = Selector("English (Canada)");
		canada.SelectLanguageMinimal();
		Selector("Klingon").ApplyLanguage();
		Assert.Equal("Fuga", heading.text);
		canada.ApplyLanguage();
		Assert.Equal("English", LocalizationManager.CurrentLanguage);
		Assert.Equal("Breakout", heading.text);
		Assert.Equal("Recommended: Tier 2 vessels", dropdown.captionText.text);
	}

	[Fact]
	public void ParametersFromTheObjectAndFromGlobalProvidersAreFilledIntoTheTranslation()
	{
		Make<GlobalParametersExample>("GlobalParameters");
		Text result = Label("Result", "Example/Winner");
		LocalizationParamsManager parameters = result.gameObject.AddComponent<LocalizationParamsManager>();
		EngineHost.RunFrames(1);
		// After one frame the global provider has filled WINNER with Morgan and NUM PLAYERS with
		// 5. ENEMY has no value yet, so its placeholder stays literal.
		Assert.Equal("Morgan beat {[ENEMY]} in a battle of 5 players", result.text);

		// SetParameterValue re-translates at once, so each assert can follow its call directly.
		parameters.SetParameterValue("ENEMY", "the Red fleet");
		Assert.Equal("Morgan beat the Red fleet in a battle of 5 players", result.text);
		parameters.SetParameterValue("WINNER", "Blake");
		Assert.Equal("Blake beat the Red fleet in a battle of 5 players", result.text);

		// SetParameter refreshes without forcing: the value shows only at the next language change.
		parameters.SetParameter("ENEMY", "the pirates");
		Assert.Equal("Blake beat the Red fleet in a battle of 5 players", result.text);
		Selector("Spanish").ApplyLanguage();
		// The language change re-translates using the parameter values held now, so the pending
		// "the pirates" appears in the Spanish text.
		Assert.Equal("Blake venció a the pirates en una batalla de 5 jugadores", result.text);
	}

	[Fact]
	public void ACallbackCompletesTheTranslationAndAMissingTermLeavesTheLabelAsItWas()
	{
		Text message = Label("Message", "Example/PlayerColor", "Tap to start");
		Localize localize = message.GetComponent<Localize>();
		localize.LocalizeCallBack.Target = message.gameObject.AddComponent<CallbackNotification>();
		// The callback named here, OnModifyLocalization, supplies the PLAYER_COLOR value Red after
		// translation.
		localize.LocalizeCallBack.MethodName = "OnModifyLocalization";
		// Forces translation now instead of waiting for a frame.
		localize.OnLocalize(true);
		Assert.Equal("Your color, captain: Red", message.text);

		localize.Term = "Example/NoSuchTerm";
		// MainTranslation is static and ends up null when the term is not found; the label keeps
		// the callback's earlier result.
		Assert.Null(Localize.MainTranslation);
		Assert.Equal("Your color, captain: Red", message.text);
	}
}
