using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the host's part as Unity would: boots the game, then plays the door level through a tap
/// that puts the door card in the pack and the card dropped on the door.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Boot();
        Console.WriteLine("== Active scene: " + SceneManager.GetActiveScene().name);

        UIGameManager ui = Scenes.Level(2, "Door XiaoLan XiaoHuang Card | XiaoLanOpen DoorOpen XiaoLan2 XiaoHuangBack");
        Scenes.Add<Door>("Door");
        Scenes.Add<Prop>("Card").id = (int)Ids.DoorCard;
        Scenes.Add<Card>("Card").Action();
        Console.WriteLine("== Tapped the card; the pack holds item " + Singleton<ItemPack>.Instance.props[0].id);
        Host.Drop(Singleton<ItemPack>.Instance.props[0].gameObject, Scenes.Obj("Door"));
        Console.WriteLine("== Dropped it on the door");
        Host.Run(6);

        string ending = ui.success.gameObject.activeSelf ? "success " + ui.success.achievementImage.sprite?.name : ui.failPanel.activeSelf ? "fail " + ui.failTitle.text : "none yet";
        Console.WriteLine("== Ending: " + ending);
        Console.WriteLine("== Max level: " + Singleton<GameManager>.Instance.currenMaxLevel);
    }
}
