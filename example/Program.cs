// The game's start: the host that stands where the Unity player stands.
public static class Host
{
	public static void Main(string[] args)
	{
	}
}
