/*
 * Keeps a five-slot item bar whose contents survive reloads: items go by sprite name into the
 * first slot whose Image has no sprite, are removed by name, and each slot's name is mirrored to a
 * PlayerPrefs key that Start reads back. Tapping a slot moves it through three states: the first
 * tap highlights it and records its sprite name as the selected item, the second opens an enlarged
 * view with a caption in the system language, and the third closes it. While a view is open, any
 * of four ads the GameManager reports as showing are hidden and flagged, and closeItemPanel shows
 * them again and resets every slot.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour
{
	public GameObject ItemPanel;
	public GameObject itemBackPanel;
	public GameObject ItemImagePanel;
	/// <summary>
	/// Every item that can be added; setItemList and getSprite look items up by these sprite names.
	/// </summary>
	public Sprite[] ItemSprite;
	/// <summary>
	/// Enlarged views; visibleItemPanel shows the one whose GameObject name equals the chosen
	/// sprite name.
	/// </summary>
	public GameObject[] ItemTargetPanel;
	/// <summary>
	/// Slot i pairs with StateBtn[i], setBtnNum[i] and the key strItemNum[i], which hold five
	/// entries, so there must be no more than five slots.
	/// </summary>
	public GameObject[] ItemListButton;
	public GameObject GameObj;
	private GameManager gameManager;
	public HintManager hintManager;

	float fadeSpeed = 0.01f;
	/// <summary>
	/// Per-slot tap state: NO_SELECT is dimmed, SELECT is highlighted and chosen, ITEM_PANEL has
	/// its enlarged view open.
	/// </summary>
	public enum btnState
	{
		NO_SELECT = 0,
		SELECT,
		ITEM_PANEL,
	}
	btnState[] StateBtn = new btnState[5];




	enum selectBtn
	{
		btn00 = 0,
		btn01,
		btn02,
		btn03,
		btn04,
		noBtn,
	}
	/// <summary>
	/// The highlighted slot, or noBtn when none; its integer value is used directly as a slot
	/// index.
	/// </summary>
	selectBtn selectBtnNum = selectBtn.noBtn;
	/// <summary>
	/// Maps a slot index to its enum value, so setBtnNum[2] is btn02.
	/// </summary>
	selectBtn[] setBtnNum = new selectBtn[6] { selectBtn.btn00, selectBtn.btn01, selectBtn.btn02, selectBtn.btn03, selectBtn.btn04, selectBtn.noBtn };

	GameObject selectItemPanel;
	bool isFadeIn;
	float alfa;
	string selectSpriteName = string.Empty;
	/// <summary>
	/// One PlayerPrefs key per slot, holding the sprite name stored in that slot.
	/// </summary>
	string[] strItemNum = new string[5] { "item0", "item1", "item2", "item3", "item4" };



	public GameObject TextBox;
	public GameObject Text;
	/// <summary>
	/// Set when visibleItemPanel hid the matching ad, so closeItemPanel knows which ads to show
	/// again.
	/// </summary>
	bool itemAdfuri0;
	bool itemAdfuri1;
	bool itemAdfuri2;
	bool itemAdfuri3;


	// Use this for initialization
	void Start()
	{
		gameManager = GameObj.GetComponent<GameManager>();

		// Every slot starts hidden; only slots refilled from saved keys become active.
		for(int i=0;i<ItemListButton.Length;i++)
		{
			ItemListButton[i].SetActive(false);
		}

		// Each saved key is read and deleted before setItemList stores the name again under
		// whichever slot it lands in, so items are packed from the first free slot in key order.
		for(int i=0; i<strItemNum.Length; i++)
		{
			if(PlayerPrefs.GetString(strItemNum[i], string.Empty) != string.Empty)
			{
				string checkStr = PlayerPrefs.GetString(strItemNum[i]);

				PlayerPrefs.DeleteKey(strItemNum[i]);
	
				setItemList(checkStr);
			}
		}

	}
	/// <summary>
	/// Advances slot btnNum one step. Example: slot 0 is highlighted and slot 2 is dimmed; tapping
	/// slot 2 dims slot 0, highlights slot 2 and makes its sprite name the selected item. A second
	/// tap on slot 2 opens its view, and a third closes it and clears selectBtnNum.
	/// </summary>
	void checkBtnItem(int btnNum)
	{
		switch (StateBtn[btnNum])
		{
			case btnState.NO_SELECT:
				{
					if(selectBtnNum != selectBtn.noBtn)
					{
						StateBtn[(int)selectBtnNum] = btnState.NO_SELECT;
						Color color = new Color(255f, 255f, 255f, 0.4f);
						ItemListButton[(int)selectBtnNum].GetComponent<Image>().color = color;
					}
					StateBtn[btnNum] = btnState.SELECT;
					Color color1 = new Color(255f, 255f, 255f, 1f);
					ItemListButton[btnNum].GetComponent<Image>().color = color1;
					selectSpriteName = ItemListButton[btnNum].GetComponent<Image>().sprite.name;
					selectBtnNum = setBtnNum[btnNum];
				}
				break;
			case btnState.SELECT:
				{
					// closeItemPanel runs first to clear any open view and its ad flags; it also
					// resets every slot to NO_SELECT and clears selectSpriteName, so ITEM_PANEL
					// must be set after it.
					closeItemPanel();
					visibleItemPanel(ItemListButton[btnNum].GetComponent<Image>().sprite.name);
					StateBtn[btnNum] = btnState.ITEM_PANEL;
				}
				break;
			case btnState.ITEM_PANEL:
				{
					closeItemPanel();
					StateBtn[btnNum] = btnState.NO_SELECT;
					selectBtnNum = selectBtn.noBtn;
				}
				break;
		}
	}



	/// <summary>
	/// Parameterless handlers for the UI button events, one per slot index.
	/// </summary>
	public void pushItemBtn00()
	{
		checkBtnItem(0);
	}
	public void pushItemBtn01()
	{
		checkBtnItem(1);
	}
	public void pushItemBtn02()
	{
		checkBtnItem(2);
	}
	public void pushItemBtn03()
	{
		checkBtnItem(3);
	}
	public void pushItemBtn04()
	{
		checkBtnItem(4);
	}
	/// <summary>
	/// Puts the sprite named targetStr into the first slot whose Image has no sprite, shows it
	/// dimmed (alpha 0.4) and saves the name under that slot's key. If every slot is full or no
	/// ItemSprite has that name, nothing changes. Adding the same name twice fills two slots.
	/// </summary>
	public void setItemList(string targetStr)
	{
		for (int i = 0; i < ItemListButton.Length; i++)
		{
			if (ItemListButton[i].GetComponent<Image>().sprite == null)
			{
				for(int j=0;j< ItemSprite.Length;j++)
				{
					if (ItemSprite[j].name == targetStr)
					{
						Resources.UnloadUnusedAssets();

						StateBtn[i] = btnState.NO_SELECT;
						ItemListButton[i].SetActive(true);
						ItemListButton[i].GetComponent<Image>().sprite = ItemSprite[j];
						Color color = new Color(255f, 255f, 255f, 0.4f);
						ItemListButton[i].GetComponent<Image>().color = color;

						PlayerPrefs.SetString(strItemNum[i], targetStr);
						PlayerPrefs.Save();

						return;
					}
				}
			}

		}
	}
	/// <summary>
	/// Hides each of the four ads that GameManager reports as showing, clears its showing flag and
	/// sets the matching itemAdfuri flag. Non-Japanese systems hide the ad through hideNative and
	/// Japanese systems through the custom-size ad call with that ad's handle.
	/// </summary>
	public void visibleItemPanel(string targetStr)
	{
		ItemPanel.SetActive(true);
		itemBackPanel.SetActive(true);

		if (gameManager.getNowAdfuri00())
		{
			itemAdfuri0 = true;
			gameManager.setNowAdfuri00(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd0());
			}
		}
		if (gameManager.getNowAdfuri01())
		{
			itemAdfuri1 = true;
			gameManager.setNowAdfuri01(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd1());
			}
		}
		if (gameManager.getNowAdfuri2())
		{
			itemAdfuri2 = true;
			gameManager.setNowAdfuri2(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd2());
			}
		}
		if (gameManager.getNowAdfuri3())
		{
			itemAdfuri3 = true;
			gameManager.setNowAdfuri3(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd3());
			}
		}

		// Only the first view whose name equals targetStr is shown and captioned; if none matches,
		// the panel and backdrop still open with no view or text box.
		for (int i = 0; i < ItemTargetPanel.Length; i++)
		{
			if (ItemTargetPanel[i].name == targetStr)
			{
				ItemTargetPanel[i].SetActive(true);
				selectItemPanel = ItemTargetPanel[i];
				TextBox.SetActive(true);
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					// Gives each item name a Japanese caption; a name not listed here leaves the
					// caption text as it was.
					switch (targetStr)
					{
						case "Item_BlueCardKey_00":
							Text.GetComponent<Text>().text = "カードキーだ。";
							break;
						case "Item_Coin_00":
							Text.GetComponent<Text>().text = "コインだ。";
							break;
						case "Item_ExtraItem_00":
							Text.GetComponent<Text>().text = "スプーンだ。";
							break;
						case "Item_ExtraItem_01":
							Text.GetComponent<Text>().text = "スプーンだ。";
							break;
						case "Item_ExtraItem_02":
							Text.GetComponent<Text>().text = "スプーンだ。";
							break;
						case "Item_ExtraItem_03":
							Text.GetComponent<Text>().text = "スプーンだ。";
							break;
						case "Item_ExtraItem_04":
							Text.GetComponent<Text>().text = "スプーンだ。";
							break;
						case "Item_Glue_00":
							Text.GetComponent<Text>().text = "接着剤だ。";
							break;
						case "Item_Handle00_00":
							Text.GetComponent<Text>().text = "取手だ。";
							break;
						case "Item_Handle01_00":
							Text.GetComponent<Text>().text = "取手だ。";
							break;
						case "Item_Ice_00":
							Text.GetComponent<Text>().text = "氷だ。";
							break;
						case "Item_KitchenKey_00":
							Text.GetComponent<Text>().text = "どこかの鍵だ。";
							break;
						case "Item_LastKey_00":
							Text.GetComponent<Text>().text = "どこかの鍵だ。";
							break;
						case "Item_Meat_00":
							Text.GetComponent<Text>().text = "生肉だ。";
							break;
						case "Item_Napkin_00":
							Text.GetComponent<Text>().text = "ナプキンだ。";
							break;
						case "Item_Parts00_00":
							Text.GetComponent<Text>().text = "何かの部品だ。";
							break;
						case "Item_Parts01_00":
							Text.GetComponent<Text>().text = "何かの部品だ。";
							break;
						case "Item_PartsAll_00":
							Text.GetComponent<Text>().text = "並んだ部品だ。";
							break;
						case "Item_RedCardKey_00":
							Text.GetComponent<Text>().text = "カードキーだ。";
							break;
						case "Item_Screw_00":
							Text.GetComponent<Text>().text = "ネジだ。";
							break;
						case "Item_SmallKey_00":
							Text.GetComponent<Text>().text = "小さな鍵だ。";
							break;
						case "Item_Steak_00":
							Text.GetComponent<Text>().text = "ステーキだ。";
							break;
						case "Item_ToiletKey_00":
							Text.GetComponent<Text>().text = "どこかの鍵だ。";
							break;
						case "Item_Wrench_00":
							Text.GetComponent<Text>().text = "レンチだ。";
							break;
						case "Item_YellowCardKey_00":
							Text.GetComponent<Text>().text = "カードキーだ。";
							break;
						case "Item_YellowCardKey_01":
							Text.GetComponent<Text>().text = "カードキーだ。";
							break;
					}
				}
				else
				{
					// Captions the same item names in English for every other system language.
					switch (targetStr)
					{
						case "Item_BlueCardKey_00":
							Text.GetComponent<Text>().text = "Card Key";
							break;
						case "Item_Coin_00":
							Text.GetComponent<Text>().text = "Coin";
							break;
						case "Item_ExtraItem_00":
							Text.GetComponent<Text>().text = "Spoon";
							break;
						case "Item_ExtraItem_01":
							Text.GetComponent<Text>().text = "Spoon";
							break;
						case "Item_ExtraItem_02":
							Text.GetComponent<Text>().text = "Spoon";
							break;
						case "Item_ExtraItem_03":
							Text.GetComponent<Text>().text = "Spoon";
							break;
						case "Item_ExtraItem_04":
							Text.GetComponent<Text>().text = "Spoon";
							break;
						case "Item_Glue_00":
							Text.GetComponent<Text>().text = "Glue";
							break;
						case "Item_Handle00_00":
							Text.GetComponent<Text>().text = "Handle";
							break;
						case "Item_Handle01_00":
							Text.GetComponent<Text>().text = "Handle";
							break;
						case "Item_Ice_00":
							Text.GetComponent<Text>().text = "Ice";
							break;
						case "Item_KitchenKey_00":
							Text.GetComponent<Text>().text = "It's a key somewhere.";
							break;
						case "Item_LastKey_00":
							Text.GetComponent<Text>().text = "It's a key somewhere.";
							break;
						case "Item_Meat_00":
							Text.GetComponent<Text>().text = "Meat";
							break;
						case "Item_Napkin_00":
							Text.GetComponent<Text>().text = "Napkin";
							break;
						case "Item_Parts00_00":
							Text.GetComponent<Text>().text = "It is a part of something.";
							break;
						case "Item_Parts01_00":
							Text.GetComponent<Text>().text = "It is a part of something.";
							break;
						case "Item_PartsAll_00":
							Text.GetComponent<Text>().text = "It is a line of parts.";
							break;
						case "Item_RedCardKey_00":
							Text.GetComponent<Text>().text = "Card Key";
							break;
						case "Item_Screw_00":
							Text.GetComponent<Text>().text = "Screw";
							break;
						case "Item_SmallKey_00":
							Text.GetComponent<Text>().text = "It's a key somewhere.";
							break;
						case "Item_Steak_00":
							Text.GetComponent<Text>().text = "Steak";
							break;
						case "Item_ToiletKey_00":
							Text.GetComponent<Text>().text = "It's a key somewhere.";
							break;
						case "Item_Wrench_00":
							Text.GetComponent<Text>().text = "Wrench";
							break;
						case "Item_YellowCardKey_00":
							Text.GetComponent<Text>().text = "Card Key";
							break;
						case "Item_YellowCardKey_01":
							Text.GetComponent<Text>().text = "Card Key";
							break;
					}
				}
				break;
			}
		}

	}
	/// <summary>
	/// Close button: plays the move sound, then closes the view.
	/// </summary>
	public void pushCloseBtn()
	{
		SoundManager.Instance.PlaymoveAudio();

		closeItemPanel();

	}
	/// <summary>
	/// Undoes visibleItemPanel: each ad it hid is shown again, by index through showNative on
	/// non-Japanese systems or as a custom-size ad on Japanese ones, and its flag is cleared, so no
	/// ad is touched when none was hidden. Then it hides the view, caption and every target panel,
	/// and returns all slots to dimmed NO_SELECT with the selected name cleared. selectBtnNum keeps
	/// its value.
	/// </summary>
	public void closeItemPanel()
	{
		if (itemAdfuri0)
		{
			itemAdfuri0 = false;
			gameManager.setNowAdfuri00(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(0);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd0());
			}
		}
		if (itemAdfuri1)
		{
			itemAdfuri1 = false;
			gameManager.setNowAdfuri01(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(1);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd1());
			}
		}
		if (itemAdfuri2)
		{
			itemAdfuri2 = false;
			gameManager.setNowAdfuri2(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(2);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd2());
			}
		}
		if (itemAdfuri3)
		{
			itemAdfuri3 = false;
			gameManager.setNowAdfuri3(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(3);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd3());
			}
		}




		ItemImagePanel.GetComponent<Image>().sprite = null;

		ItemPanel.SetActive(false);
		itemBackPanel.SetActive(false);
		Text.GetComponent<Text>().text = string.Empty;
		TextBox.SetActive(false);

		selectItemPanel = null;
		for (int i = 0; i < ItemTargetPanel.Length; i++)
		{
			ItemTargetPanel[i].SetActive(false);
		}


		for (int i = 0; i < ItemListButton.Length; i++)
		{
			StateBtn[i] = btnState.NO_SELECT;
			Color color = new Color(255f, 255f, 255f, 0.4f);
			ItemListButton[i].GetComponent<Image>().color = color;
			selectSpriteName = string.Empty;

		}

	}
	/// <summary>
	/// Empties the first slot whose sprite name equals targetName: hides it, removes its sprite so
	/// setItemList can reuse it, and deletes its saved key. If that slot was highlighted, the
	/// selection is cleared. Other slots stay where they are, so the bar can have gaps.
	/// </summary>
	public void delItemList(string targetName)
	{
		for (int i = 0; i < ItemListButton.Length; i++)
		{
			if (ItemListButton[i].GetComponent<Image>().sprite != null)
			{
				if (ItemListButton[i].GetComponent<Image>().sprite.name == targetName)
				{
					ItemListButton[i].SetActive(false);
					ItemListButton[i].GetComponent<Image>().sprite = null;
					Color color = new Color(255f, 255f, 255f, 0.4f);
					ItemListButton[i].GetComponent<Image>().color = color;

					if((int)selectBtnNum == i)
					{
						selectSpriteName = string.Empty;
						selectBtnNum = selectBtn.noBtn;
					}


					PlayerPrefs.SetString(strItemNum[i], string.Empty);
					PlayerPrefs.DeleteKey(strItemNum[i]);


					break;
				}
			}
		}
	}

	/// <summary>
	/// Returns the first ItemSprite with that name, or null if none matches.
	/// </summary>
	private Sprite getSprite(string tarSpriteName)
	{
		Sprite sp = null;
		for (int i = 0; i < ItemSprite.Length; i++)
		{
			if (ItemSprite[i].name == tarSpriteName)
			{
				sp = ItemSprite[i];
				break;
			}
		}
		return sp;
	}
	/// <summary>
	/// The highlighted item's sprite name; it is empty when no item is selected and after
	/// closeItemPanel.
	/// </summary>
	public string getSelectItemName()
	{
		return selectSpriteName;
	}

	/// <summary>
	/// True when each element of checkTarArray equals the element at the same index in
	/// checkAnsArray, so checkAnsArray must be at least as long. An empty checkTarArray gives true,
	/// and {1,2,3} against {1,2,4} gives false.
	/// </summary>
	bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray)
	{
		int i = 0;
		bool isSame = true;
		foreach (int num in checkTarArray)
		{
			if (num != checkAnsArray[i])
			{
				isSame = false;
			}
			i++;
		}

		return isSame;
	}

	/// <summary>
	/// Reads an int flag as a bool; only 1 counts as true, and a missing key reads as 0, which
	/// gives false.
	/// </summary>
	bool getBoolCheck(string strBoolName)
	{
		if (PlayerPrefs.GetInt(strBoolName) == 1)
		{
			return true;
		}

		return false;

	}
	/// <summary>
	/// Stores the flag as 1 or 0 without calling PlayerPrefs.Save.
	/// </summary>
	void setBoolCheck(string strBoolName, bool isTar)
	{
		if (isTar)
		{
			PlayerPrefs.SetInt(strBoolName, 1);
		}
		else
		{
			PlayerPrefs.SetInt(strBoolName, 0);
		}
	}
	/// <summary>
	/// Public versions of the same flag read and write, for other scripts.
	/// </summary>
	public bool getBoolCheck1(string strBoolName)
	{
		if (PlayerPrefs.GetInt(strBoolName) == 1)
		{
			return true;
		}

		return false;

	}
	public void setBoolCheck1(string strBoolName, bool isTar)
	{
		if (isTar)
		{
			PlayerPrefs.SetInt(strBoolName, 1);
		}
		else
		{
			PlayerPrefs.SetInt(strBoolName, 0);
		}
	}
}
