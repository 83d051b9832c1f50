/// <summary>
/// The scene that the "loading" scene goes on to.
/// </summary>
public class loading
{
	public static string levelName;
}
