/*
 * Checks InappStore's startup labels, pack tabs and click sound against the printed output and the
 * objects' state.
 */
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void StartFillsEveryPackLabelAndOpensCashPacks()
	{
		string output = Press(() => Store.Start());

		var inapp = new XmlDocument();
		// The pack definitions come from the CustomData/Inapp XML resource, and every pack node
		// must fill its Value label and its "$"-prefixed Price label.
		inapp.LoadXml(((TextAsset)Resources.Load("CustomData/Inapp")).text);
		foreach (XmlNode pack in inapp.SelectNodes("//pack"))
		{
			Assert.Contains("/" + pack["id"].InnerText + "/Value.text = " + pack["value"].InnerText + "\n", output);
			Assert.Contains("/" + pack["id"].InnerText + "/Price.text = $" + pack["price"].InnerText + "\n", output);
		}
		Assert.Contains("Store/CashPacks.SetActive(True)", output);
		Assert.Contains("Store/Tabs/CashPacks.sprite = selected", output);
	}

	[Fact]
	public void ShowPackShowsTheNamedPanelAndSelectsItsButton()
	{
		// This is called without Press because only the objects' active states and sprites are
		// checked.
		Store.showPack("GoldPacks");

		Assert.Equal(new[] { "GoldPacks" }, Store.packs.Where(pack => pack.activeSelf).Select(pack => pack.name));
		// Only the GoldPacks button gets the selected sprite, and every other button gets the
		// unselected one.
		Assert.All(Store.Btns, button => Assert.Equal(button.name == "GoldPacks" ? Store.selected : Store.unselected, button.image.sprite));
	}

	[Fact]
	public void ClickSoundPlaysOnlyWhenSoundsAreOn()
	{
		PlayerPrefs.SetString("Sounds", "True");
		Assert.Contains("Store.PlayOneShot(click)", Press(() => Store.sounds()));

		PlayerPrefs.SetString("Sounds", "False");
		// When Sounds is "False", sounds() prints nothing.
		Assert.Equal("", Press(() => Store.sounds()));
	}
}
