/*
 * Stand-in for the game, which this machine lacks: a plain window that 启动游戏 launches and
 * that does nothing else.
 */
using System.Windows.Forms;

static class Game
{
    static void Main()
    {
        Application.Run(new Form { Text = "Game stand-in" });
    }
}
