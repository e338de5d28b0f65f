/*
 * Base of every test class. xUnit makes a fresh instance for each test, while one GameServer
 * started by the first constructor is shared by all tests. Save and Level write the save before a
 * scene loads, Run sends host commands, Get finds scene components and Saved reads the save back
 * from disk. Drag turns a word into a path of adjacent tiles and then into screen points through
 * the game's own tile lookup, so a drag takes the same input path as a touch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host as a person would: a new save folder per test, scenes built by
/// the host, the server stand-in on a free local port.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// Picked once, when the class is first used, so every test's redirect points at the same
    /// shared server.
    /// </summary>
    protected static readonly int serverPort = FreePort();
    /// <summary>
    /// Stays null until the first constructor starts the server. Parallel test runs are turned off
    /// for the assembly, so constructors do not run at the same time.
    /// </summary>
    static GameServer server;

    protected Play()
    {
        if (server == null)
        {
            Scenes.Register();
            server = new GameServer(serverPort, Path.Combine(AppContext.BaseDirectory, "server-data.json"));
            server.Start();
        }
        // The redirect is set again for every test because ServerTests may have pointed it at
        // another port.
        Redirect(serverPort);
        // An empty list means no partner package is installed unless a test sets one.
        Environment.SetEnvironmentVariable("ANDROID_PACKAGES", "");
        string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        Player.Reset();
    }

    protected static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port, which is read from the bound endpoint
        // before the listener is released.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// The variable holds space-separated from=to pairs that send both remote bases to the local
    /// server on the given port.
    /// </summary>
    protected static void Redirect(int port) => Environment.SetEnvironmentVariable("WWW_REDIRECT",
        "http://203.0.113.10=http://127.0.0.1:" + port + " https://www.google.com=http://127.0.0.1:" + port);

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Host.Run(command);
    }

    /// <summary>
    /// Looks the component up by the simple class name of T and casts the result.
    /// </summary>
    protected static T Get<T>() where T : Component => (T)Host.Find(typeof(T).Name);

    /// <summary>Changes the save before a scene reads it.</summary>
    protected static GameSaver Save(Action<GameSaver> change)
    {
        // Starts from InitializeGame's defaults rather than the current save, so any field the
        // change leaves alone is reset to its default.
        GameSaver saver = new GameSaver();
        saver.InitializeGame();
        change(saver);
        saver.SaveGameData();
        return saver;
    }

    protected static GameSaver Saved()
    {
        GameSaver saver = new GameSaver();
        // Reads from disk, so changes the game holds in memory but has not written are not seen.
        saver.LoadGameData();
        return saver;
    }

    /// <summary>Opens the Core scene on a level (one-based), with the tutorial already seen.</summary>
    protected static Grid Level(int level, Action<GameSaver> change = null)
    {
        Save(s =>
        {
            // The save stores zero-based levels, so level 1 is saved as lvl 0.
            s.lvl = s.maxLvl = level - 1;
            s.isCoreHelpSeen = true;
            // The change runs after the fields above, so it can override them, maxLvl included.
            change?.Invoke(s);
        });
        PlayerPrefs.SetInt("help", 1);
        // maxLvl is read back after the change so PlayerPrefs matches whatever value the change
        // left.
        PlayerPrefs.SetInt("maxlvl", Saved().maxLvl);
        // The short wait lets the scene finish starting before Grid is returned.
        Run("load Core", "wait 0.1");
        return Get<Grid>();
    }

    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so a throwing action does not leave later output captured.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>The letters shown in an answer row.</summary>
    protected static string Row(Grid grid, int row) => string.Concat(Enumerable.Range(0, 10).Select(j => grid.Tt[row, j].text)).Trim();

    /// <summary>Drags across the tiles that spell the word, by screen points the game maps to them.</summary>
    protected static void Drag(string word)
    {
        Grid grid = Get<Grid>();
        // A null path means the word cannot be spelled from active adjacent tiles, which fails the
        // test here.
        List<Tile> path = TilePath(grid, word, new List<Tile>());
        Assert.NotNull(path);
        // All points go into one touch, from the first letter to the last.
        Host.Touch(path.Select(ScreenPoint).ToArray());
    }

    /// <summary>
    /// Depth-first search with backtracking: each call places the letter at position path.Count.
    /// </summary>
    static List<Tile> TilePath(Grid grid, string word, List<Tile> path)
    {
        if (path.Count == word.Length)
            return path;
        foreach (Tile tile in grid.gridTiles.SelectMany(column => column))
        {
            Tile last = path.LastOrDefault();
            // The first letter may be any tile. Each later letter must be within one column and
            // one row of the previous tile, diagonals included.
            bool near = last == null || Math.Abs(tile.column - last.column) <= 1 && Math.Abs(tile.row - last.row) <= 1;
            if (near && !path.Contains(tile) && tile.gameObject.activeSelf && tile.TypeChar == word[path.Count])
            {
                // Append plus ToList gives each branch its own list, so a failed branch leaves
                // path untouched. For "ab", an 'a' with no adjacent active 'b' returns null and
                // the loop moves on to the next 'a'.
                List<Tile> found = TilePath(grid, word, path.Append(tile).ToList());
                if (found != null)
                    return found;
            }
        }
        // No tile fits this position, so the caller tries its next candidate.
        return null;
    }

    static Vector3 ScreenPoint(Tile tile)
    {
        WordGame game = Get<WordGame>();
        // TileCloseToPoint is private, so it is called through reflection.
        MethodInfo closest = typeof(WordGame).GetMethod("TileCloseToPoint", BindingFlags.Instance | BindingFlags.NonPublic);
        // Scans the screen on a 20-pixel grid starting at 10 and returns the first point the game
        // maps to this tile.
        for (int x = 10; x < Screen.width; x += 20)
            for (int y = 10; y < Screen.height; y += 20)
                if (closest.Invoke(game, new object[] { new Vector2(x, y) }) == tile)
                    return new Vector3(x, y);
        throw new InvalidOperationException("No screen point for tile " + tile.column + "," + tile.row);
    }
}
