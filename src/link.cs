/*
 * Rate opens the store page at once, with no sound or delay.
 */
using UnityEngine;

public class link : MonoBehaviour
{

		public void Rate(){
				Application.OpenURL ("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
		}
}
