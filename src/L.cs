/// <summary>
/// The game's localized texts.
/// </summary>
public static class L
{
	/// <summary>
	/// {0} takes the champion's name. CrossWarM.GetLastChampionDesc uses this text while a name is
	/// set, and CROSSWAR_NO_CHAMPION when the name is null or empty.
	/// </summary>
	public const string CROSSWAR_LAST_CHAMPION = "Last champion: {0}";
	public const string CROSSWAR_NO_CHAMPION = "No champion yet: this is the first tournament.";

	/// <summary>
	/// These texts give their amounts in words. ScriptMTests expects the same figures from
	/// CALC_CROSSWAR_REWARD, for example 45000 per high-bracket qualifying win, so a changed amount
	/// leaves a text that no longer matches.
	/// </summary>
	public const string CALC_CROSSWAR_DESC_1 = "Qualifying stage, high bracket: each win adds 45000 money to your placing reward.";
	public const string CALC_CROSSWAR_DESC_2 = "Qualifying stage, low bracket: each win adds 22500 money to your placing reward.";
	public const string CALC_CROSSWAR_DESC_3 = "Qualifying stage, high bracket: 1st place earns 35 tournament tokens, 2nd 30, every other place 27.";
	public const string CALC_CROSSWAR_DESC_4 = "Qualifying stage, low bracket: 1st place earns 7 tournament tokens, 2nd 5, every other place 3.";
	public const string CALC_CROSSWAR_DESC_5 = "Final stage, high bracket: rewards go by placing, from 4500000 money and 32 tournament tokens for the champion down to places 17-32.";
	public const string CALC_CROSSWAR_DESC_6 = "Final stage, low bracket: rewards go by placing, from 3000000 money and 27 tournament tokens for the champion down to places 17-32.";
	public const string CALC_CROSSWAR_DESC_7 = "Final stage: wins add no money; only your placing counts, and places past 32nd get no reward.";

	public const string CALC_CROSSWAR_REWARD_1 = "(includes the bonus of the supported servers)";
	/// <summary>
	/// REWARD_2 and REWARD_4 take the amount and then a trailing note in {1}. REWARD_3 has no {1},
	/// so string.Format drops any note passed to it.
	/// </summary>
	public const string CALC_CROSSWAR_REWARD_2 = "{0} money {1}";
	public const string CALC_CROSSWAR_REWARD_3 = "{0} reputation";
	public const string CALC_CROSSWAR_REWARD_4 = "{0} tournament tokens {1}";
}
