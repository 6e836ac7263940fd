using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The characters of one gallery group.
/// </summary>
public class PeopleDataGrounp : ScriptableObject
{
    public List<PeopleData> peoplesList;
}
