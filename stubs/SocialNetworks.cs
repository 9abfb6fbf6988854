// Stand-in for the share service plug-in (not rebuilt): nothing is shared; the call prints the text
// and the link.
using UnityEngine;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url) => Debug.Log("Share: " + text + " " + url);
}
