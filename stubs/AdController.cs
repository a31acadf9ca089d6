/*
 * Stand-in for the AdController ad SDK: no network and no ads. loadAd prints the section that the
 * last initAdWithSectionId named, where the SDK would show its ad.
 */
public static class AdController
{
	public const int TYPE_DISPLAY = 0;
	static string section;

	public static void initAdWithSectionId(string sectionId, int type)
	{
		section = sectionId;
	}

	public static void loadAd()
	{
		System.Console.WriteLine("ad " + section);
	}
}
