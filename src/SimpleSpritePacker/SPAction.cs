/*
 * A serializable record of a sprite-packer action: whether a sprite is added or removed, together
 * with the resource and sprite info it applies to.
 */
using UnityEngine;

namespace SimpleSpritePacker 
{
	[System.Serializable]
	public class SPAction
	{
		public ActionType actionType;
		
		public UnityEngine.Object resource;
		public SPSpriteInfo spriteInfo;
		
		public enum ActionType {
			Sprite_Add,
			Sprite_Remove,
		}
	}
}
