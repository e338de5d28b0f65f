// Stand-in for the game's server (not the server): serves on 127.0.0.1 the paths the scripts
// request. The version, the config row and the gift codes come from server-data.json beside it;
// the total, daily and weekly boards are kept in memory from what players post.
// Usage: GameServer PORT [DATA_FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    class Player
    {
        public string user, rand;
        public int score;
    }

    readonly HttpListener listener = new HttpListener();
    readonly JsonNode data;
    readonly Dictionary<string, List<Player>> boards = new Dictionary<string, List<Player>>();

    public GameServer(int port, string dataFile)
    {
        data = JsonNode.Parse(File.ReadAllText(dataFile));
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public static void Main(string[] args)
    {
        string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "server-data.json");
        GameServer server = new GameServer(int.Parse(args[0]), dataFile);
        server.Start();
        Console.WriteLine("Game server stand-in on 127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    Serve(listener.GetContext());
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                }
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop() => listener.Close();

    void Serve(HttpListenerContext context)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            foreach (string pair in reader.ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=', 2);
                form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
            }
        string body;
        lock (boards)
            body = Answer(context.Request.Url.AbsolutePath, form);
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        context.Response.ContentType = "text/plain; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    string Answer(string path, Dictionary<string, string> form)
    {
        // What follows the game's folder: /moshtary/FOLDER/PATH.
        string[] parts = path.Split('/', 4);
        path = parts.Length > 3 ? parts[3] : "";
        string Field(string name) => form.TryGetValue(name, out string value) ? value : "";
        if (path == "version.txt")
            return data["version"].ToString();
        if (path == "changeData.php")
            return new JsonArray(data["config"].DeepClone()).ToJsonString();
        if (path == "FreeCoin.php")
        {
            string code = Field("giftCode");
            if (code == "")
                return "[]";
            JsonNode coins = data["giftCodes"][code];
            return coins == null ? "error" : new JsonArray(new JsonObject { ["giftCoinCount"] = coins.GetValue<int>() }).ToJsonString();
        }
        if (!path.StartsWith("Ranking/") || !path.EndsWith(".php"))
            return "OK";
        string name = path.Substring(8, path.Length - 12);
        string board = name.EndsWith("_Daily") ? "Daily" : name.EndsWith("_Weekly") ? "Weekly" : "Total";
        name = name.Replace("_Daily", "").Replace("_Weekly", "");
        if (!boards.TryGetValue(board, out List<Player> players))
            boards[board] = players = new List<Player>();
        List<Player> sorted = players.OrderByDescending(p => p.score).ToList();
        Player player = players.FirstOrDefault(p => p.user == Field("user") && p.rand == Field("rand"));
        int.TryParse(Field("score"), out int score);
        switch (name)
        {
            case "check_user":
                return player == null ? "NO" : "YES";
            case "insert_user":
                players.Add(new Player { user = Field("user"), rand = Field("rand"), score = score });
                return "OK";
            case "update_user":
                if (player != null)
                    player.score = score;
                return "OK";
            case "ranking_user":
                return player == null ? "[]" : new JsonArray(new JsonObject { ["id"] = sorted.IndexOf(player) + 1 }).ToJsonString();
            case "sort_in_data":
                return new JsonArray(sorted.Take(50).Select((p, i) => (JsonNode)new JsonObject
                {
                    ["id"] = i + 1, ["userName"] = p.user, ["score"] = p.score, ["randomCode"] = p.rand,
                }).ToArray()).ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }
        return "OK";
    }
}
