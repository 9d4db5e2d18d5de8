/// <summary>
/// Two-valued choice, Above or Below, declared outside any namespace.
/// </summary>
public enum eAboveBelow { Above, Below };
