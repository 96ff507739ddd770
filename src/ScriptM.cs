/*
 * Builds LPC arrays of mappings, each with "type", "icon" and "desc" keys, and in the bet bonus
 * also "num", that a caller shows as lists of lines with icons. Call finds one of the private
 * static CALC_ methods by its exact name through reflection and passes the arguments through
 * unchanged. CALC_CROSSWAR_DESC picks fixed description entries from two flags.
 * CALC_CROSSWAR_REWARD and CALC_CROSS_BET_BONUS compute money, rep and tournament_1 amounts from
 * rank brackets, a win count and a bonus taken from an array of integer codes. Apart from
 * Logic.CrossWarM.GetLastChampionDesc and the members of L, the methods depend only on their
 * arguments, and each call returns a new array.
 */
using UnityEngine;
using Logic.LPC;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

public class ScriptM
{
	private static string rank;
	private static string desc;

	/// <summary>
	/// Calls the formula of that name, as the tournament screen asks for one by name, and returns
	/// its result.
	/// </summary>
	public static object Call(string name, params object[] args)
	{
		// GetMethod searches only non-public static members, so the public Call itself is never
		// found. An unknown name makes GetMethod return null, and Invoke then throws
		// NullReferenceException. The args array must match the target's parameter count and types
		// exactly, for example two bools for CALC_CROSSWAR_DESC. A mismatch makes Invoke throw,
		// and any exception raised inside the target comes back wrapped in
		// TargetInvocationException.
		return typeof(ScriptM).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, args);
	}

	/// <summary>
	/// Always returns exactly three entries: the champion line first, then two lines chosen by the
	/// flags. The mapping from (isFinal, isHigh) to the text members is (true, true) → DESC_5,
	/// DESC_7; (true, false) → DESC_6, DESC_7; (false, true) → DESC_1, DESC_3; (false, false) →
	/// DESC_2, DESC_4.
	/// </summary>
	private static object CALC_CROSSWAR_DESC(bool isFinal, bool isHigh)
	{
		// Each entry needs its own mapping from CreateMapping. Reusing temp after adding it to
		// result would change the entry that is already in the array.
		LPCValue result = LPCValueFactory.CreateArray();
		LPCValue temp = LPCValueFactory.CreateMapping();
		temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
		temp.AsMapping.Add("icon", LPCValueFactory.Create("40753"));
		// This is the only entry that depends on runtime state, and it comes first whatever the
		// flags are.
		temp.AsMapping.Add("desc", LPCValueFactory.Create(Logic.CrossWarM.GetLastChampionDesc()));
		result.AsArray.Add(temp);
		
		// isHigh is tested inside the isFinal branch and again in the else-if. This gives four
		// cases, and each one appends two more entries.
		if (isFinal)
		{
			if (isHigh)
			{
				temp = LPCValueFactory.CreateMapping();
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_5));
				result.AsArray.Add(temp);
			}
			else
			{
				temp = LPCValueFactory.CreateMapping();
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_6));
				result.AsArray.Add(temp);
			}
			
			// Both final cases end with the same tournament_2 entry, so isHigh changes only the
			// tournament_1 text when isFinal is true.
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_2"));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_7));
			result.AsArray.Add(temp);
		}
		else if (isHigh)
		{
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_1));
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_2"));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_3));
			result.AsArray.Add(temp);
		}
		else
		{
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_2));
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_2"));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_CROSSWAR_DESC_4));
			result.AsArray.Add(temp);
		}
		
		return result;
	}

	/// <summary>
	/// Returns money, rep and tournament_1 entries, in that order. isFinal with isHigh selects one
	/// of four amount tables. rank picks a row of the table. winNum is read only when isFinal is
	/// false, and data adds a bonus to money and tournament_1 but never to rep.
	/// </summary>
	private static object CALC_CROSSWAR_REWARD(bool isFinal, bool isHigh, int rank, int winNum, LPCValue data)
	{
		LPCValue result = LPCValueFactory.CreateArray();
		LPCValue temp = LPCValueFactory.CreateMapping();
		
		// The same prefixed string is passed as the second format argument to every string.Format
		// call below, so each entry's text shares this suffix.
		string desc = "[8e8e8e]" + L.CALC_CROSSWAR_REWARD_1;
		
		int bonusMoney = 0;
		int bonusTournament = 0;
		
		// When data is null or is not an array, the loop is skipped and both bonuses stay 0, so
		// only the base table amounts appear.
		if (data != null && data.IsArray)
		{
			for (int i = 0; i < data.AsArray.Count; i++)
			{
				// Each element is read as an int code. The code alone decides how much that
				// element adds, and duplicate codes add again each time they appear.
				int port = data.AsArray[i].AsInt;
				
				// Example: data [1, 4, 16] gives money 999999 + 300000 + 150000 = 1449999 and
				// tournament 5 + 3 + 2 = 10. This table is repeated in CALC_CROSS_BET_BONUS, so
				// both must change together, or the bonus shown there will differ from the bonus
				// folded in here.
				switch (port)
				{
				case 8:
					bonusMoney += 240000;
					bonusTournament += 3;
					break;
				case 4:
					bonusMoney += 300000;
					bonusTournament += 3;
					break;
				case 2:
					bonusMoney += 540000;
					bonusTournament += 4;
					break;
				case 1:
					bonusMoney += 999999;
					bonusTournament += 5;
					break;
				// Every code other than 8, 4, 2 and 1 falls through to here, including 0, negative
				// values and 16. Every element therefore adds at least 150000 and 2.
				default:
					bonusMoney += 150000;
					bonusTournament += 2;
					break;
				}
			}
		}
		
		// In the final table the rows are brackets: 1, 2, 3–4, 5–8, 9–16 and 17–32. Each bracket
		// is tested in the same order for all three entries.
		if (isFinal)
		{
			if (isHigh)
			{
				// Example: rank 6 with a bonus of 540000 and 4 gives money 900000 + 540000 =
				// 1440000, rep 750 and tournament 13 + 4 = 17.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 4500000+bonusMoney, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 2250000+bonusMoney, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 1500000+bonusMoney, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 900000+bonusMoney, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 750000+bonusMoney, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 600000+bonusMoney, desc)));
				}
				
				// The mapping is appended even when no bracket matched. A rank outside 1–32
				// therefore yields three empty mappings rather than fewer entries.
				result.AsArray.Add(temp);
				
				// A fresh mapping is created here so that the money entry, which is already in
				// result, is left as it is.
				temp = LPCValueFactory.CreateMapping();
				
				// The rep amounts are fixed per bracket. The bonus from data is deliberately left
				// out here.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 4500, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 2250, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 1500, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 750, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 450, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 300, desc)));
				}
				
				result.AsArray.Add(temp);
				
				temp = LPCValueFactory.CreateMapping();
				// The tournament_1 base counts fall with each bracket, from 32 down to 7, and
				// bonusTournament is added on top.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 32+bonusTournament, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 20+bonusTournament, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 16+bonusTournament, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 13+bonusTournament, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 10+bonusTournament, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 7+bonusTournament, desc)));
				}
				
				result.AsArray.Add(temp);
			}
			else
			{
				// This is the final table for isHigh false. It uses the same brackets with lower
				// amounts: money from 3000000 down to 300000, rep from 3750 down to 150 and
				// tournament from 27 down to 5.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 3000000+bonusMoney, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 1500000+bonusMoney, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 750000+bonusMoney, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 450000+bonusMoney, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 370000+bonusMoney, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 300000+bonusMoney, desc)));
				}
				
				result.AsArray.Add(temp);
				
				temp = LPCValueFactory.CreateMapping();
				
				// These are the rep rows for the final, non-high case. As above, they take no
				// bonus from data.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 3750, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 1500, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 750, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 375, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 225, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 150, desc)));
				}
				
				result.AsArray.Add(temp);
				
				temp = LPCValueFactory.CreateMapping();
				// The tournament_1 rows for the final, non-high case run 27, 18, 15, 12, 7 and 5,
				// each plus bonusTournament.
				if (rank == 1)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 27+bonusTournament, desc)));
				}
				else if (rank == 2)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 18+bonusTournament, desc)));
				}
				else if (rank >= 3 && rank <= 4)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 15+bonusTournament, desc)));
				}
				else if (rank >= 5 && rank <= 8)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 12+bonusTournament, desc)));
				}
				else if (rank >= 9 && rank <= 16)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 7+bonusTournament, desc)));
				}
				else if (rank >= 17 && rank <= 32)
				{
					temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
					temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
					temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 5+bonusTournament, desc)));
				}
				
				result.AsArray.Add(temp);
			}
		}
		else if (isHigh)
		{
			// Outside the final there are only three rows: rank 1, rank 2 and everything else. Any
			// other rank, including 0 or 33, takes the else row, so all three entries always get
			// keys here.
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				// Money grows by 45000 per win. Example: rank 3, winNum 4 and data [2] give 150000
				// + 180000 + 540000 = 870000.
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 450000+(45000*winNum)+bonusMoney, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 300000+(45000*winNum)+bonusMoney, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 150000+(45000*winNum)+bonusMoney, desc)));
			}
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			
			// These rep values, 750, 450 and 300, are the same in the high and low non-final
			// cases.
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 750, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 450, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 300, desc)));
			}
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			// Example: with data [2], rank 1 gives 35 + 4 = 39 tournament_1.
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 35+bonusTournament, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 30+bonusTournament, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 27+bonusTournament, desc)));
			}
			result.AsArray.Add(temp);
		}
		else
		{
			// In the low non-final case money grows by 22500 per win. Example: rank 2 with winNum
			// 2 and no data gives 150000 + 45000 = 195000.
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 250000+(22500*winNum)+bonusMoney, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 150000+(22500*winNum)+bonusMoney, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, 70000+(22500*winNum)+bonusMoney, desc)));
			}
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 750, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 450, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("rep"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_3, 300, desc)));
			}
			result.AsArray.Add(temp);
			
			temp = LPCValueFactory.CreateMapping();
			// The low non-final tournament_1 bases are 7, 5 and 3, which is far below the high
			// case.
			if (rank == 1)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 7+bonusTournament, desc)));
			}
			else if (rank == 2)
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 5+bonusTournament, desc)));
			}
			else
			{
				temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
				temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
				temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, 3+bonusTournament, desc)));
			}
			result.AsArray.Add(temp);
		}
		
		return result;
	}
	
	/// <summary>
	/// Converts the same code array used by CALC_CROSSWAR_REWARD into stand-alone bonus entries.
	/// Each entry carries the raw amount under "num" as well as the formatted "desc".
	/// </summary>
	private static object CALC_CROSS_BET_BONUS(LPCValue data)
	{
		LPCValue result = LPCValueFactory.CreateArray();
		
		int bonusMoney = 0;
		int bonusTournament = 0;
		
		// There is no null or IsArray check here, unlike in CALC_CROSSWAR_REWARD, so data must be
		// an array.
		for (int i = 0; i < data.AsArray.Count; i++)
		{
			// Example: data [8, 8] adds 240000 twice and 3 twice, giving bonusMoney 480000 and
			// bonusTournament 6.
			int port = data.AsArray[i].AsInt;
			
			switch (port)
			{
			case 8:
				bonusMoney += 240000;
				bonusTournament += 3;
				break;
			case 4:
				bonusMoney += 300000;
				bonusTournament += 3;
				break;
			case 2:
				bonusMoney += 540000;
				bonusTournament += 4;
				break;
			case 1:
				bonusMoney += 999999;
				bonusTournament += 5;
				break;
			default:
				bonusMoney += 150000;
				bonusTournament += 2;
				break;
			}
		}
		
		// This builds the same suffix as in CALC_CROSSWAR_REWARD, so the bonus lines read like the
		// reward lines.
		string desc = "[8e8e8e]" + L.CALC_CROSSWAR_REWARD_1;
		LPCValue temp = null;
		
		// Every element adds a positive amount, so both totals are above zero exactly when data is
		// non-empty. An empty array returns an empty result, and otherwise the result holds the
		// money entry followed by the tournament_1 entry.
		if (bonusMoney > 0)
		{
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("money"));
			// The "num" key exists only in these entries. Callers that need the raw value cannot
			// get it from CALC_CROSSWAR_REWARD's entries.
			temp.AsMapping.Add("num", LPCValueFactory.Create(bonusMoney));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_2, bonusMoney, desc)));
			result.AsArray.Add(temp);
		}
		
		if (bonusTournament > 0)
		{
			temp = LPCValueFactory.CreateMapping();
			temp.AsMapping.Add("type", LPCValueFactory.Create("item"));
			temp.AsMapping.Add("icon", LPCValueFactory.Create("tournament_1"));
			temp.AsMapping.Add("num", LPCValueFactory.Create(bonusTournament));
			temp.AsMapping.Add("desc", LPCValueFactory.Create(string.Format(L.CALC_CROSSWAR_REWARD_4, bonusTournament, desc)));
			result.AsArray.Add(temp);
		}
		
		return result;
	}
}
