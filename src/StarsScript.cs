/*
 * Fades in a scrolling star field once GameInfoController's unit climbs above height 600. Each
 * frame it also eases a shared overlay color toward a space color as the unit rises. Start clears
 * the tint so the stars show nothing before the first Update.
 */
using System.Collections;
using UnityEngine;

public class StarsScript : MonoBehaviour
{
    private float _starsAlpha;
    private MeshRenderer mr;
	private float stars_parallax_speed;
    public Overlay_Controller oc;
    private GameInfoController cc;
    private Color overlay_lerped_color;

	private void Start () 
    {
        cc = GameInfoController.control;
        mr = gameObject.GetComponent<MeshRenderer>();
        mr.material.SetColor("_TintColor", Color.clear);
        mr.sortingLayerName = "Default";
        stars_parallax_speed = 0.006f;
        StartCoroutine(Late_Start());
	}

    IEnumerator Late_Start()
    {
        yield return new WaitForSeconds(0.5f);
    }
	
	private void Update () 
    {
        if(cc.unit != null)
        {
            if(cc.unit.transform.position.y > 600f)
            {
                // The offset is position times 0.006, so moving 100 units scrolls the texture by
                // 0.6 of its width.
                mr.material.SetTextureOffset("_MainTex", new Vector2(cc.unit.transform.position.x * stars_parallax_speed, cc.unit.transform.position.y * stars_parallax_speed));
                // Alpha rises 0.003 per unit of height: at y 1000 it is 300 × 0.003 − 0.9 = 0, at
                // 1200 it is 0.6 and it reaches 1 near 1333, so from 600 up to 1000 it stays zero
                // or less.
                _starsAlpha = (cc.unit.transform.position.y - 700f) * 0.003f - 0.9f;
                mr.material.SetColor("_TintColor", new Color (1,1,1,_starsAlpha));
                mr.enabled = true;
            }
            else if(mr.enabled)
            {
                mr.enabled = false;
            }
            
            // The target blends rememeber_currently_used_color toward space_overlay_color by y ×
            // 0.0006, which Color.Lerp clamps, so the target is the full space color from about y
            // 1667; the overlay then moves a deltaTime-scaled fraction of the way each frame.
            overlay_lerped_color = Color.Lerp(oc.overlay.color, Color.Lerp(oc.rememeber_currently_used_color, oc.space_overlay_color, cc.unit.transform.position.y * 0.0006f),Time.deltaTime * (oc.speed_of_overlay_change * cc.delta_time_multiplier));
            oc.overlay.color = overlay_lerped_color;
        }
	}
}
