// Water rendering quality in the graphics settings.
public enum WaterSetting { LowQualityWater, MidQualityWater, HighQualityWater, UltraQualityWater }
