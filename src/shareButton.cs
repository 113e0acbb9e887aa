/*
 * Shares a screenshot through the Android share sheet. A click shows `CanvasShareObj` and starts
 * ShareScreenshot, which captures the screen, builds an ACTION_SEND intent carrying the PNG and a
 * text line, and opens a chooser. `isProcessing` blocks new runs until the coroutine ends. The
 * overlay stays up until OnApplicationFocus reports that the app has focus again.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class shareButton: MonoBehaviour
{
    

    public GameObject CanvasShareObj;
	public AudioSource tapAudio;
    private bool isProcessing;
    private bool isFocus;

	public void OnMouseDown(){
		tapAudio.Play ();
			if (!isProcessing) {
				CanvasShareObj.SetActive (true);
				StartCoroutine (ShareScreenshot ());
			}
	}
    private IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // The capture is started only after the current frame has finished rendering.
        yield return new WaitForEndOfFrame();

		//need to scale  the ss.png with 2 to get the right size
		ScreenCapture.CaptureScreenshot("screenshot.png",2);

        string destination = Path.Combine(Application.persistentDataPath, "screenshot.png");


        // `CaptureScreenshot` writes its file after the call returns, so this pause gives the file
        // time to appear. The wait uses real time, so it still passes when `Time.timeScale` is
        // zero.
        yield return new WaitForSecondsRealtime(0.3f);

        // In the Editor the Android calls are skipped, and the coroutine goes straight to waiting
        // for focus.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "I love this game!");
            intentObject.Call<AndroidJavaObject>("setType", "image/png");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share");

            currentActivity.Call("startActivity", chooser);

            yield return new WaitForSecondsRealtime(1f);
        }

        yield return new WaitUntil(() => isFocus);

        CanvasShareObj.SetActive(false);

        isProcessing = false;
    }

    private void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }
}
