// Stand-in for Unity's UI (UnityEngine.UI): labels, images and buttons print what they are set to.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value;

		public string text
		{
			get { return value; }
			set
			{
				this.value = value;
				Debug.Log(transform.path + ".text = " + value);
			}
		}
	}

	public class Image : Behaviour
	{
		Sprite value;

		public Sprite sprite
		{
			get { return value; }
			set
			{
				this.value = value;
				Debug.Log(transform.path + ".sprite = " + value);
			}
		}
	}

	public class Button : Behaviour
	{
		public Image image;
	}
}
