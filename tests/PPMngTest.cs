/*
 * Checks that values PPMng writes through PlayerPrefs reach a fresh PPMng standing for the next
 * launch, and which values reset and delete keep. The constructor empties the shared static store
 * before every test, since xUnit builds a new instance per test. Setters run on one instance; the
 * tests call a getter on another before reading the matching public field.
 */
using UnityEngine;
using Xunit;

public class PPMngTest
{
	//ゲームが持つように GameObject に付けた PPMng（新たな起動）
	private static PPMng newPP()
	{
		// Each call makes a new GameObject, so no cached field carries over; only PlayerPrefs
		// links the two instances.
		return new GameObject().AddComponent<PPMng>();
	}
	
	public PPMngTest()
	{
		PlayerPrefs.DeleteAll();
	}
	
	[Fact]
	public void levelAndExpAreKeptForTheNextStart()
	{
		PPMng gcPP = newPP();
		gcPP.setPPNowLv(3);
		gcPP.setPPExp(50);
		// Expected to add 20 to the saved 50, giving 70 at the next start.
		gcPP.setPPAddExp(20);
		
		PPMng gcNextPP = newPP();
		gcNextPP.getPPNowLv();
		gcNextPP.getPPExp();
		Assert.Equal(3, gcNextPP.iNowlv);
		Assert.Equal(70, gcNextPP.iNowExp);
	}
	
	[Fact]
	public void moneyAndItemsAreKeptForTheNextStart()
	{
		PPMng gcPP = newPP();
		gcPP.setPPHaveMoney(10);
		// From 10, setPPAddMoney and setPPAddMoneyPlus(5) together are expected to reach 17.
		gcPP.setPPAddMoney();
		gcPP.setPPAddMoneyPlus(5);
		gcPP.setPPHaveItem(2);
		gcPP.setPPItemRestTime(30.5f);
		
		PPMng gcNextPP = newPP();
		gcNextPP.getPPHaveMoney();
		gcNextPP.getPPHaveItem();
		Assert.Equal(17, gcNextPP.iHaveMoney);
		Assert.Equal(2, gcNextPP.iHaveItem);
		Assert.Equal(30.5f, gcNextPP.getPPItemRestTime());
	}
	
	[Fact]
	public void foodRecordsAreKeptForTheNextStart()
	{
		PPMng gcPP = newPP();
		// The time is stored and read back unchanged as a string.
		gcPP.setPPLastFoodAppearTime("638000000000000000");
		// Counts per food type: type 1 goes up, up, down to 1; type 2 goes up then is reset to 0;
		// type 3 goes up once to 1.
		gcPP.setPPAddFoodAppearNum(1);
		gcPP.setPPAddFoodAppearNum(1);
		gcPP.setPPDelFoodAppearNum(1);
		gcPP.setPPAddFoodAppearNum(2);
		gcPP.setPPInitFoodAppearNum(2);
		gcPP.setPPAddFoodAppearNum(3);
		
		PPMng gcNextPP = newPP();
		Assert.Equal("638000000000000000", gcNextPP.getPPLastFoodAppearTime());
		Assert.Equal(1, gcNextPP.getPPFoodAppearNum(1));
		Assert.Equal(0, gcNextPP.getPPFoodAppearNum(2));
		Assert.Equal(1, gcNextPP.getPPFoodAppearNum(3));
	}
	
	[Fact]
	public void settingsAndFlagsAreKeptForTheNextStart()
	{
		PPMng gcPP = newPP();
		gcPP.setPPAudioSetting(0);
		// setPPOpeningState and setPPReview take no argument and are expected to read back as 1.
		gcPP.setPPOpeningState();
		gcPP.setPPReview();
		gcPP.setPPEndingState("TRUE");
		gcPP.setTwitterLv(4);
		gcPP.setLineLv(6);
		
		PPMng gcNextPP = newPP();
		gcNextPP.getPPAudioSetting();
		gcNextPP.getPPOpeningState();
		gcNextPP.getPPReview();
		gcNextPP.getPPEndingState();
		Assert.Equal(0, gcNextPP.iAudioSetting);
		Assert.Equal(1, gcNextPP.iOpeningState);
		Assert.Equal(1, gcNextPP.iReview);
		Assert.Equal("TRUE", gcNextPP.strEndingState);
		Assert.Equal(4, gcNextPP.getTwitterLv());
		Assert.Equal(6, gcNextPP.getLineLv());
	}
	
	//進行を保存してリセットする
	private static PPMng resetAfterPlaying()
	{
		// Every value is first moved off its default, so the asserts can tell what
		// setPPResetGameData reset from what it left alone.
		PPMng gcPP = newPP();
		gcPP.setPPNowLv(5);
		gcPP.setPPOpeningState();
		gcPP.setPPExp(100);
		gcPP.setPPItemRestTime(10f);
		for(int iFoodType = 1; iFoodType <= 3; iFoodType++)
			gcPP.setPPAddFoodAppearNum(iFoodType);
		gcPP.setPPEndingState("TRUE");
		gcPP.setTwitterLv(2);
		gcPP.setLineLv(3);
		gcPP.setPPHaveMoney(50);
		gcPP.setPPHaveItem(4);
		gcPP.setPPAudioSetting(0);
		gcPP.setPPReview();
		gcPP.setPPResetGameData();
		return gcPP;
	}
	
	[Fact]
	public void resetClearsProgressAndKeepsMoneyItemsAudioAndReview()
	{
		resetAfterPlaying();
		
		PPMng gcNextPP = newPP();
		gcNextPP.getPPNowLv();
		gcNextPP.getPPOpeningState();
		gcNextPP.getPPExp();
		gcNextPP.getPPEndingState();
		gcNextPP.getPPHaveMoney();
		gcNextPP.getPPHaveItem();
		gcNextPP.getPPAudioSetting();
		gcNextPP.getPPReview();
		// Level returns to 1, not 0, while the other progress values return to 0 or empty.
		Assert.Equal((1, 0, 0, 0f, ""), (gcNextPP.iNowlv, gcNextPP.iOpeningState, gcNextPP.iNowExp, gcNextPP.getPPItemRestTime(), gcNextPP.strEndingState));
		Assert.Equal((0, 0, 0), (gcNextPP.getPPFoodAppearNum(1), gcNextPP.getPPFoodAppearNum(2), gcNextPP.getPPFoodAppearNum(3)));
		Assert.Equal((0, 0), (gcNextPP.getTwitterLv(), gcNextPP.getLineLv()));
		Assert.Equal((50, 4, 0, 1), (gcNextPP.iHaveMoney, gcNextPP.iHaveItem, gcNextPP.iAudioSetting, gcNextPP.iReview));
	}
	
	[Fact]
	public void deleteAllLeavesNothingForTheNextStart()
	{
		PPMng gcPP = newPP();
		gcPP.setPPHaveMoney(9);
		gcPP.setPPHaveItem(3);
		gcPP.setTwitterLv(1);
		// Unlike the reset, deleteAllPP is expected to drop money and items too.
		gcPP.deleteAllPP();
		
		PPMng gcNextPP = newPP();
		gcNextPP.getPPHaveMoney();
		gcNextPP.getPPHaveItem();
		Assert.Equal((0, 0, 0), (gcNextPP.iHaveMoney, gcNextPP.iHaveItem, gcNextPP.getTwitterLv()));
	}
	
	[Fact]
	public void levelReadsAtLeastOneAndIsNeverLowered()
	{
		// A stored 0 still reads as level 1; then setting 3 after 5 is expected to leave both the
		// cached field and the store at 5.
		PlayerPrefs.SetInt("NowLv", 0);
		PPMng gcPP = newPP();
		gcPP.getPPNowLv();
		Assert.Equal(1, gcPP.iNowlv);
		
		gcPP.setPPNowLv(5);
		gcPP.setPPNowLv(3);
		PPMng gcNextPP = newPP();
		gcNextPP.getPPNowLv();
		Assert.Equal((5, 5), (gcPP.iNowlv, gcNextPP.iNowlv));
	}
	
	[Fact]
	public void emptyStoreGivesTheDefaults()
	{
		PPMng gcPP = newPP();
		gcPP.getPPNowLv();
		gcPP.getPPAudioSetting();
		gcPP.getPPEndingState();
		Assert.Equal((1, 1, ""), (gcPP.iNowlv, gcPP.iAudioSetting, gcPP.strEndingState));
		// With nothing stored the last food time is null, not empty like the ending state.
		Assert.Null(gcPP.getPPLastFoodAppearTime());
	}
	
	[Fact]
	public void resetKeepsCachedMoneyAndItemsAndEmptiesCachedEnding()
	{
		// Reads the cached fields of the instance that ran the reset, with no getter called: money
		// and items keep the values set before it.
		PPMng gcPP = resetAfterPlaying();
		
		Assert.Equal((1, 0, 0, ""), (gcPP.iNowlv, gcPP.iOpeningState, gcPP.iNowExp, gcPP.strEndingState));
		Assert.Equal((50, 4), (gcPP.iHaveMoney, gcPP.iHaveItem));
	}
}
