/// <summary>
/// Timeout callback signature taking one untyped user-data object; DownFile subscribes to
/// Calculagraph.TimeOver with it.
/// </summary>
public delegate void TimeoutCaller(object userdata);
