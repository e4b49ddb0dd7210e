// How an AI vessel walks its patrol path.
public enum PatrolType { Destination, Looping, PingPong }
