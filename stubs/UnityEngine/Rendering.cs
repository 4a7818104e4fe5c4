// A plain stand-in for the Unity engine's Renderer, Material, Light, AudioSource and AudioClip.
// Nothing is drawn or heard: colours are kept for the host to print, and a clip that plays is logged.
namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Light : Component
	{
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("AudioSource " + name + " plays " + clip.name);
		}
	}
}
