// Stand-in for the engine's camera, renderers, art, animation, audio and scene manager: nothing is
// drawn or heard; sounds and opened URLs are printed.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The enabled camera on the active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { mainTextureOffset = material.mainTextureOffset };
			return copy;
		}
	}

	/// <summary>Art is a blank placeholder; a sprite is its name.</summary>
	public class Sprite : Object { }

	public class AudioClip : Object { }

	/// <summary>Particles are not drawn.</summary>
	public class ParticleSystem : Component
	{
		public float emissionRate;
		public void Play() { }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
	}

	/// <summary>A speaker stand-in: each Play and PlayOneShot prints "sound: clip name".</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound: " + clip?.name);
		}

		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { Console.WriteLine("sound: " + oneShot?.name); }
	}

	/// <summary>Waits in game time.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object { }
}
