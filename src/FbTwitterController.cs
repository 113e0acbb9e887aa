using UnityEngine;

/// <summary>
/// Opens the game's Twitter page; the account is a placeholder.
/// </summary>
public class FbTwitterController
{
    public static void Twitter()
    {
        Application.OpenURL("https://twitter.com/ACCOUNT_PLACEHOLDER");
    }
}
