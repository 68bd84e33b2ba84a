using System;
using System.Diagnostics;

/// <summary>
/// Timing of the conversion passes, written to the trace listeners while _g1162 is on: the time
/// of each pass per file, and each line that took longer than SlowLineMilliseconds.
/// </summary>
internal static class Copyright_LorriVik_g1146
{
	private const int SlowLineMilliseconds = 100;
	private static string currentLine = "";
	private static string currentPass = "";
	private static int lineStartTicks;

	public static bool _g1162
	{
		get;
		set;
	}

	/// <summary>
	/// Starts timing a line; the line timed before it is reported if it was slow.
	/// </summary>
	public static void _g1164(string line, string passName, string fileName, bool isFragment)
	{
		int now = Environment.TickCount;
		if (currentPass == passName && currentLine.Length > 0 && now - lineStartTicks > SlowLineMilliseconds)
			Trace.WriteLine(passName + (isFragment ? " (fragment) " : " ") + fileName + ": " + (now - lineStartTicks) + " ms: " + currentLine.Trim());
		currentPass = passName;
		currentLine = line;
		lineStartTicks = now;
	}

	/// <summary>
	/// Times the rest of the current line from here, after its comment and blank-line checks.
	/// </summary>
	public static void MarkStatement()
	{
		lineStartTicks = Environment.TickCount;
	}

	/// <summary>
	/// Reports the time one pass took for a file.
	/// </summary>
	public static void _g1163(string fileName, int elapsedMilliseconds, string passTag)
	{
		Trace.WriteLine(passTag + " " + fileName + ": " + elapsedMilliseconds + " ms");
		currentLine = "";
	}
}
