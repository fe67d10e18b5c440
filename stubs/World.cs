// Stand-in for Unity's textures, renderers, physics and camera (UnityEngine). Images are decoded
// by the StbImageSharp package; the renderer, physics engine and camera are not rebuilt: colliders
// are plain boxes and the camera is orthographic, looking along +z.
using System;
using StbImageSharp;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>Decodes PNG or JPEG bytes and takes the image's size; false for bytes that are
		/// no image, leaving the texture as it was.</summary>
		public bool LoadImage(byte[] data)
		{
			ImageResult image;
			try { image = ImageResult.FromMemory(data); }
			catch(Exception) { return false; }
			width = image.Width;
			height = image.Height;
			return true;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A box of size around its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider of an active object in the scene that the ray meets
		/// within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach(GameObject go in GameObject.scene)
			{
				Collider c = go.GetComponent<Collider>();
				if(!go.active || c == null) continue;
				float near = 0, far = maxDistance;
				for(int i = 0; i < 3 && near <= far; i++)
				{
					float min = go.transform.position[i] - c.size[i] / 2, max = min + c.size[i];
					float o = ray.origin[i], d = ray.direction[i];
					if(d == 0)
					{
						if(o < min || o > max) near = float.PositiveInfinity;
						continue;
					}
					float t1 = (min - o) / d, t2 = (max - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if(near > far) continue;
				hitInfo.collider = c;
				maxDistance = near;
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The camera of the scene's object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.scene.Find(o => o.tag == "MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		/// <summary>The point's offset from the screen's centre, scaled so that the screen's height
		/// spans twice orthographicSize, moves the ray's origin from the camera's position.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float scale = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x - Screen.width / 2f) * scale, p.y + (position.y - Screen.height / 2f) * scale, p.z), new Vector3(0, 0, 1));
		}
	}
}
