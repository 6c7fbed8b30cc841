/*
 * Writes log text to the console by overriding the base WriteLine hook.
 */
using System;

public sealed class ConsoleOutput : LogBase
{
	public ConsoleOutput()
	{
	}

	protected override void WriteLine(string text)
	{
		Console.WriteLine(text);
	}
}
