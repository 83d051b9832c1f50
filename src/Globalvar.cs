/// <summary>
/// Values handed from the menu to the race scenes.
/// </summary>
public class Globalvar
{
	public static string gamestates;
	public static int levelno;
	public static int carUpgrade;
}
