// Replacement for DOTween's Ease: the curves the game uses, OutQuad being the default.
namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad,
        Linear,
        InOutSine
    }
}
