using UnityEngine;

/// <summary>
/// Closes the quit dialog and returns to the settings screen when the attached button/object is clicked.
/// </summary>
public class cancelClicked : MonoBehaviour
{
	public GameObject settingsMain;
	public GameObject settingsQuit;
	public GameObject sliderCanvas;
	public AudioSource tapAudio;

	private BoxCollider2D colliderOff;


	/// <summary>
	/// On mouse down (Left mouse click).
	/// </summary>
	public void OnMouseDown()
	{
		{
			tapAudio.Play();
			// Find runs twice per language; it returns only active objects, so the second call
			// matches the first.
			if (GameObject.Find("quit_english"))
			{
				GameObject.Find("quit_english").SetActive(false);
			} else if (GameObject.Find("quit_french"))
			{
				GameObject.Find("quit_french").SetActive(false);
			}
			else if (GameObject.Find("quit_japanese"))
			{
				GameObject.Find("quit_japanese").SetActive(false);
			}
			else if (GameObject.Find("quit_mandarin"))
			{
				GameObject.Find("quit_mandarin").SetActive(false);
			}
			else if (GameObject.Find("quit_russian"))
			{
				GameObject.Find("quit_russian").SetActive(false);
			}
			else if (GameObject.Find("quit_spanish"))
			{
				GameObject.Find("quit_spanish").SetActive(false);
			}
			// These run even when no quit dialog was found.
			settingsMain.SetActive (true);
			settingsQuit.SetActive (false);
			sliderCanvas.SetActive (true);
		}
	}
}
