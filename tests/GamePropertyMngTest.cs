/*
 * Checks GamePropertyMng after Start: each test saves a level into a cleared PlayerPrefs, builds
 * the object and walls as the example program does, sends Start, then reads the level, next-level
 * experience, food table or position table. All tests share the static PlayerPrefs, hence the
 * assembly attribute turning off parallel runs.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GamePropertyMngTest
{
	//シーンを組み立てて Start を送る（保存済みレベル iLv）
	private static GamePropertyMng startScene(int iLv, float fWallTop, float fWallDown)
	{
		PlayerPrefs.DeleteAll();
		// A throwaway PPMng saves iLv before the scene's own PPMng exists, so Start finds it as a
		// saved level.
		new GameObject().AddComponent<PPMng>().setPPNowLv(iLv);
		
		GameObject goGame = new GameObject();
		goGame.AddComponent<PPMng>();
		GamePropertyMng gcGameProperty = goGame.AddComponent<GamePropertyMng>();
		gcGameProperty.goWallTop = new GameObject();
		gcGameProperty.goWallTop.transform.localPosition = new Vector3(0, fWallTop, 0);
		gcGameProperty.goWallDown = new GameObject();
		gcGameProperty.goWallDown.transform.localPosition = new Vector3(0, fWallDown, 0);
		goGame.SendMessage("Start");
		return gcGameProperty;
	}
	
	[Fact]
	public void startLoadsSavedLevelAndFillsTables()
	{
		GamePropertyMng gcGameProperty = startScene(5, 300, -300);
		
		Assert.Equal(5, gcGameProperty.GetComponent<PPMng>().iNowlv);
		Assert.Equal(610, gcGameProperty.iNeedExpNextLv);
		Assert.Equal(-300f, gcGameProperty.arrS_CPDT[4].fYposMin);
		Assert.Equal(300f, gcGameProperty.arrS_CPDT[4].fYposMax);
	}
	
	[Theory]
	[InlineData(1, 70)]
	[InlineData(11, 2430)]
	[InlineData(12, 2430)]
	public void nextLvExpIsThatOfTheLevelBeingReached(int iLv, int iExp)
	{
		GamePropertyMng gcGameProperty = startScene(1, 300, -300);
		// Start ran at level 1; setting iNowlv directly and calling getNextLvExp again checks one
		// level alone, and level 12 is expected to repeat level 11's 2430.
		gcGameProperty.GetComponent<PPMng>().iNowlv = iLv;
		gcGameProperty.getNextLvExp();
		
		Assert.Equal(iExp, gcGameProperty.iNeedExpNextLv);
	}
	
	[Fact]
	public void foodSpecFillsRowsOneToThreeAndLeavesRowZero()
	{
		GamePropertyMng gcGameProperty = startScene(1, 300, -300);
		float[,] fArrFoodSpec = (float[,])typeof(GamePropertyMng).GetField("fArrFoodSpec", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gcGameProperty);
		
		// Cast walks the 4x4 array row by row, so the first four zeros are row 0.
		Assert.Equal(new float[] { 0, 0, 0, 0, 1, 3, 180, 1, 2, 5, 180, 1, 3, 10, 180, 1 }, fArrFoodSpec.Cast<float>());
	}
	
	[Fact]
	public void charaPosDataTakesXFromItsLevelAndYFromTheWalls()
	{
		GamePropertyMng gcGameProperty = startScene(1, 410, -390);
		
		Assert.Equal(-234f, gcGameProperty.arrS_CPDT[0].fXposMin);
		Assert.Equal(180f, gcGameProperty.arrS_CPDT[11].fXposMax);
		Assert.All(gcGameProperty.arrS_CPDT, S_CPDT => Assert.Equal((-390f, 410f), (S_CPDT.fYposMin, S_CPDT.fYposMax)));
	}
}
