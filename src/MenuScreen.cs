// The main menu's screens.
public enum MenuScreen { None, MainMenuScreen, MapScreen, VesselSectionScreen, VesselBuyScreen, MultiplayerScreen, ExchangeMarketScreen, IAPScreen }
