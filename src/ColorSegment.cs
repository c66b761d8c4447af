using UnityEngine;

/// <summary>
/// One band of the sky gradient: from its altitude up, GroundAndSky blends botColor to topColor.
/// </summary>
[System.Serializable]
public class ColorSegment {

	public float altitude;
	public Color botColor;
	public Color topColor;
	public float gradientScale;
}
