/*
 * Checks whether an item name is the one that works on a given zoomed-in object; other scripts
 * reach it through a scene instance that is found on first use.
 */
using UnityEngine;

public class MysteryManager : MonoBehaviour
{
	private static MysteryManager instance;

	/// <summary>
	/// Finds the scene's MysteryManager on first access and caches it; if there is none, it logs an
	/// error and returns null.
	/// </summary>
	public static MysteryManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (MysteryManager)FindObjectOfType(typeof(MysteryManager));
				if (instance == null)
				{

					Debug.LogError("MysteryManager Instance Error");
				}
			}
			return instance;
		}
	}
	public bool isZoom_Door_00(string itemName)
	{
		bool tarFlag = false;
		if (itemName == "Item_DoorKey_00")
		{
			tarFlag = true;
		}
		return tarFlag;
	}
	public bool isZoom_Machine_00_Shine(string itemName)
	{
		bool tarFlag = false;
		if (itemName == "Item_Mugcup_01")
		{
			tarFlag = true;
		}
		return tarFlag;
	}

}
