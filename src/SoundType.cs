/// <summary>
/// The effect and music clips, in the order of SoundManager.clips.
/// </summary>
public enum SoundType
{
    CatFire,
    huanHu,
    Xu,
    BaShu,
    niaoFly,
    Yu
}
