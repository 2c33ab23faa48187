// Stand-in for the phone's share sheet: prints what would be shared.
public static class SocialNetworks
{
	public static void ShareURL(string title, string url) => UnityEngine.Engine.Say("share " + title + " " + url);
}
