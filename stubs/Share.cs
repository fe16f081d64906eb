// Stand-in for the native share dialogs (UM_ShareUtility); there is no device: each share prints the network, the text and the image's size.
using UnityEngine;

public static class UM_ShareUtility
{
	static void Share(string network, string text, Texture2D image)
	{
		Debug.Log("Shared to " + network + ": " + text + (image == null ? "" : " [image " + image.width + "x" + image.height + "]"));
	}

	public static void FacebookShare(string message, Texture2D image = null)
	{
		Share("Facebook", message, image);
	}

	public static void TwitterShare(string status, Texture2D image = null)
	{
		Share("Twitter", status, image);
	}

	public static void ShareMedia(string caption, string message, Texture2D image = null)
	{
		Share("Native", caption + ": " + message, image);
	}

	public static void WhatsappShare(string message, Texture2D image)
	{
		Share("WhatsApp", message, image);
	}
}
