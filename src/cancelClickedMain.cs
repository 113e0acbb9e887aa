using UnityEngine;

/// <summary>
/// Closes the quit dialog and returns to the settings screen when the attached button/object is clicked.
/// </summary>
public class cancelClickedMain : MonoBehaviour
{
	public GameObject settingsMain;
	public GameObject settingsquit;
	public GameObject mainSlider;
	public AudioSource tapAudio;



	/// <summary>
	/// On mouse down (Left mouse click).
	/// </summary>
	public void OnMouseDown()
	{
		{
			tapAudio.Play();
			// Find runs twice per language; only active objects are found, so a dialog already
			// hidden is skipped.
			if (GameObject.Find("quit_english"))
			{
				GameObject.Find("quit_english").SetActive(false);
			}
			else if (GameObject.Find("quit_french"))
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
			// Runs whether or not a dialog was found.
			settingsMain.SetActive (true);
			settingsquit.SetActive (false);
			mainSlider.SetActive (true);
		}
	}
}
