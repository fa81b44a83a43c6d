using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// One entry of a fixed catalogue. The static constructor builds every instance, and callers look
/// entries up by Name.
/// </summary>
public class SpellDefinition
{
	public string Name;
	public string Type;
	public int Cost;
	public string Icon;
	public float Recharge;
	public float Delay;
	public string Description;
	/// <summary>
	/// Shared table filled once. The array is not in level order (index 0 holds "LEVEL : 3", index
	/// 2 holds "LEVEL : 1"), so code that indexes it by position gets this order.
	/// </summary>
	public static SpellDefinition[] AllSpells;

	/// <summary>
	/// Runs once, before the first access to AllSpells or FindByName, so the table is always filled
	/// before any lookup.
	/// </summary>
	static SpellDefinition()
	{
		AllSpells = new SpellDefinition[5]
		{
			new SpellDefinition
			{
				// FindByName matches this exact text, including the spaces around the colon.
				Name = "LEVEL : 3",
				Icon = "m3a",
				Cost = 15,
				Delay = 0.25f,
				Recharge = 6f,
				Type = "Earth",
				Description = "The man given in the picture is wanted criminal but police is unable to catch \nhim because he is paid up with the right people. Our sources say that he is on his way to meet the criminals for some new criminal activity.\nKill him in 10 seconds."
			},
			new SpellDefinition
			{
				Name = "LEVEL : 2",
				Icon = "m2a",
				Cost = 5,
				Delay = 1f,
				Recharge = 4f,
				Type = "Fire",
				Description = "This police man is corrupt and is specialist in encounters. He also has contact \nwith the drug dealers of the town and is ruining the youth. The policemen \nwho try to stop him are usually beaten.\nKill him in 10 seconds as he is a blacksheep in police department."
			},
			new SpellDefinition
			{
				Name = "LEVEL : 1",
				Icon = "m1a",
				Cost = 15,
				Delay = 0.5f,
				Recharge = 4f,
				Type = "Fire",
				Description = string.Empty
			},
			new SpellDefinition
			{
				Name = "LEVEL : 4",
				Icon = "m4a",
				Cost = 25,
				Delay = 1f,
				Recharge = 10f,
				Type = "Spirit",
				Description = "Through our secret services, we have come to know that the terrorists have stolen a yellow coloured Taxi from the airport and are going to\nplant a bomb in the industrial area of the city to kill the innocents.\nBlow that vehicle up by shooting its petrol tank within 20 seconds."
			},
			new SpellDefinition
			{
				Name = "LEVEL : 5",
				Icon = "m5a",
				Cost = 5,
				Delay = 1f,
				Recharge = 6f,
				Type = "Spirit",
				Description = "There are two black SUVs roaming around in Downtown. \nAccording to the sercret service, these two vehicles are fully loaded with \nGunPoweder and are ready to blast. Blow their fuel tanks within 40 seconds."
			}
		};
	}

	/// <summary>
	/// Returns the first entry whose Name equals the argument under ordinal, case-sensitive string
	/// equality, or null when none match, including for a null argument. A later duplicate name
	/// would never be returned.
	/// </summary>
	internal static SpellDefinition FindByName(string Name)
	{
		return AllSpells.FirstOrDefault(spell => spell.Name == Name);
	}
}
