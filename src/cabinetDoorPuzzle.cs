/*
 * Each click advances one switch sprite through a four-step loop: top, middle_down, bottom,
 * middle_up, then top again. Every sprite is loaded from Resources by name. cabinetPuzzleSolving
 * reads these sprite names to check the answer.
 */
using UnityEngine;

public class cabinetDoorPuzzle : MonoBehaviour {
	public SpriteRenderer sprite1;
	public AudioSource tapAudio;


	public void OnMouseDown () {
		tapAudio.Play ();
		// If the sprite's name matches none of the four, it is left as it is, though the tap sound
		// still plays.
		if (sprite1.sprite.name == "switch_top") {
			sprite1.sprite = Resources.Load<Sprite>("switch_middle_down");
		}else if(sprite1.sprite.name == "switch_middle_down"){
			sprite1.sprite = Resources.Load<Sprite>("switch_bottom");
		}else if(sprite1.sprite.name == "switch_bottom"){
			sprite1.sprite = Resources.Load<Sprite>("switch_middle_up");
		}else if(sprite1.sprite.name == "switch_middle_up"){
			sprite1.sprite = Resources.Load<Sprite>("switch_top");
		}
	}
}
