// The host: does the engine player's part for the game's scripts on this machine. It registers
// the scenes, starts at Splash and reads commands from standard input, one a line:
// wait S | load SCENE | click Type.method [arg] | type Type.field text | touch X,Y [X,Y ...] |
// key NAME | show Type | quit
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Player.LoadScene("Splash");
        string line;
        while ((line = Console.ReadLine()) != null && Host.Run(line))
        {
        }
    }
}
