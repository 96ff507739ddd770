/*
 * Calls three named formulas through ScriptM.Call and checks the rows they return, each row a
 * mapping read by key through Column. CALC_CROSSWAR_DESC gives a champion line and then two texts
 * for the stage and bracket. CALC_CROSSWAR_REWARD gives money, reputation and token rows.
 * CALC_CROSS_BET_BONUS turns a list of ports into money and token rows. The same per-port amounts
 * appear in both the reward and the bonus, added once for each listing of a port.
 */
using System.Collections.Generic;
using Logic;
using Logic.LPC;
using Xunit;

public class ScriptMTests
{
	/// <summary>
	/// Each expected reward desc ends with this prefix followed by REWARD_1, so Rewards builds its
	/// expected texts from the same pieces.
	/// </summary>
	private const string Note = "[8e8e8e]" + L.CALC_CROSSWAR_REWARD_1;

	private static LPCValue Ports(params int[] ports)
	{
		LPCValue array = LPCValueFactory.CreateArray();
		foreach (int port in ports)
		{
			array.AsArray.Add(LPCValueFactory.Create(port));
		}
		return array;
	}

	/// <summary>
	/// The value under key in each row; a row without it gives null.
	/// </summary>
	private static List<string> Column(object rows, string key)
	{
		List<string> column = new List<string>();
		foreach (LPCValue row in ((LPCValue)rows).AsArray)
		{
			LPCValue value;
			column.Add(row.AsMapping.TryGetValue(key, out value) ? value.AsString : null);
		}
		return column;
	}

	private static string[] Rewards(int money, int reputation, int tokens)
	{
		return new string[]
		{
			string.Format(L.CALC_CROSSWAR_REWARD_2, money, Note),
			string.Format(L.CALC_CROSSWAR_REWARD_3, reputation, Note),
			string.Format(L.CALC_CROSSWAR_REWARD_4, tokens, Note),
		};
	}

	[Fact]
	public void DescShowsChampionThenStageAndBracketTexts()
	{
		// The first desc row reads CrossWarM's static LastChampion, so each call is preceded by
		// setting it; null gives the no-champion text.
		CrossWarM.LastChampion = "Zorro";
		object final = ScriptM.Call("CALC_CROSSWAR_DESC", true, true);
		Assert.Equal(new string[] { "40753", "tournament_1", "tournament_2" }, Column(final, "icon"));
		Assert.Equal(new string[] { string.Format(L.CROSSWAR_LAST_CHAMPION, "Zorro"), L.CALC_CROSSWAR_DESC_5, L.CALC_CROSSWAR_DESC_7 }, Column(final, "desc"));

		CrossWarM.LastChampion = null;
		object qualifying = ScriptM.Call("CALC_CROSSWAR_DESC", false, false);
		Assert.Equal(new string[] { L.CROSSWAR_NO_CHAMPION, L.CALC_CROSSWAR_DESC_2, L.CALC_CROSSWAR_DESC_4 }, Column(qualifying, "desc"));
	}

	[Fact]
	public void RewardAddsSupportedServerBonus()
	{
		// Final high rank 1 with 0 wins: 4500000 + 999999 for port 1 + 150000 for port 3 = 5649999
		// money, and 32 + 5 + 2 = 39 tokens. Port 3 therefore gets the same amounts as port 0.
		object rows = ScriptM.Call("CALC_CROSSWAR_REWARD", true, true, 1, 0, Ports(1, 3));
		Assert.Equal(new string[] { "money", "rep", "tournament_1" }, Column(rows, "icon"));
		Assert.Equal(Rewards(5649999, 4500, 39), Column(rows, "desc"));
	}

	[Fact]
	public void BetBonusListsMoneyThenTokens()
	{
		// 240000 * 2 + 150000 for port 7 = 630000 money, and 3 * 2 + 2 = 8 tokens.
		object rows = ScriptM.Call("CALC_CROSS_BET_BONUS", Ports(8, 8, 7));
		Assert.Equal(new string[] { "money", "tournament_1" }, Column(rows, "icon"));
		Assert.Equal(new string[] { "630000", "8" }, Column(rows, "num"));
		// An empty port list gives an empty array, not rows of zero.
		Assert.Empty(((LPCValue)ScriptM.Call("CALC_CROSS_BET_BONUS", Ports())).AsArray);
	}

	[Theory]
	[InlineData(1, 999999, 5)]
	[InlineData(2, 540000, 4)]
	[InlineData(4, 300000, 3)]
	[InlineData(8, 240000, 3)]
	[InlineData(0, 150000, 2)]
	public void PortTableIsSharedAndCountsEachListing(int port, int money, int tokens)
	{
		// Listing a port twice doubles its amounts, so duplicates are not merged.
		object bonus = ScriptM.Call("CALC_CROSS_BET_BONUS", Ports(port, port));
		Assert.Equal(new string[] { (2 * money).ToString(), (2 * tokens).ToString() }, Column(bonus, "num"));

		// Low qualifying rank 3 with no wins has a base of 70000 money, 300 reputation and 3
		// tokens, and the port amounts are added on top.
		object reward = ScriptM.Call("CALC_CROSSWAR_REWARD", false, false, 3, 0, Ports(port, port));
		Assert.Equal(Rewards(70000 + 2 * money, 300, 3 + 2 * tokens), Column(reward, "desc"));
	}

	[Fact]
	public void FinalRankOutsideBandsGivesEmptyRows()
	{
		// Rank 33 is past the final's last band, yet three rows still come back, each an empty
		// mapping.
		object rows = ScriptM.Call("CALC_CROSSWAR_REWARD", true, false, 33, 0, Ports());
		Assert.Equal(3, ((LPCValue)rows).AsArray.Count);
		Assert.All(((LPCValue)rows).AsArray, row => Assert.Empty(row.AsMapping));
	}

	[Fact]
	public void NullDataGivesBaseAmounts()
	{
		// Null data counts as no ports, so the base for final low rank 1 stays at 3000000 money,
		// 3750 reputation and 27 tokens.
		object rows = ScriptM.Call("CALC_CROSSWAR_REWARD", true, false, 1, 0, null);
		Assert.Equal(Rewards(3000000, 3750, 27), Column(rows, "desc"));
	}

	[Fact]
	public void QualifyingAddsMoneyPerWinByBracket()
	{
		// High bracket: 450000 + 45000 * 4 = 630000 money. In the next line the low bracket gives
		// 250000 + 22500 * 4 = 340000.
		Assert.Equal(Rewards(450000 + 45000 * 4, 750, 35), Column(ScriptM.Call("CALC_CROSSWAR_REWARD", false, true, 1, 4, Ports()), "desc"));
		Assert.Equal(Rewards(250000 + 22500 * 4, 750, 7), Column(ScriptM.Call("CALC_CROSSWAR_REWARD", false, false, 1, 4, Ports()), "desc"));
	}
}
