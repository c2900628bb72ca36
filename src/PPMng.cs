/*
 * Moves saved progress and settings between PlayerPrefs and public fields that other scripts read.
 * Most values have a get method that reads a key into a cached field or returns it, and a set
 * method that writes the key, updates any cache and saves at once. The money and experience adders
 * build on the cached field, so the matching get must have run first.
 */
using UnityEngine;

//
//	PlayerPrefs管理クラス
//
public class PPMng : MonoBehaviour
{
	//共有変数
					//AppMngクラス
					private AppMng gcApp;
	
	//ゲーム内で使用する共有変数
	public int iAudioSetting = 0;			//サウンド
	[HideInInspector]public int iOpeningState = 0;		//オープニング
	public int iReview = 0;					//レビュー
	
	[HideInInspector]public int iHaveItem = 0;			//持っているアイテム数
	[HideInInspector]public int iHaveMoney = 0;			//所持金
	[HideInInspector]public int iAddMoney = 2;				//レベルアップ時に増える金額
	[HideInInspector]public int iNowExp = 0;				//今の経験値
	
	[HideInInspector]public int iNowlv = 1;				//キャラレベル
	[HideInInspector]public string strEndingState = string.Empty;	//エンディング
	
	//PlayerPrefs全初期化
	public void deleteAllPP()
	{
		// Clears every key, including money and settings, but the cached fields keep their old
		// values until each get method runs again.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	
	//レベルの取得
	public void getPPNowLv()
	{
		// A missing key yields 1, and a stored 0 or negative value is raised to 1.
		iNowlv = PlayerPrefs.GetInt("NowLv",1);
		
		if(iNowlv <= 0)
			iNowlv = 1;
	}
	
	//レベルの保存
	public void setPPNowLv(int iLv)
	{
		// Only raises the level: with iNowlv 5, passing 3 or 5 writes nothing. Lowering it takes
		// setPPResetGameData.
		if(iNowlv < iLv)
		{
			iNowlv = iLv;
			PlayerPrefs.SetInt("NowLv",iLv);
			PlayerPrefs.Save();
		}
	}
	
	//オープニング再生済みフラグ取得
	public void getPPOpeningState()
	{
		iOpeningState = PlayerPrefs.GetInt("Opening",0);
	}
	
	//オープニング再生済みフラグセット
	public void setPPOpeningState()
	{
		PlayerPrefs.SetInt("Opening",1);
		iOpeningState = 1;
		PlayerPrefs.Save();
	}
	
	
	//アイテムの取得
	public void getPPHaveItem()
	{
		iHaveItem = PlayerPrefs.GetInt("Item", 0);
	}
	
	//アイテムの保存
	public void setPPHaveItem(int iItem)
	{
		PlayerPrefs.SetInt("Item",iItem);
		iHaveItem = iItem;
		PlayerPrefs.Save();
	}
	
	//所持金の取得
	public void getPPHaveMoney()
	{
		iHaveMoney = PlayerPrefs.GetInt("Money", 0);
	}
	
	//所持金の保存
	public void setPPHaveMoney(int iMoney)
	{
		PlayerPrefs.SetInt("Money",iMoney);
		iHaveMoney = iMoney;
		PlayerPrefs.Save();
	}
	
	//所持金加算
	public void setPPAddMoney()
	{
		// Adds to the cached iHaveMoney, not the stored value. With 50 saved but getPPHaveMoney
		// never called, the cache is 0 and this saves 2.
		PlayerPrefs.SetInt("Money",iHaveMoney+iAddMoney);
		iHaveMoney += iAddMoney;
		PlayerPrefs.Save();
	}
	
	//所持金増加？プラス何円で
	public void setPPAddMoneyPlus(int iPlus)
	{
		PlayerPrefs.SetInt("Money",iHaveMoney+iPlus);
		iHaveMoney += iPlus;
		PlayerPrefs.Save();
	}
	
	//Twitter
	public int getTwitterLv()
	{
		return PlayerPrefs.GetInt("TwitterLv", 0);
	}
	public void setTwitterLv(int iLv)
	{
		PlayerPrefs.SetInt("TwitterLv", iLv);
		PlayerPrefs.Save();
	}
	
	//LINE
	public int getLineLv()
	{
		return PlayerPrefs.GetInt("LineLv", 0);
	}
	public void setLineLv(int iLv)
	{
		PlayerPrefs.SetInt("LineLv", iLv);
		PlayerPrefs.Save();
	}
	
	//経験値
	public void getPPExp()
	{
		iNowExp = PlayerPrefs.GetInt("Exp",0);
	}
	public void setPPExp(int iExp)
	{
		PlayerPrefs.SetInt("Exp", iExp);
		PlayerPrefs.Save();
		
		getPPExp();
	}
	public void setPPAddExp(int iExp)
	{
		// The base is the cached iNowExp. With iNowExp 60, adding 15 saves 75, and the re-read
		// then sets iNowExp to 75.
		PlayerPrefs.SetInt("Exp", iNowExp+iExp);
		PlayerPrefs.Save();
		
		getPPExp();
	}
	
	//エサのスポーン時間
	public string getPPLastFoodAppearTime()
	{
		// With no saved key this returns null, so callers must handle null before parsing the tick
		// string.
		return PlayerPrefs.GetString("LastFoorAppearTime", null);
	}
	public void setPPLastFoodAppearTime(string strTick)
	{
		PlayerPrefs.SetString("LastFoorAppearTime", strTick);
		PlayerPrefs.Save();
	}
	
	//エサの種類
	public int getPPFoodAppearNum(int iFoodType)
	{
		// The key is Food plus the type number, so type 2 reads Food2.
		return PlayerPrefs.GetInt("Food" + iFoodType.ToString(), 0);
	}
	public void setPPAddFoodAppearNum(int iFoodType)
	{
		PlayerPrefs.SetInt("Food" + iFoodType.ToString(), getPPFoodAppearNum(iFoodType) +1);
		PlayerPrefs.Save();
	}
	public void setPPDelFoodAppearNum(int iFoodType)
	{
		// There is no lower bound: a count of 0 is saved as -1.
		PlayerPrefs.SetInt("Food" + iFoodType.ToString(), getPPFoodAppearNum(iFoodType) -1);
		PlayerPrefs.Save();
	}
	public void setPPInitFoodAppearNum(int iFoodType)
	{
		PlayerPrefs.SetInt("Food" + iFoodType.ToString(), 0);
		PlayerPrefs.Save();
	}
	
	//アイテム使用限界時間取得
	public float getPPItemRestTime()
	{
		return PlayerPrefs.GetFloat("ItemRestTime",0f);
	}
	
	//アイテム使用限界時間セット
	public void setPPItemRestTime(float fItemRestTime)
	{
		PlayerPrefs.SetFloat("ItemRestTime",fItemRestTime);
		PlayerPrefs.Save();
	}

	//BGMとかの音再生有無
	public void getPPAudioSetting()
	{
		iAudioSetting = PlayerPrefs.GetInt("Audio",1);
	}
	
	//BGMとかの音再生有無
	public void setPPAudioSetting(int iSetting)
	{
		PlayerPrefs.SetInt("Audio",iSetting);
		iAudioSetting = iSetting;
		PlayerPrefs.Save();
	}
	
	//エンディング状態取得
	public void getPPEndingState()
	{
		strEndingState = PlayerPrefs.GetString("EndingState");
	}
	
	//エンディング状態保存
	public void setPPEndingState(string strState)
	{
		PlayerPrefs.SetString("EndingState",strState);
		strEndingState = strState;
		PlayerPrefs.Save();
	}
	
	//ゲームデータリセット
	public void setPPResetGameData()
	{
		// The Money, Item, Audio and Review keys are not written here, so cached iHaveMoney and
		// iHaveItem still match storage.
		PlayerPrefs.SetInt("NowLv",1);
		PlayerPrefs.SetInt("Opening",0);
		PlayerPrefs.SetInt("Exp",0);
		PlayerPrefs.SetFloat("ItemRestTime",0f);
		PlayerPrefs.SetInt("Food1",0);
		PlayerPrefs.SetInt("Food2",0);
		PlayerPrefs.SetInt("Food3",0);
		PlayerPrefs.SetString("EndingState",string.Empty);
		PlayerPrefs.SetInt("TwitterLv",0);
		PlayerPrefs.SetInt("LineLv",0);
		PlayerPrefs.Save();
		
		// Refreshes the cached fields that were cleared, so they match what was just written.
		iNowlv = 1;
		iOpeningState = 0;
		iNowExp = 0;
		strEndingState = string.Empty;
	}
	
	//レビュー状態取得
	public void getPPReview()
	{
		iReview = PlayerPrefs.GetInt("Review",0);
	}
	
	//レビューしたため保存
	public void setPPReview()
	{
		PlayerPrefs.SetInt("Review",1);
		iReview = 1;
		PlayerPrefs.Save();
	}
}
