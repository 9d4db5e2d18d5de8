/// <summary>
/// Two-valued choice, Left or Right, declared outside any namespace.
/// </summary>
public enum eLeftRight { Left, Right };
