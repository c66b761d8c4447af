/*
 * Drives a face Animator from a mood word. Which_Face_To_Show picks a clip and plays it from its
 * first frame. Every face method turns the Animator back on before playing, so any face works even
 * after an earlier stop. The "none" word leaves the Animator on but freezes it.
 */
using UnityEngine;

public class Shopper_Guy_Script : MonoBehaviour
{
    public Animator face_animator;

    public void Which_Face_To_Show(string which)
    {
        // Matching is exact and case-sensitive. Any other string, including null, matches no
        // branch and leaves the current face playing.
        if (which == "cool") { Show_Cool_Face(); }
        else if (which == "excited") { Show_Exciting_Cool_Face(); }
        else if (which == "worried") { Show_Worried_Face(); }
        else if (which == "normal") { Show_Normal_Face(); }
        else if (which == "happy") { Show_Happy_Face(); }
        else if (which == "evil") { Show_Evil_Face(); }
        else if(which == "none") { Stop_Face(); }
    }

    void Show_Cool_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("averagefaceAnimation", -1, 0f);
        face_animator.speed = 1f;
    }
    void Show_Exciting_Cool_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("faceAnimation_3", -1, 0f);
        face_animator.speed = 1f;
    }
    void Show_Worried_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("faceAnimation_4", -1, 0f);
        face_animator.speed = 1f;
    }
    void Show_Normal_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("faceAnimation_5", -1, 0f);
        face_animator.speed = 1f;
    }
    void Show_Happy_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("faceAnimation_6", -1, 0f);
        face_animator.speed = 1f;
    }
    void Show_Evil_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("faceAnimation_7", -1, 0f);
        face_animator.speed = 1f;
    }
    void Stop_Face()
    {
        face_animator.enabled = true;
        face_animator.Play("averagefaceAnimation", -1, 0f);
        // Speed 0 holds the clip on the frame just reset to 0, so the face stays still instead of
        // turning off.
        face_animator.speed = 0f;
    }
}
