/*
 * Keeps the selected people group and which of its entries are unlocked. Switching groups resets
 * paging to page 1, sets maxPage to the group's entry count, then rebuilds haveId from
 * PlayerPrefs. Contain and GetSprite answer for the group selected last.
 */
using System.Collections.Generic;
using UnityEngine;

// 人物管理
public class PeoPleManager : Singleton<PeoPleManager>
{
	public PeopleDataGrounp m_PeopleDataGrounp;

	[SerializeField]
	private PeopleDataGrounp NanZhu;

	[SerializeField]
	private PeopleDataGrounp NvZhu;

	[SerializeField]
	private PeopleDataGrounp NanEr;

	[SerializeField]
	private PeopleDataGrounp NvEr;

	[SerializeField]
	private PeopleDataGrounp Npc;

	/// <summary>
	/// Pages are 1-based; GetSprite uses the same 1-based index, so id 1 reads peoplesList[0].
	/// </summary>
	public int currentPage = 1;

	public int maxPage;

	/// <summary>
	/// Holds sprite instance IDs, not list positions, so Contain expects a value from
	/// Sprite.GetInstanceID.
	/// </summary>
	public List<int> haveId;

	private void Start()
	{
		m_PeopleDataGrounp = NanZhu;
		ChangePage();
		UpdateData();
	}

	public void ChangePeopleDataGrounp(PeopleType people)
	{
		switch (people)
		{
		case PeopleType.NanZhu:
			m_PeopleDataGrounp = NanZhu;
			break;
		case PeopleType.NvZhu:
			m_PeopleDataGrounp = NvZhu;
			break;
		case PeopleType.NanEr:
			m_PeopleDataGrounp = NanEr;
			break;
		case PeopleType.NvEr:
			m_PeopleDataGrounp = NvEr;
			break;
		case PeopleType.NPC:
			m_PeopleDataGrounp = Npc;
			break;
		default:
			// Any value outside the five listed cases falls back to NanZhu.
			m_PeopleDataGrounp = NanZhu;
			break;
		}
		ChangePage();
		UpdateData();
	}

	public void ChangePage()
	{
		currentPage = 1;
		maxPage = m_PeopleDataGrounp.peoplesList.Count;
	}

	public void UpdateData()
	{
		print(m_PeopleDataGrounp.peoplesList.Count);
		haveId.Clear();
		for (int i = 0; i < m_PeopleDataGrounp.peoplesList.Count; i++)
		{
			// A person counts as unlocked when PlayerPrefs has the sprite's name as a key. This is
			// the same key ShowPeoPle writes.
			if (PlayerPrefs.HasKey(m_PeopleDataGrounp.peoplesList[i].sprite.name))
			{
				haveId.Add(m_PeopleDataGrounp.peoplesList[i].sprite.GetInstanceID());
			}
		}
	}

	public bool Contain(int id)
	{
		return haveId.Contains(id);
	}

	public Sprite GetSprite(int id)
	{
		return m_PeopleDataGrounp.peoplesList[id - 1].sprite;
	}
}
