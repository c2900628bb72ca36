/*
 * Holds game-wide settings, scene references and per-level tables that other scripts read, and
 * builds its tables once in Start. Start gets the PPMng on the same GameObject and has it load the
 * saved level. It then derives iNeedExpNextLv from that level, fills the food table, and fills one
 * position record per level. Order matters: the experience threshold reads the level PPMng has
 * just loaded. The position records read goWallDown and goWallTop, so both must be assigned before
 * Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

//
//	ゲーム内プロパティマネージャー
//
public class GamePropertyMng : MonoBehaviour
{
	// ----------------------------
	//共有変数
	[HideInInspector]
	public GameObject goUIRoot;
	
	//他スクリプト
	protected AppMng gcApp;
	/// <summary>
	/// Start takes this from the same GameObject, and getNextLvExp reads the saved level through
	/// it, so it is null until Start has run.
	/// </summary>
	protected PPMng gcPP;
	protected AdsManager gcAds;
	protected CharaCtrl gcChara;
	protected NGUIUtilScalableUIRoot gcNGUIScalable;
	
	//最大レベル
	public int iMaxLv = 0;
	
	//オープニング
	public int iOpeningNum = 0;
	
	//所持金最大値
	public int iHaveMaxMoney = 0;
	
	//アイテム所持最大値
	public int iHaveMaxItem = 0;
	
	//アイテム値段
	public int iItemPrice = 0;
	
	//同時に買えるアイテム最大値数
	public int iMaxItemBuyNum = 0;
	
	//助けてコール同時刻最大値
	public int iMaxHelpNum = 0;
	
	//リソースパス
	public string strCommonResPath;
	public string strOpeningResPath;
	public string strGameResPath;
	
	//アイテム使用数
	[HideInInspector]
	public bool bItemUseFlg = false;
	/// <summary>
	/// Unlike the hidden timer below it, this shows in the Inspector, so its real value comes from
	/// the scene or prefab; 0 is only the declared default.
	/// </summary>
	public float fItemUseTime = 0f;
	[HideInInspector]
	public float fItemUseTimer = 0f;
	
	//配置用
	public GameObject goPanel1;
	public GameObject goPanel2;
	public GameObject goPanel3;
	public GameObject goPanel4;
	public GameObject goPanel5;
	
	//背景
	[HideInInspector]
	public GameObject goWallTop;
	/// <summary>
	/// goWallDown and goWallTop are hidden from the Inspector, yet setCharaPosData reads their
	/// local Y. Another script must assign both before Start.
	/// </summary>
	[HideInInspector]
	public GameObject goWallDown;
	public GameObject goWallRight;
	protected GameObject goWallLeft;
	protected GameObject goBg;
	
	//エフェクト
	protected GameObject goStage7Ef;
	protected GameObject goStage12Ef;
	protected GameObject goStageMoyaEf;
	
	protected float fFoodAppearTimer;
	public float fFoodAppearTime = 0f;
	public float fFoodAppearTimeItem = 0f;
	[HideInInspector]
	public float fFoodInterval = 0f;
	
	//音源
	[HideInInspector]
	public AudioSource asBgm;
	[HideInInspector]
	public AudioSource asOneShot;

	[HideInInspector]
	public MyLibrary.MyDataType.EnumCharaState E_CharaState;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjCharaType S_ObjChara;
	/// <summary>
	/// Set by getNextLvExp from the level cached in PPMng. It does not follow later level changes
	/// until getNextLvExp is called again.
	/// </summary>
	[HideInInspector]
	public int iNeedExpNextLv = 0;
	[HideInInspector]
	public AudioSource asCharaVoice = null;
	[HideInInspector]
	public bool bLvUp = false;
	[HideInInspector]
	public GameObject goLvUpBeforeBg;
	[HideInInspector]
	public GameObject goLvUpBeforeWhite;
	[HideInInspector]
	public GameObject goLvUpBeforeWhite2;
	[HideInInspector]
	public GameObject goLvUpEvoChara;
	[HideInInspector]
	public GameObject goLvUpResult;
	[HideInInspector]
	public GameObject goLvUpResultGrow;
	
	//攻撃パーティクル
	public GameObject goAttackParticle = null;
	//タッチパーティクル
	public GameObject goTouchParticle = null;
	//コイン取得エフェクト
	public GameObject gcGetCoinParticle = null;
		
	public bool bPopUpStatus = false;
	public int iFoodMaxNum = 0;
	[HideInInspector]
	public List<string> listFoodEat = new List<string>();
	[HideInInspector]
	public List<MyLibrary.MyDataType.ObjFoodType> listFoodAppear = new List<MyLibrary.MyDataType.ObjFoodType>();
	[HideInInspector]
	public int iListFoodNum = 0;
	/// <summary>
	/// A 4x4 table built by setFoodSpec. Row 0 stays all zero and rows 1 to 3 hold the N, R and SR
	/// entries, so it is indexed by a type number from 1 to 3.
	/// </summary>
	protected float [,]fArrFoodSpec;
	public int iFoodNRate = 0;
	public int iFoodRRate = 0;
	public int iFoodSRRate = 0;
	public int iFoodNRateItem = 0;
	public int iFoodRRateItem = 0;
	public int iFoodSRRateItem = 0;
	
	[HideInInspector]
	public Vector3 v3MoneyPos;
	/// <summary>
	/// Twelve entries, one per level: index 0 is level 1 and index 11 is level 12, matching the
	/// cases in setCharaPosData.
	/// </summary>
	[HideInInspector]
	public MyLibrary.MyDataType.CharaPosDataType[] arrS_CPDT = new MyLibrary.MyDataType.CharaPosDataType[12];
	
	protected GameObject goOPEDBg;
	protected GameObject goOpening;
	protected GameObject goOPTap;
	protected BtnMng bmOPTap;
	protected TweenScale twsOPTap;
	
	protected MyLibrary.MyDataType.ObjHeaderType S_Header;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpHelp S_Help;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpGallery S_Gallery;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpGalleryPage S_GalleryPage;
	[HideInInspector]
	public int iGalleryPageNum = 1;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpGalleryDetailBg S_GalleryDetailBg;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpGalleryDetailChara S_GalleryDetailChara;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpItemAndShop S_ItemAndShop;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpItemBuyEnd S_ItemBuyEnd;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjPopUpSetting S_Setting;

	[HideInInspector]
	public GameObject goItemUseBg;
	
	protected Help gcHelp;
	protected ItemShop gcItem;
	
	[HideInInspector]
	public bool bEndingEnd = false;
	[HideInInspector]
	public MyLibrary.MyDataType.ObjEnding S_Ending;
	
	[HideInInspector]
	public MyLibrary.MyDataType.ObjReset S_Reset;
	[HideInInspector]
	public bool bEnding = false;
	[HideInInspector]
	public int iEndingType = 0;
	[HideInInspector]
	public GameObject goTrueEndTitle;
	[HideInInspector]
	public GameObject goTrueEndReset;
	
	public GameObject goAllNoneActive;
	protected GameObject goFadeInOut;
	protected GameObject goPopUpBgBlack;
	protected TweenAlpha twaFadeInOut;
	protected GameObject goTmp;
	
	//初期化
	void Start()
	{
		// PPMng must sit on the same GameObject; if GetComponent finds none, gcPP is null and the
		// next line throws.
		gcPP = GetComponent<PPMng>();
		gcPP.getPPNowLv();
		// Must follow getPPNowLv, because getNextLvExp switches on the level that call has just
		// loaded.
		getNextLvExp();
		setFoodSpec();
		setCharaPosData();
	}
	
	public void getNextLvExp()
	{
		// Switches on the next level. At level 1 the case is 2 and the result is 70; at level 4
		// the case is 5, giving 430. From level 11 upward the result stays 2430, because case 12
		// and the default share that value. getPPNowLv raises any level below 1 to 1.
		switch(gcPP.iNowlv+1)
		{
			case 2:
				iNeedExpNextLv=70;
			break;
			
			case 3:
				iNeedExpNextLv=160;
			break;
			
			case 4:
				iNeedExpNextLv=280;
			break;
			
			case 5:
				iNeedExpNextLv=430;
			break;
			
			case 6:
				iNeedExpNextLv=610;
			break;
			
			case 7:
				iNeedExpNextLv=820;
			break;
			
			case 8:
				iNeedExpNextLv=1070;
			break;
			
			case 9:
				iNeedExpNextLv=1340;
			break;
			
			case 10:
				iNeedExpNextLv=1650;
			break;
			
			case 11:
				iNeedExpNextLv=2010;
			break;
			
			case 12:
				iNeedExpNextLv=2430;
			break;
			
			default:
				iNeedExpNextLv=2430;
			break;
		}
	}
	
	//デフォルトのえさスペック設定
	protected void setFoodSpec()
	{
		// Allocating a new array drops earlier values, so calling this again restores the
		// defaults. The rows differ only in their first two columns (1/3, 2/5, 3/10); columns 2
		// and 3 are 180 and 1 in every row.
		fArrFoodSpec = new float[4,4];
		
		//N
		fArrFoodSpec[1,0] = 1;
		fArrFoodSpec[1,1] = 3;
		fArrFoodSpec[1,2] = 180;
		fArrFoodSpec[1,3] = 1;
		
		//R
		fArrFoodSpec[2,0] = 2;
		fArrFoodSpec[2,1] = 5;
		fArrFoodSpec[2,2] = 180;
		fArrFoodSpec[2,3] = 1;
		
		//SR
		fArrFoodSpec[3,0] = 3;
		fArrFoodSpec[3,1] = 10;
		fArrFoodSpec[3,2] = 180;
		fArrFoodSpec[3,3] = 1;
		
	}
	
	public void setCharaPosData()
	{
		// Raising the level cap means growing both arrS_CPDT and this switch together.
		for(int i=0;i<arrS_CPDT.Length;i++)
		{
			// Index i holds level i+1, and every index from 0 to 11 has a case. fYPosPivotDiff
			// -172 and fYPosDepth 137 are the same for all twelve, while the X range, eat offsets
			// and v3LvUpPos vary.
			switch(i+1)
			{
				case 1:
					arrS_CPDT[i].fXposMin = -234;
					arrS_CPDT[i].fXposMax = 234;
					arrS_CPDT[i].fXPosEatDiff = 46.21f;
					arrS_CPDT[i].fYPosEatDiff = 144.19f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(-10,-15,0);
					break;
					
				case 2:
					arrS_CPDT[i].fXposMin = -200;
					arrS_CPDT[i].fXposMax = 200;
					arrS_CPDT[i].fXPosEatDiff = 105.8f;
					arrS_CPDT[i].fYPosEatDiff = 144.48f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(-10,-15,0);
					break;
					
				case 3:
					arrS_CPDT[i].fXposMin = -220;
					arrS_CPDT[i].fXposMax = 220;
					arrS_CPDT[i].fXPosEatDiff = 95;
					arrS_CPDT[i].fYPosEatDiff = 151.9f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(4,-7,0);
					break;
					
				case 4:
					arrS_CPDT[i].fXposMin = -210;
					arrS_CPDT[i].fXposMax = 210;
					arrS_CPDT[i].fXPosEatDiff = 61.5f;
					arrS_CPDT[i].fYPosEatDiff = 153.8f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(1,-40,0);
					break;
					
				case 5:
					arrS_CPDT[i].fXposMin = -240;
					arrS_CPDT[i].fXposMax = 240;
					arrS_CPDT[i].fXPosEatDiff = 71.7f;
					arrS_CPDT[i].fYPosEatDiff = 142.9f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,-52,0);
					break;
					
				case 6:
					arrS_CPDT[i].fXposMin = -240;
					arrS_CPDT[i].fXposMax = 240;
					arrS_CPDT[i].fXPosEatDiff = 77.13f;
					arrS_CPDT[i].fYPosEatDiff = 128.87f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(4,-40,0);
					break;
					
				case 7:
					arrS_CPDT[i].fXposMin = -240;
					arrS_CPDT[i].fXposMax = 240;
					arrS_CPDT[i].fXPosEatDiff = 77.13f;
					arrS_CPDT[i].fYPosEatDiff = 128.8f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,-17,0);
					break;
					
				case 8:
					arrS_CPDT[i].fXposMin = -240;
					arrS_CPDT[i].fXposMax = 240;
					arrS_CPDT[i].fXPosEatDiff = 71.92f;
					arrS_CPDT[i].fYPosEatDiff = 115.39f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,11,0);
					break;
					
				case 9:
					arrS_CPDT[i].fXposMin = -220;
					arrS_CPDT[i].fXposMax = 220;
					arrS_CPDT[i].fXPosEatDiff = 0;
					arrS_CPDT[i].fYPosEatDiff = 167.86f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,-91.9f,0);
					break;
					
				case 10:
					arrS_CPDT[i].fXposMin = -208;
					arrS_CPDT[i].fXposMax = 208;
					arrS_CPDT[i].fXPosEatDiff = 120.11f;
					arrS_CPDT[i].fYPosEatDiff = 135.76f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(-9,-14,0);
					break;
					
				case 11:
					arrS_CPDT[i].fXposMin = -170;
					arrS_CPDT[i].fXposMax = 170;
					arrS_CPDT[i].fXPosEatDiff = 110.62f;
					arrS_CPDT[i].fYPosEatDiff = 136.7f;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,-21,0);
					break;
					
				case 12:
					arrS_CPDT[i].fXposMin = -180;
					arrS_CPDT[i].fXposMax = 180;
					arrS_CPDT[i].fXPosEatDiff = 100;
					arrS_CPDT[i].fYPosEatDiff = 0;
					arrS_CPDT[i].fYPosPivotDiff = -172;
					arrS_CPDT[i].fYPosDepth = 137;
					arrS_CPDT[i].v3LvUpPos = new Vector3(0,-31,0);
					break;
			}
			
			// The Y bounds come from the walls' current local positions and are the same for every
			// level. They are read only when this runs, so a wall moved later needs another call.
			arrS_CPDT[i].fYposMin = goWallDown.transform.localPosition.y;
			arrS_CPDT[i].fYposMax = goWallTop.transform.localPosition.y;
		}
	}
	
	private float fCYPosDiff = -25.0f;
}
