// Stand-in for the Unity engine: GUI, textures, text, materials, animation, sound and particles.
// Nothing is drawn or heard: each keeps the state the scripts set and read. Not Unity's code.
namespace UnityEngine
{
	public static class GUI
	{
		public static void Label(Rect position, Texture image) => Engine.Draw("image " + position);

		public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw("label " + position + " " + text);

		// True in the frame the mouse is pressed inside the rect; GUI y runs down from the top.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("button " + position + " " + text);
			return Input.pressed && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);

		public Vector2 mainTextureOffset;

		internal Material Copy() => (Material)this.MemberwiseClone();
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();

		// A copy gets its own material, as Unity's renderer.material gives each renderer.
		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = this.material.Copy();
			return copy;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 1);
	}

	public class GUIText : Behaviour
	{
		public Material material { get; set; } = new Material();
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;

		// The clip playing now, or null.
		public string playing { get; private set; }

		public bool Play() => this.Play("default");

		public bool Play(string animation)
		{
			this.playing = animation;
			return true;
		}

		public void Stop() => this.playing = null;
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		public void Play() => this.isPlaying = true;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;

		public bool isPlaying { get; private set; }

		public void Play() => this.isPlaying = true;

		public void Stop() => this.isPlaying = false;
	}
}
