/// <summary>
/// Ids of the pack items that props name; other items are named by number in the props.
/// </summary>
public enum Ids
{
    DoorCard = 101,
    DaLao = 102,
    WaiXing = 103,
    Dragon_XiaoFeng = 104,
    Gun = 105,
    Bread = 106,
    BengDai = 108,
    DanJia = 115,
    FengZheng_Gun = 116,
    Cos = 118,
    San = 119,
    Xin = 121,
    Qing = 122,
    EmptyBox = 123,
    WaWaBox = 124,
    XiangLianBox = 131,
    // The cat that XiaoLan, XiaoHuang and PaiZi react to as item 163.
    Cat = 163
}
