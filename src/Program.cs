/*
 * Runs Game1 with a TouchScreen component turning the left mouse button into touch.
 */
namespace Tennis_Pro
{
    static class Program
    {
        static void Main()
        {
            using (var game = new Game1())
            {
                game.Components.Add(new TouchScreen(game));
                game.Run();
            }
        }
    }
}
