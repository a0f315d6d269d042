// Stand-in for the Unity engine, not Unity: renderers, text, animator, sound and GUI. Nothing is drawn or played.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
		}
	}
}
