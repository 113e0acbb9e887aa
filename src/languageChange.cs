/*
 * Each frame, loads a text asset chosen by the language object's tag. When an object named
 * languageBtn exists, it fills three labels from fixed lines of that asset.
 */
using UnityEngine;
using UnityEngine.UI;

public class languageChange : MonoBehaviour {

	public GameObject language;
	/// <summary>
	/// Static, so all instances share it; if the tag matches no branch, the asset loaded earlier
	/// stays in use.
	/// </summary>
	public static TextAsset TextFile;
	public Text playText, settingsText, shareText;

	void Start () {
}
		public void Update () {

		if (language.tag == "English")
		{
			TextFile = Resources.Load<TextAsset>("English");
		} 
		else if (language.tag == "French")
		{
			TextFile = Resources.Load<TextAsset>("French");
		}
		else if (language.tag == "Japanese")
		{
			TextFile = Resources.Load<TextAsset>("Japanese");
		}
		else if (language.tag == "Mandarin")
		{
			TextFile = Resources.Load<TextAsset>("Mandarin");
		}
		else if (language.tag == "Russian")
		{
			TextFile = Resources.Load<TextAsset>("Russian");
		}
		else if (language.tag == "Spanish")
		{
			TextFile = Resources.Load<TextAsset>("Spanish");
		}
		if(GameObject.Find ("languageBtn")){
		string[] textarray;
		// Indices are zero-based, so 154 is the 155th line, and the asset needs at least that many
		// lines.
		textarray = TextFile.text.Split('\n');
		playText.text = textarray[127];
		settingsText.text = textarray[128];
		shareText.text = textarray[154];
		}
	}
}
