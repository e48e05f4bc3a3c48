// Stand-in for Unity's UI: texts, images and masks hold their values, and nothing renders.
// A mesh effect is handed the graphic's vertices through VertexHelper.
using System.Collections.Generic;

namespace UnityEngine.UI {

	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Mask : Behaviour { }

	public struct UIVertex {
		public Vector3 position;
		public Color color;
	}

	/// <summary>The vertices of a graphic's mesh, four to a quad.</summary>
	public class VertexHelper {
		readonly List<UIVertex> verts = new List<UIVertex>();

		public int currentVertCount { get { return verts.Count; } }

		public void AddVert(UIVertex v) { verts.Add(v); }

		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = verts[i]; }

		public void SetUIVertex(UIVertex vertex, int i) { verts[i] = vertex; }
	}

	public abstract class BaseMeshEffect : Behaviour {
		public abstract void ModifyMesh(VertexHelper vh);
	}
}

// Named by the game's using directives; it calls nothing in them, and a namespace needs a type.
namespace UnityEngine.SceneManagement {
	public static class SceneManager { }
}

namespace UnityEngine.Audio {
	public class AudioMixer : Object { }
}
