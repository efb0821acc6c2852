/*
 * Button handlers that leave the current screen: back to the title scene, out to an external page,
 * or into the bonus game.
 */
using UnityEngine;

public class TitleBackBtnObject : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	public void pushTitleBackBtn()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();
		FadeManager.Instance.LoadScene("TitleScene", 1.6f);

	}

	public void goOtherApp()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();
		// Both mobile platforms open the same page; other platforms open nothing.
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL("http://apps.example/?page_id=1775");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL("http://apps.example/?page_id=1775");
		}
	}

	public void goBonusBtn()
	{
		SoundManager.Instance.PlayDecisionAudio();
		Resources.UnloadUnusedAssets();

		// The flag is written before LoadScene, so it is already stored when the game scene
		// starts.
		PlayerPrefs.SetInt("BonusGame", 1);
		FadeManager.Instance.LoadScene("GameScene", 0.5f);
	}
}
