// Stand-in for the engine's own components: sound, rendering order, particles, camera and collider.
// Nothing is drawn or heard; each keeps the state that the scripts and the host read.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Print("sound " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material[] materials = { new Material() };
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class BoxCollider : Component { }

	// Orthographic, 100 pixels a unit, the world origin at the centre of the 480 x 800 screen.
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100;
		static Camera mainCamera;

		public static Camera main
		{
			get
			{
				if (mainCamera == null)
					mainCamera = new Camera();
				return mainCamera;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - Screen.width / 2) / PixelsPerUnit, (position.y - Screen.height / 2) / PixelsPerUnit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * PixelsPerUnit + Screen.width / 2, position.y * PixelsPerUnit + Screen.height / 2, position.z);
		}
	}
}
