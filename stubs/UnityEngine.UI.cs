// Stand-in for Unity's UI (namespace UnityEngine.UI): the Image and Text that src/ uses. Nothing is
// drawn; the example's screen reads them.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		float fill = 1;
		public Sprite sprite;
		/// <summary>Clamped to 0..1, as Unity's.</summary>
		public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
	}

	public class Text : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}
