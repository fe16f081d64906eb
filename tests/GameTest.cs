using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scene is built once for the test run, as the start builds it; each test begins from the player's usual state.
public abstract class GameTest
{
	static GameTest()
	{
		Scene.Build();
	}

	protected static IntegrationManager Manager
	{
		get { return IntegrationManager.Instance; }
	}

	protected static InappStore Store
	{
		get { return UnityEngine.Object.FindObjectOfType<InappStore>(); }
	}

	protected GameTest()
	{
		PlayerPrefs.SetString("RemoveAds", "false");
		Manager.NeedPopup = true;
		Manager.CanShare = true;
		Manager.ShareType = IntegrationManager.typeOfSharing.Native_Text;
		AndroidInAppPurchaseManager.Client.IsConnected = true;
		Press(() => { });
	}

	// presses, then runs the frames that bring what comes later; gives what was printed
	protected static string Press(Action press)
	{
		var output = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(output);
		try
		{
			press();
			for (int frame = 0; frame < 3; frame++)
				PlayerLoop.RunFrame();
		}
		finally
		{
			Console.SetOut(stdout);
		}
		return output.ToString();
	}
}
