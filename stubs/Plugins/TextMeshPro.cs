// Stand-in for TextMesh Pro's UI text component (TMPro.TextMeshProUGUI): a holder of the text that scripts set.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : MaskableGraphic
    {
        public string text { get; set; } = "";
    }
}
