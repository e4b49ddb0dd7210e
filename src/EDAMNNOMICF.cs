// A vessel's nation flag (VesselParameters.flags); the code only prints it, so one plain value.
public enum EDAMNNOMICF { None }
