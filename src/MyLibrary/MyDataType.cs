/*
 * Nests the game's data types in one class: an empty character-state enum, the per-level position
 * record CharaPosDataType, and empty structs named for groups of screen objects.
 */
using UnityEngine;

namespace MyLibrary
{
	//
	//	ゲーム内で使用するデータ型
	//
	public class MyDataType
	{
		//キャラの状態
		public enum EnumCharaState
		{
		}
		
		//レベル毎のキャラ位置データ
		public struct CharaPosDataType
		{
			/// <summary>
			/// The tests expect each level to get its own X range but a Y range shared from the
			/// walls: walls at -390 and 410 give -390..410 at every level.
			/// </summary>
			public float fXposMin;
			public float fXposMax;
			public float fYposMin;
			public float fYposMax;
			public float fXPosEatDiff;
			public float fYPosEatDiff;
			public float fYPosPivotDiff;
			public float fYPosDepth;
			public Vector3 v3LvUpPos;
		}
		
		//画面オブジェクトのまとまり
		public struct ObjCharaType
		{
		}
		
		public struct ObjFoodType
		{
		}
		
		public struct ObjHeaderType
		{
		}
		
		public struct ObjPopUpHelp
		{
		}
		
		public struct ObjPopUpGallery
		{
		}
		
		public struct ObjPopUpGalleryPage
		{
		}
		
		public struct ObjPopUpGalleryDetailBg
		{
		}
		
		public struct ObjPopUpGalleryDetailChara
		{
		}
		
		public struct ObjPopUpItemAndShop
		{
		}
		
		public struct ObjPopUpItemBuyEnd
		{
		}
		
		public struct ObjPopUpSetting
		{
		}
		
		public struct ObjEnding
		{
		}
		
		public struct ObjReset
		{
		}
	}
}
