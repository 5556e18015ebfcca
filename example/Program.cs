using System;

/// <summary>
/// Starts the game on scene 0 and plays the lines typed on standard input; the end of input quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!host.Run(line))
            {
                return;
            }
        }
        host.Run("quit");
    }
}
