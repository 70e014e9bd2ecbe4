// Stand-in for the Unity engine (UnityEngine): the built-in components the game touches. Rendering,
// particles, animation and audio are inert (they keep the values set on them); colliders take their
// box from the transform; a rigidbody keeps its velocity and moves only when told to. Contacts are
// delivered by the host.
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(transform.lossyScale, Size)); } }

		internal virtual Vector3 Size { get { return Vector3.one; } }

		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.Closest(position); }
	}

	public class BoxCollider : Collider { }

	public class MeshCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 position { get { return transform.position; } }

		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class Renderer : Component
	{
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public sealed class Camera : Behaviour
	{
		public Color backgroundColor { get; set; }
		public int cullingMask { get; set; } = -1;
		public float fieldOfView { get; set; } = 60f;

		/// <summary>The stand-in camera looks straight down on the table: screen x, y are world x, z.</summary>
		public Ray ScreenPointToRay(Vector3 pos) { return new Ray(new Vector3(pos.x, 100f, pos.y), Vector3.down); }
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
		public void Stop(bool withChildren) { }
	}

	public sealed class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public bool Play() { return true; }
	}

	public sealed class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public sealed class Material : Object
	{
		public Material(Shader shader) { name = shader?.name; }

		public Texture mainTexture { get; set; }
	}

	public class Texture : Object { }

	public sealed class Texture2D : Texture { }

	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	public sealed class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;

		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { }
	}

	/// <summary>A contact, as the host delivers it to OnCollisionEnter.</summary>
	public class Collision
	{
		public GameObject gameObject { get; set; }
		public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	}

	public struct ContactPoint
	{
		public Vector3 point { get; set; }
	}

	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, System.Action<bool> callback)
		{
			Engine.Print("achievement " + achievementID + ": " + progress);
			callback?.Invoke(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, System.Action<bool> callback)
		{
			Engine.Print("score " + score + " on " + board);
			callback?.Invoke(localUser.authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(System.Action<bool> callback);
	}

	/// <summary>Sign-in succeeds as the local player named by the GAME_PLAYER_ID setting; without it, it fails.</summary>
	class LocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(System.Action<bool> callback)
		{
			authenticated = !string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("GAME_PLAYER_ID"));
			callback?.Invoke(authenticated);
		}
	}
}

namespace UnityEngine
{
	/// <summary>The device's vibration: inert, it prints that the device vibrates.</summary>
	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("the device vibrates"); }
	}
}
