// Stand-in for the SocialConnector plug-in, the system share sheet. No sheet opens; what it would
// be handed is printed.
using UnityEngine;

namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl)
        {
            Engine.Print("[share] text: " + text + " | url: " + url + " | image: " + textureUrl);
        }
    }
}
