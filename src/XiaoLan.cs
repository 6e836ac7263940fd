/*
 * Maps ids to reactions of XiaoLan. PlayAction registers one handler per id through the base
 * class's ConstainId helpers. Each handler plays a chain of object swaps, fades, tweens and
 * delays, and many of these chains end in GameOver or GameCompelete with an achievement name.
 * Several handlers branch on which scene objects are active, so the result depends on what
 * happened earlier in the level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 小兰道具处理
public class XiaoLan : BaseProp
{
	public override void PlayAction()
	{
		base.PlayAction();
		ConstainIdOver(111, ShowMoBang);
		ConstainIdOver(155, ShowCat);
		ConstainIdOver(113, ShowCos);
		ConstainIdOver(114, ShowCosCat);
		// ShowCat2 is keyed by the Ids.Cat enum value and registered with the Repeat variant,
		// unlike the Once and Over handlers around it.
		ConstainIdRepeat((int)Ids.Cat, ShowCat2);
		ConstainIdOnce(137, delegate
		{
			CloseObj("XiaoLan");
			OpenObj("XiaoLanDou");
			CloseObj("Cat");
			OpenObj("Cat5");
		});
		ConstainIdOver(136, ShowCafe);
		ConstainIdOver(140, ShowYouQi);
		ConstainIdOnce(150, ShowCap);
		ConstainIdOnce(151, ShowClothes);
		ConstainIdOnce(152, delegate
		{
			CloseObj("XiaoLan");
			OpenObj("XiaoLanClothesCap");
		});
		ConstainIdOnce(148, delegate
		{
			Singleton<ItemPack>.Instance.PutIn(GetObj("XiaoLan").GetComponent<Prop>());
		});
		ConstainIdOver(153, ShowHuaZhuang);
	}

	// 变猫术
	private void ShowMoBang()
	{
		GetComponent<Image>().enabled = false;
		OpenObj("XiaoLanMo");
		// Light appears after half a second and moves to LightEnd in one linear second; only then
		// is XiaoHuang replaced by Cat, and Yan fades out over one second before the game ends.
		StartCoroutine(Delety(0.5f, delegate
		{
			OpenObj("Light");
			GetObj("Light").transform.DOMove(GetObj("LightEnd").transform.position, 1f).SetEase(Ease.Linear)
				.OnComplete(delegate
				{
					CloseObj("Light");
					CloseObj("XiaoHuang");
					OpenObj("Cat");
					OpenObj("Yan");
					GetObj("Yan").GetComponent<CanvasGroup>().DOFade(0f, 1f).OnComplete(delegate
					{
						GameOver("变猫术");
					});
				});
		}));
	}

	// 小猫
	private void ShowCat()
	{
		GetComponent<Image>().enabled = false;
		OpenObj("XiaoLanCat");
		StartCoroutine(Delety(1f, delegate
		{
			// YaoLanMo is tested before YaoLing; if neither is active, XiaoLanCat stays showing
			// and the game is not ended.
			if (GetObj("YaoLanMo").activeSelf)
			{
				CloseObj("YaoLanMo");
				OpenObj("YaoLan");
				CloseObj("XiaoLanCat");
				OpenObj("XiaoLanAngry");
				GameOver("二次元");
			}
			else if (GetObj("YaoLing").activeSelf)
			{
				CloseObj("XiaoHuang");
				OpenObj("XiaoHuangDou");
				GameOver("二次元");
			}
		}));
	}

	// cos
	private void ShowCos()
	{
		GetComponent<Image>().enabled = false;
		OpenObj("XiaoLanCos");
		StartCoroutine(Delety(1f, delegate
		{
			// Same branching as ShowCat, with XiaoLanCos in place of XiaoLanCat.
			if (GetObj("YaoLanMo").activeSelf)
			{
				CloseObj("YaoLanMo");
				OpenObj("YaoLan");
				CloseObj("XiaoLanCos");
				OpenObj("XiaoLanAngry");
				GameOver("二次元");
			}
			else if (GetObj("YaoLing").activeSelf)
			{
				CloseObj("XiaoHuang");
				OpenObj("XiaoHuangDou");
				GameOver("二次元");
			}
		}));
	}

	// cos猫
	private void ShowCosCat()
	{
		GetComponent<Image>().enabled = false;
		OpenObj("XiaoLanCosCat");
		StartCoroutine(Delety(0.5f, delegate
		{
			CloseObj("XiaoHuang");
			OpenObj("XiaoHuang2");
			GameCompelete("CosPlayer");
		}));
	}

	// 再次出现猫
	private void ShowCat2()
	{
		// Acts only in level 14, so the cat does nothing elsewhere. isGameStart is cleared first,
		// which makes props that check it ignore taps during the ending.
		if (Singleton<UIGameManager>.Instance.currentLevel == 14)
		{
			Singleton<UIGameManager>.Instance.isGameStart = false;
			TakeAway();
			GetObj("CatAngry").transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			OpenObj("CatAngry");
			CloseImage(gameObject);
			OpenObj("XiaoLanAngry2");
			GameOver();
		}
	}

	// 咖啡厅的约会
	private void ShowCafe()
	{
		GetComponent<Image>().enabled = false;
		FadeOpen("XiaoLanCafe", delegate
		{
			StartCoroutine(Delety(0.2f, delegate
			{
				// Two timers overlap here: CatPu's one-second move ends the game, and XiaoHuang
				// becomes XiaoHuangXia earlier, at 0.5 seconds.
				CloseObj("Cat");
				OpenObj("CatPu");
				GetObj("CatPu").transform.DOMove(GetObj("CatPuEnd").transform.position, 1f).OnComplete(delegate
				{
					CloseObj("XiaoLanCafe");
					OpenObj("XiaoLanCafeDao");
					GameOver("糟糕的约会");
				});
				StartCoroutine(Delety(0.5f, delegate
				{
					CloseObj("XiaoHuang");
					OpenObj("XiaoHuangXia");
				}));
			}));
		});
	}

	private void ShowYouQi()
	{
		GetComponent<Image>().enabled = false;
		FadeOpen("XiaoLanPa", delegate
		{
			CloseObj("XiaoHei");
			OpenObj("XiaoHeiAngry");
			// One second after XiaoHei turns angry, both figures swap to their final images and
			// the game ends.
			StartCoroutine(Delety(1f, delegate
			{
				CloseObj("XiaoHeiAngry");
				OpenObj("XiaoHeiAngryQuan");
				CloseObj("XiaoLanPa");
				OpenObj("XiaoLanDao");
				GameOver("激怒");
			}));
		});
	}

	// 小兰戴帽
	private void ShowCap()
	{
		// Cap and clothes combine: whichever single piece is already worn, adding the other shows
		// XiaoLanClothesCap; if neither base form is active, nothing changes.
		if (GetObj("XiaoLan").activeSelf)
		{
			CloseObj("XiaoLan");
			OpenObj("XiaoLanCap");
		}
		else if (GetObj("XiaoLanClothes").activeSelf)
		{
			CloseObj("XiaoLanClothes");
			OpenObj("XiaoLanClothesCap");
		}
	}

	// 戴上戏服
	private void ShowClothes()
	{
		if (GetObj("XiaoLan").activeSelf)
		{
			CloseObj("XiaoLan");
			OpenObj("XiaoLanClothes");
		}
		else if (GetObj("XiaoLanCap").activeSelf)
		{
			CloseObj("XiaoLanCap");
			OpenObj("XiaoLanClothesCap");
		}
	}

	// 化妆
	private void ShowHuaZhuang()
	{
		// An active WaWa2 picks the completing branch; the two branches fire different Animator
		// triggers on RengSk1 and wait 0.91 or 1.08 seconds before continuing.
		if (GetObj("WaWa2").activeSelf)
		{
			OpenObj("Hand");
			StartDelety(0.2f, delegate
			{
				CloseObj("Hand");
			});
			OpenObj("RengSk1");
			GetObj("RengSk1").GetComponent<Animator>().SetTrigger("Have");
			// The steps run strictly in sequence: 0.91 + 1.5 + 1.5 + 0.8 gives about 4.71 seconds
			// from this point to GameCompelete.
			StartDelety(0.91f, delegate
			{
				GetObj("WaWa2").transform.DOMove(GetObj("WaWa2End").transform.position, 1.5f).OnComplete(delegate
				{
					CloseObj("XiaoLan");
					OpenObj("XiaoLanBao");
					StartDelety(1.5f, delegate
					{
						CloseObj("XiaoLanBao");
						OpenObj("XiaoLanBaoTake");
						StartDelety(0.8f, delegate
						{
							CloseObj("XiaoLanBaoTake");
							if (Singleton<SoundManager>.Instance)
							{
								Singleton<SoundManager>.Instance.bgm2.Pause();
							}
							OpenObj("XiaoLanBaoJie");
							CloseObj("Phone");
							GameCompelete("解释");
						});
					});
				});
			});
		}
		else
		{
			OpenObj("Hand");
			StartDelety(0.2f, delegate
			{
				CloseObj("Hand");
			});
			OpenObj("RengSk1");
			GetObj("RengSk1").GetComponent<Animator>().SetTrigger("No");
			StartDelety(1.08f, delegate
			{
				CloseObj("XiaoLan");
				OpenObj("XiaoLanBeiZa");
				GameOver("误伤");
			});
		}
	}
}
