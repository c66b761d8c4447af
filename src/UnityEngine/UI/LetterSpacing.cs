/*
 * A UI vertex effect that widens or narrows the gaps between characters of a sibling Text. It
 * shifts each glyph's four vertices along x, scaling the shift by font size and compensating for
 * left, centre or right alignment.
 */
using System.Collections.Generic;
namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Effects/Letter Spacing", 14)]
	public class LetterSpacing : BaseVertexEffect
	{
		[SerializeField]
		private float m_spacing;

		protected LetterSpacing()
		{
		}

		public float spacing
		{
			get
			{
				return m_spacing;
			}
			set
			{
				if (m_spacing == value)
				{
					return;
				}
				m_spacing = value;
				if (graphic != null)
				{
					graphic.SetVerticesDirty();
				}
			}
		}
		public override void ModifyVertices(List<UIVertex> verts)
		{
			if (!IsActive())
			{
				return;
			}
			Text text = GetComponent<Text>();
			if (text == null)
			{
				Debug.LogWarning("LetterSpacing: Missing Text component");
				return;
			}
			string[] lines = text.text.Split(new char[]
			{
				'\n'
			});
			// Spacing is in hundredths of the font size: spacing 10 at font size 40 moves each
			// next character 4 units.
			float letterOffset = spacing * text.fontSize / 100f;
			float alignmentFactor = 0f;
			int glyphIdx = 0;
			switch (text.alignment)
			{
			case TextAnchor.UpperLeft:
			case TextAnchor.MiddleLeft:
			case TextAnchor.LowerLeft:
				alignmentFactor = 0f;
				break;
			case TextAnchor.UpperCenter:
			case TextAnchor.MiddleCenter:
			case TextAnchor.LowerCenter:
				alignmentFactor = 0.5f;
				break;
			case TextAnchor.UpperRight:
			case TextAnchor.MiddleRight:
			case TextAnchor.LowerRight:
				alignmentFactor = 1f;
				break;
			}
			for (int lineIdx = 0; lineIdx < lines.Length; lineIdx++)
			{
				string line = lines[lineIdx];
				// Pulls the line back by the share of its added width that alignment requires: 5
				// centred characters with offset 4 shift left by 8.
				float lineOffset = (line.Length - 1) * letterOffset * alignmentFactor;
				for (int charIdx = 0; charIdx < line.Length; charIdx++)
				{
					int idx1 = glyphIdx * 4;
					int idx2 = glyphIdx * 4 + 1;
					int idx3 = glyphIdx * 4 + 2;
					int idx4 = glyphIdx * 4 + 3;
					// Assumes four vertices per character in text order, and stops once the
					// characters outnumber the quads.
					if (idx4 > verts.Count - 1)
					{
						return;
					}
					UIVertex vert1 = verts[idx1];
					UIVertex vert2 = verts[idx2];
					UIVertex vert3 = verts[idx3];
					UIVertex vert4 = verts[idx4];
					Vector3 offset = Vector3.right * (letterOffset * charIdx - lineOffset);
					vert1.position += offset;
					vert2.position += offset;
					vert3.position += offset;
					vert4.position += offset;
					verts[idx1] = vert1;
					verts[idx2] = vert2;
					verts[idx3] = vert3;
					verts[idx4] = vert4;
					glyphIdx++;
				}
				// Advances one extra slot per line end, treating each newline as taking one quad.
				glyphIdx++;
			}
		}
	}
}
