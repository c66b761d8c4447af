// Stand-in for Simple Sprite Packer's editor data SPSpriteInfo (SimpleSpritePacker): src only names the type in SPAction.
namespace SimpleSpritePacker
{
    [System.Serializable]
    public class SPSpriteInfo
    {
    }
}
