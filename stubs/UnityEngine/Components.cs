// Stand-in for the Unity engine: the built-in components and assets that the scripts use. Nothing
// is drawn or played; bodies move under gravity at each fixed step.
namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 worldPosition;
		public Vector3 eulerAngles;

		// World position; moving an object moves its children with it.
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (GameObject child in gameObject.children)
					child.transform.position += delta;
			}
		}

		public Transform parent
		{
			get { return gameObject.parentObject?.transform; }
			set
			{
				gameObject.parentObject?.children.Remove(gameObject);
				gameObject.parentObject = value?.gameObject;
				value?.gameObject.children.Add(gameObject);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public enum ForceMode2D
	{
		Force,
		Impulse
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		Vector2 force;

		// Applied over the next fixed step.
		public void AddForce(Vector2 force)
		{
			this.force += force;
		}

		public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse)
				velocity += force;
			else
				this.force += force;
		}

		internal void Step(float seconds)
		{
			if (isKinematic)
				return;
			velocity += force * seconds;
			force = new Vector2(0, 0);
			velocity.y -= 9.81f * seconds;
			transform.position += (Vector3)(velocity * seconds);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		// A material here holds its main texture only.
		public void SetTextureOffset(string name, Vector2 value)
		{
			mainTextureOffset = value;
		}
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}

	// Silent: there is no sound.
	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public void Play()
		{
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	// Nothing is animated: there is no renderer.
	public class Animator : Behaviour
	{
		public void Play(string stateName)
		{
		}
	}

	public class Animation : Behaviour
	{
		public void Play()
		{
		}

		public void Stop()
		{
		}
	}
}
