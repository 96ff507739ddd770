using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Logic;
using Logic.LPC;

/// <summary>
/// Plays the host's part: Unity's for the component, and the tournament screen's call of a
/// formula by name.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string command = args.Length > 0 ? args[0] : "";
		switch (command)
		{
		case "backtown":
			NewbieBackTown town = new NewbieBackTown();
			typeof(NewbieBackTown).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(town, null);
			Run(NewbieBackTown.instance._UserBackTown());
			Run(NewbieBackTown.instance._UserGoBack());
			return 0;
		case "desc":
			if (args.Length > 3)
			{
				CrossWarM.LastChampion = args[3];
			}
			Print(ScriptM.Call("CALC_CROSSWAR_DESC", bool.Parse(args[1]), bool.Parse(args[2])));
			return 0;
		case "reward":
			Print(ScriptM.Call("CALC_CROSSWAR_REWARD", bool.Parse(args[1]), bool.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]), Ports(args, 5)));
			return 0;
		case "bonus":
			Print(ScriptM.Call("CALC_CROSS_BET_BONUS", Ports(args, 1)));
			return 0;
		default:
			Console.Error.WriteLine("usage: backtown | desc <isFinal> <isHigh> [champion] | reward <isFinal> <isHigh> <rank> <winNum> [port ...] | bonus [port ...]");
			return 1;
		}
	}

	/// <summary>
	/// Runs a coroutine to its end, as StartCoroutine would.
	/// </summary>
	private static void Run(IEnumerator routine)
	{
		while (routine.MoveNext())
		{
		}
	}

	private static LPCValue Ports(string[] args, int from)
	{
		LPCValue ports = LPCValueFactory.CreateArray();
		for (int i = from; i < args.Length; i++)
		{
			ports.AsArray.Add(LPCValueFactory.Create(int.Parse(args[i])));
		}
		return ports;
	}

	/// <summary>
	/// Prints each row on a line, as its key=value pairs in key order.
	/// </summary>
	private static void Print(object rows)
	{
		foreach (LPCValue row in ((LPCValue)rows).AsArray)
		{
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, LPCValue> pair in row.AsMapping)
			{
				pairs.Add(pair.Key + "=" + pair.Value.AsString);
			}
			Console.WriteLine(string.Join(", ", pairs));
		}
	}
}
