// Zastupca (stand-in) za analytiku: udalosti nikam neposiela.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public string productName;
	public static string bundleVersion;
	public bool FREE_ver;

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) { }
	public void LogScreen(string title) { }
}
