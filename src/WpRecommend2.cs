/*
 * Shows a compact panel on the pause and game-over screens with one locked gun's model, the
 * background and its name, with no buttons, tween or state change. wpRecommendObj is not created
 * here, so it must be assigned before Start. WpRecommend calls Show(true, curGun) on this panel
 * when its own popup closes, and ResetGun after a purchase. ResetGun only picks the next gun, and
 * the later Show displays it.
 */
using System.Collections;

using UnityEngine;

public class WpRecommend2 : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it stays null until this component has started.
	/// </summary>
	public static WpRecommend2 wpRecommendScript=null;
	public GameObject wpRecommendObj;
	
	/// <summary>
	/// WpRecommend reads curGun when reopening this panel; HideInInspector keeps it out of the
	/// Inspector while it stays public.
	/// </summary>
	[HideInInspector]
	public GUNS curGun;

	UILabel wpName;

	ArrayList lockedGuns = new ArrayList ();
	void Awake()
	{
	}
	// Use this for initialization
	void Start ()
	{
		bg1=wpRecommendObj.transform.Find("Bg1");

		wpRecommendScript=this;
		wpRecommendObj.SetActive(false);
		
		wpName				=	wpRecommendObj.transform.Find("front/GunName").GetComponent<UILabel>();
	}

	Transform bg1;

	public void Show(bool bShow, GUNS gun=GUNS.NULL)
	{
		if(bShow)
		{
			// Hides the previous gun's model before curGun is replaced.
			ShowWeapon(false);
			WeaponR sw=GameR.weaponManager.GetWeapon((int)gun);

			// Uses the same rule as WpRecommend.Show. When every gun is owned, this panel also
			// clears curGun to NULL and hides itself.
			if(sw==null||(sw.active&&gun!=GUNS.BOMB))
			{
				//在场景里不激活的枪会报空
				Debug.Log("wp:"+sw);
				Debug.Log("gun:"+gun);
				int index=ShowRandowGun();
				if (index != -1) {
					Debug.Log("ret:"+index);
					Show(true,(GUNS)index);
				} else {
					curGun = GUNS.NULL;
					wpRecommendObj.SetActive (false);
				}

				return ;
			}


			curGun=gun;
			ShowWeapon(bShow);
			wpName.text = sw.name;
		}
		else
		{
			ShowWeapon(false);
		}
		
		wpRecommendObj.SetActive(bShow);
	}

	/// <summary>
	/// Hides the current model and picks a new locked gun without showing it. If none is left,
	/// curGun becomes NULL, and a later Show(true, NULL) goes through the redirect check again.
	/// </summary>
	public void ResetGun()
	{
		ShowWeapon(false);

		int index=ShowRandowGun();
		if (index != -1)
		{
			curGun = (GUNS)index;
		}
		else
		{
			curGun= GUNS.NULL;
		}
	}

	public int ShowRandowGun()
	{
		lockedGuns.Clear ();
		for (int i = 0; i < 12; i++) {
			if (GameR.weaponManager.GetWeapon (i).active == false) {
				lockedGuns.Add (i);
			}
		}
		//随机返回未激活的枪，如果都激活过了，返回-1
		int targetGun = -1;
		if (lockedGuns.Count > 0) {
			targetGun = (int)lockedGuns [UnityEngine.Random.Range (0, lockedGuns.Count)];
		}
		return targetGun;
	}

	/// <summary>
	/// Calls ShowBg even when hiding, so bg1 is switched on either way. With no default case, NULL
	/// changes nothing.
	/// </summary>
	void ShowWeapon(bool bShow)
	{
		switch(curGun)
		{
		case GUNS.AS50:
			int bgIndex = UnityEngine.Random.Range (1, 4);
			ShowBg(bgIndex);
			wpRecommendObj.transform.Find("front/AS50").gameObject.SetActive(bShow);
			break;
		case GUNS.AWP:
			ShowBg( 1);
			wpRecommendObj.transform.Find("front/AWP").gameObject.SetActive(bShow);
			break;
		case GUNS.deagle:
			ShowBg( 2);
			wpRecommendObj.transform.Find("front/Deagle").gameObject.SetActive(bShow);
			break;
		case GUNS.M16:
			ShowBg(3);
			wpRecommendObj.transform.Find("front/M16").gameObject.SetActive(bShow);
			break;
		case GUNS.M400:
			ShowBg( 2);
			wpRecommendObj.transform.Find("front/M400").gameObject.SetActive(bShow);
			break;
		case GUNS.SL8G:
			ShowBg(3);
			
			wpRecommendObj.transform.Find("front/SL8G").gameObject.SetActive(bShow);
			break;
		case GUNS.WA2000:
			bgIndex = UnityEngine.Random.Range (1, 4);
			ShowBg(bgIndex);
			wpRecommendObj.transform.Find("front/WA2000").gameObject.SetActive(bShow);
			break;
		case GUNS.AK47:
			ShowBg( 3);
			wpRecommendObj.transform.Find("front/AK47").gameObject.SetActive(bShow);
			break;
		case GUNS.BOMB:
			ShowBg( 1);
			wpRecommendObj.transform.Find("front/Bomb").gameObject.SetActive(bShow);

			break;
		case GUNS.P90:
			ShowBg(1);

			wpRecommendObj.transform.Find("front/P90").gameObject.SetActive(bShow);
			break;
		case GUNS.M249:
			ShowBg(1);
			
			wpRecommendObj.transform.Find("front/M249").gameObject.SetActive(bShow);
			break;
		case GUNS.Gatling:
			ShowBg(1);
			
			wpRecommendObj.transform.Find("front/"+GUNS.Gatling).gameObject.SetActive(bShow);
			break;
		case GUNS.MG3:
			ShowBg(1);
			
			wpRecommendObj.transform.Find("front/"+GUNS.MG3).gameObject.SetActive(bShow);
			break;
		}

	}

	/// <summary>
	/// The index is ignored; bg1 is switched on for every gun.
	/// </summary>
	void ShowBg(int i)
	{

		bg1.gameObject.SetActive(true);
	}

}
