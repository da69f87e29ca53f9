// Stand-in for Unity's UI package (namespace UnityEngine.UI): Image, Text, Slider and Button keep the
// values the scripts set; nothing is drawn. Also the two namespaces that src/ only names in using lines.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		private float fill = 1f;
		public Color color = Color.white;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Slider : Behaviour
	{
		private float current;
		public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		/// <summary>What the scene wires to a tap; the host calls it.</summary>
		public System.Action onClick;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Empty: src/ only names this namespace in a using line.</summary>
	public static class NamespaceStandIn { }
}

namespace UnityStandardAssets.Utility
{
	/// <summary>Empty: src/ only names this namespace in a using line.</summary>
	public static class NamespaceStandIn { }
}
