/*
 * Builds the scene an engine would load, one object with PPMng and GamePropertyMng plus walls at y
 * 300 and -300, sends Start, then prints the level, the next-level experience and that level's X
 * and Y ranges.
 */
using System;
using UnityEngine;

//
//	エンジンの代わりにシーンのオブジェクトを組み立て、Start を送る
//
public class Program
{
	public static void Main()
	{
		GameObject goGame = new GameObject();
		PPMng gcPP = goGame.AddComponent<PPMng>();
		GamePropertyMng gcGameProperty = goGame.AddComponent<GamePropertyMng>();
		
		//上下の壁
		gcGameProperty.goWallTop = new GameObject();
		gcGameProperty.goWallTop.transform.localPosition = new Vector3(0, 300, 0);
		gcGameProperty.goWallDown = new GameObject();
		gcGameProperty.goWallDown.transform.localPosition = new Vector3(0, -300, 0);
		
		goGame.SendMessage("Start");
		
		// Levels count from 1, so level 1 reads index 0.
		MyLibrary.MyDataType.CharaPosDataType S_CPDT = gcGameProperty.arrS_CPDT[gcPP.iNowlv - 1];
		Console.WriteLine("level " + gcPP.iNowlv + ", " + gcGameProperty.iNeedExpNextLv + " exp, X " + S_CPDT.fXposMin + ".." + S_CPDT.fXposMax + ", Y " + S_CPDT.fYposMin + ".." + S_CPDT.fYposMax);
	}
}
