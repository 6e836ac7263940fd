/*
 * Sorts the sprites array into five people groups at Start. Each sprite's name is tested for a
 * role substring, and the sprite is wrapped in a new PeopleData that carries its name.
 */
using UnityEngine;

// 人物分组函数
public class PeopleChange : MonoBehaviour
{
	public PeopleDataGrounp NanZhu;

	public PeopleDataGrounp NvZhu;

	public PeopleDataGrounp NanEr;

	public PeopleDataGrounp NvEr;

	public PeopleDataGrounp Npc;

	public Sprite[] sprites;

	private void Start()
	{
		FenZu();
	}

	private void FenZu()
	{
		foreach (Sprite sprite in sprites)
		{
			// Tests run in order, so a name containing both 男主 and 女主 goes to NanZhu, and a name
			// that matches none of the four goes to Npc.
			if (sprite.name.Contains("男主"))
			{
				PeopleData peopleData = new PeopleData();
				peopleData.name = sprite.name;
				peopleData.sprite = sprite;
				// Appends to the existing list without clearing it first.
				NanZhu.peoplesList.Add(peopleData);
			}
			else if (sprite.name.Contains("女主"))
			{
				PeopleData peopleData = new PeopleData
				{
					name = sprite.name,
					sprite = sprite
				};
				NvZhu.peoplesList.Add(peopleData);
			}
			else if (sprite.name.Contains("女二"))
			{
				PeopleData peopleData = new PeopleData
				{
					name = sprite.name,
					sprite = sprite
				};
				NvEr.peoplesList.Add(peopleData);
			}
			else if (sprite.name.Contains("男二"))
			{
				PeopleData peopleData = new PeopleData
				{
					name = sprite.name,
					sprite = sprite
				};
				NanEr.peoplesList.Add(peopleData);
			}
			else
			{
				PeopleData peopleData = new PeopleData
				{
					name = sprite.name,
					sprite = sprite
				};
				Npc.peoplesList.Add(peopleData);
			}
		}
	}
}
