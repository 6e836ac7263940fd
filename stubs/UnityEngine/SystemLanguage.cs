// Stand-in for Unity's SystemLanguage: the languages the game tells apart.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        French,
        Japanese,
        Korean,
        Unknown
    }
}
