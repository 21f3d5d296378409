// Stand-in for Unity's built-in components and assets (audio, animation, particles, 2D physics,
// rendering). They keep the state the scripts set, for the host to show; nothing is played,
// animated, simulated or drawn. Not Unity.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public string lastTrigger;

		public void SetTrigger(string name)
		{
			lastTrigger = name;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	// Physics is not simulated: a body keeps the velocity it is given.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
		public readonly Transform transform;

		internal Collision2D(Transform other)
		{
			transform = other;
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
