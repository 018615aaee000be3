using System.Collections;
using UnityEngine;

/// <summary>
/// Reads the latest version from versionUrl. gameplayScript compares it with this build's version
/// and shows the update prompt.
/// </summary>
public class Updater : MonoBehaviour
{
    public static Updater instance;
    public string versionUrl;
    public string _currentVersion, _LatestVersion;

    private void Awake()
    {
        instance = this;
    }

    IEnumerator Start()
    {
        _currentVersion = Application.version;
        WWW www = new WWW(versionUrl);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
            _LatestVersion = www.text.Trim();
    }
}
