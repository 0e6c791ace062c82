// Stand-in for the display-ad service, which is not to be had here: it shows no ad, but records the
// section and type asked for and counts the requests, so a run can see them.
public static class AdController
{
	public const int TYPE_DISPLAY = 1;
	public static string sectionId;
	public static int type;
	public static int requests;

	public static void initAdWithSectionId (string sectionId, int type)
	{
		AdController.sectionId = sectionId;
		AdController.type = type;
	}

	public static void loadAd ()
	{
		requests++;
	}
}
