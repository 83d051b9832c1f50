using System;
using Edelweiss.DecalSystem;
using UnityEngine;

// Starts the menu as Unity would: dotnet run --project example -- [key=value ...] [button ...]
// key=value sets a saved value first (an int when it parses); each other word is a button to click.
public static class Program
{
	public static void Main(string[] args)
	{
		foreach (string arg in args)
		{
			string[] pair = arg.Split('=', 2);
			int number;
			if (pair.Length < 2) continue;
			if (int.TryParse(pair[1], out number)) PlayerPrefs.SetInt(pair[0], number);
			else PlayerPrefs.SetString(pair[0], pair[1]);
		}
		MenuScene.Build();
		MenuScene.Start();
		Prime31.GPGManager.reportAuthenticationSucceeded("player");
		GameObject decals = GameObject.Find("DecalSystem");
		Console.WriteLine("decal renderers: " + decals.GetComponent<Decals>().AddDecalsMeshRenderer().GetType() + " " + decals.GetComponent<SkinnedDecals>().AddSkinnedDecalsMeshRenderer().GetType());
		Console.WriteLine("isSignG: " + GSConfig.isSignG);
		Host.Advance(3);
		print();
		foreach (string arg in args)
		{
			if (arg.Contains('=')) continue;
			Console.WriteLine("click " + arg);
			if (!MenuScene.Click(arg))
			{
				Console.WriteLine("no button named " + arg + ": skipped");
				continue;
			}
			print();
			Host.Advance(3);
			Console.WriteLine("3 s later");
			print();
		}
	}

	static void print()
	{
		Console.WriteLine(MenuScene.Shown());
		Console.WriteLine(MenuScene.Texts());
	}
}
