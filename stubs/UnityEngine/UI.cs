// Stand-in for the Unity engine's UI components, not the engine: nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	public class Image : Behaviour
	{
		float fill;

		/// How much of the image shows, held within 0 to 1.
		public float fillAmount
		{
			get { return fill; }
			set { fill = System.Math.Max(0f, System.Math.Min(1f, value)); }
		}
	}
}
