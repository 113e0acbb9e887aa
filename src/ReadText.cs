/*
 * Splits the assigned text asset into lines at startup, logs the lines at index 2 and 0, and shows
 * the line at index 1 in the UI text.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ReadText : MonoBehaviour
{
    public TextAsset TextFile;
    public Text newtext;
    void Start()
    {
        readTextFileLines();
    }

    void readTextFileLines()
    {
        string[] data = TextFile.text.Split(new char[] { '\n' });
        Debug.Log(data[2]);
        Debug.Log(data[0]);
        newtext.text = data[1];
    }
}
