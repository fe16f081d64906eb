// Part of the ad stand-ins: an ad that loads on the next frame, is used up when shown, and prints a line when it shows.
using System;
using UnityEngine;

class LoadedAd
{
	readonly string network, kind;
	public string unit;
	bool loading;
	public bool loaded;

	public LoadedAd(string network, string kind)
	{
		this.network = network;
		this.kind = kind;
	}

	public void Load(Action onLoaded)
	{
		if (loading || loaded)
			return;
		loading = true;
		PlayerLoop.NextFrame(() => {
			loading = false;
			loaded = true;
			onLoaded?.Invoke();
		});
	}

	public bool Show()
	{
		if (!loaded)
			return false;
		loaded = false;
		Debug.Log(network + ": " + kind + " shown (" + unit + ")");
		return true;
	}
}
