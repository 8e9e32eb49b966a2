// Stand-in for the phone's share sheet: prints what would be shared.
using System;

public static class Share
{
	public static void share(string text)
	{
		Console.WriteLine("Share: " + text);
	}
}
