// Stand-in for Unity Standard Assets' Blur image effect (UnityStandardAssets.ImageEffects.Blur): nothing is drawn; src only switches it on and off.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Blur : MonoBehaviour
    {
    }
}
