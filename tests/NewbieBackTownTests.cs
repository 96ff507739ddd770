/*
 * Awaken builds a NewbieBackTown and calls its non-public Awake through reflection, as Unity
 * would. The test checks that the last awakened object becomes the static instance and that both
 * coroutines end on their first step.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Xunit;

public class NewbieBackTownTests
{
	private static NewbieBackTown Awaken()
	{
		NewbieBackTown town = new NewbieBackTown();
		typeof(NewbieBackTown).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(town, null);
		return town;
	}

	[Fact]
	public void LastAwakenedIsInstanceAndBackTownLogsThenEnds()
	{
		Awaken();
		NewbieBackTown last = Awaken();
		Assert.Same(last, NewbieBackTown.instance);

		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// The console is restored in finally, so a failing assertion leaves no later output
		// captured.
		Console.SetOut(output);
		try
		{
			IEnumerator backTown = NewbieBackTown.instance._UserBackTown();
			Assert.False(backTown.MoveNext());
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Equal("UserBackTown" + Environment.NewLine, output.ToString());
		Assert.False(NewbieBackTown.instance._UserGoBack().MoveNext());
	}
}
