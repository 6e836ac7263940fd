/// <summary>
/// A callback taking no argument; the generic form below passes one.
/// </summary>
public delegate void CallBack();

public delegate void CallBack<T>(T arg);
