/// <summary>
/// Kinds of message; the enum holds a single value, ShowText.
/// </summary>
public enum MessageType
{
    ShowText
}
