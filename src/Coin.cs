/// <summary>
/// When id 112 is used (through ConstainIdOnce), swaps One for Two and adds one to the shared
/// scene.num.
/// </summary>
public class Coin : BaseProp
{
    public override void PlayAction()
    {
        base.PlayAction();
        ConstainIdOnce(112, AddCoin);
    }

    private void AddCoin()
    {
        CloseObj("One");
        OpenObj("Two");
        Singleton<UIGameManager>.Instance.scene.num++;
    }
}
