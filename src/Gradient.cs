using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mesh effect on a UI graphic: colours its vertices from vertex1 to vertex2 along gradientDir,
/// across the whole graphic (Global) or within each quad of four vertices (Local).
/// </summary>
public class Gradient : BaseMeshEffect {
	public GradientMode gradientMode = GradientMode.Global;
	public GradientDir gradientDir = GradientDir.Vertical;
	public Color vertex1 = Color.white;
	public Color vertex2 = Color.black;

	public override void ModifyMesh(VertexHelper vh){
		if (!enabled){
			return;
		}
		int span = gradientMode == GradientMode.Local ? 4 : vh.currentVertCount;
		UIVertex v = new UIVertex();
		for (int first = 0; first < vh.currentVertCount; first += span){
			int last = System.Math.Min(first + span, vh.currentVertCount);
			// The bounds of the range that is coloured.
			vh.PopulateUIVertex(ref v, first);
			float left = v.position.x, right = v.position.x, bottom = v.position.y, top = v.position.y;
			for (int i = first + 1; i < last; i++){
				vh.PopulateUIVertex(ref v, i);
				left = System.Math.Min(left, v.position.x);
				right = System.Math.Max(right, v.position.x);
				bottom = System.Math.Min(bottom, v.position.y);
				top = System.Math.Max(top, v.position.y);
			}
			float width = right - left, height = top - bottom;
			for (int i = first; i < last; i++){
				vh.PopulateUIVertex(ref v, i);
				// 0 at the top or left, 1 at the bottom or right.
				float down = height > 0 ? (top - v.position.y) / height : 0;
				float across = width > 0 ? (v.position.x - left) / width : 0;
				float t = down;
				if (gradientDir == GradientDir.Horizontal){
					t = across;
				}else if (gradientDir == GradientDir.DiagonalLeftToRight){
					t = (across + down) / 2;
				}else if (gradientDir == GradientDir.DiagonalRightToLeft){
					t = (1 - across + down) / 2;
				}
				v.color = Color.Lerp(vertex1, vertex2, t);
				vh.SetUIVertex(v, i);
			}
		}
	}
}
