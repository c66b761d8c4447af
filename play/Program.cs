// The start: builds the game's main scene on the engine stand-in and runs it.
public static class Program
{
    public static void Main(string[] args)
    {
    }
}
