/// <summary>
/// Character roles, numbered from 0 in order, so NPC is 4.
/// </summary>
public enum PeopleType
{
    NanZhu,
    NvZhu,
    NanEr,
    NvEr,
    NPC
}
