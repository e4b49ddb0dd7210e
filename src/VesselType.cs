// Whether a vessel sails on the surface or dives.
public enum VesselType { None, Ship, Submarine, Default, AircraftCarrier }
