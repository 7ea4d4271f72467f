// Stand-in for the game's web server (the URLs in src/landing.cs), on 127.0.0.1 only.
// Usage: GameServer [port (5080)] [data folder (./server-data)]
//   /KHD/gamedata.xml      the network parameters: the file gamedata.xml beside this program
//   /KHD/gonggao.txt       the notice board text: the file gonggao.txt beside this program
//   /KHD/gamesave.php      uid + lei: 1 the save's time or "null", 2 the save text or "null",
//                          3 stores "save" for uid and answers "save_ok"
//   /KHD/onebiaojicz.php   uid + sbm: records the binding of an old save and answers "OK"
// Data folder: saves/<uid>.save (save text), saves/<uid>.time (when it was stored),
// saves.log (one line per upload: time, uid, sbm, keji, data), bindings.log (time, uid, sbm).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

class Program
{
    static string data;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
        data = Path.GetFullPath(args.Length > 1 ? args[1] : "server-data");
        Directory.CreateDirectory(Path.Combine(data, "saves"));
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("GameServer on http://127.0.0.1:" + port + "/, data in " + data);
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            byte[] answer;
            try
            {
                answer = Handle(c.Request);
                if (answer == null)
                {
                    c.Response.StatusCode = 404;
                    answer = Encoding.UTF8.GetBytes("not found");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                c.Response.StatusCode = 500;
                answer = Encoding.UTF8.GetBytes("error");
            }
            Console.WriteLine(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + c.Response.StatusCode);
            c.Response.ContentType = "text/plain; charset=utf-8";
            c.Response.OutputStream.Write(answer, 0, answer.Length);
            c.Response.Close();
        }
    }

    static byte[] Handle(HttpListenerRequest r)
    {
        NameValueCollection f = Fields(r);
        switch (r.Url.AbsolutePath)
        {
            case "/KHD/gamedata.xml":
                return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "gamedata.xml"));
            case "/KHD/gonggao.txt":
                return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "gonggao.txt"));
            case "/KHD/gamesave.php":
                return Encoding.UTF8.GetBytes(GameSave(f));
            case "/KHD/onebiaojicz.php":
                File.AppendAllText(Path.Combine(data, "bindings.log"), Now() + "\t" + f["uid"] + "\t" + f["sbm"] + "\n");
                return Encoding.UTF8.GetBytes("OK");
        }
        return null;
    }

    static string GameSave(NameValueCollection f)
    {
        string file = Path.Combine(data, "saves", Uri.EscapeDataString(f["uid"] ?? string.Empty));
        switch (f["lei"])
        {
            case "1":
                return File.Exists(file + ".time") ? File.ReadAllText(file + ".time") : "null";
            case "2":
                return File.Exists(file + ".save") ? File.ReadAllText(file + ".save") : "null";
            case "3":
                string now = Now();
                File.WriteAllText(file + ".save", f["save"] ?? string.Empty);
                File.WriteAllText(file + ".time", now);
                File.AppendAllText(Path.Combine(data, "saves.log"), now + "\t" + f["uid"] + "\t" + f["sbm"] + "\t" + f["keji"] + "\t" + f["data"] + "\n");
                return "save_ok";
        }
        return "lei?";
    }

    static string Now()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    // The query string and the url-encoded form body, as WWWForm sends it.
    static NameValueCollection Fields(HttpListenerRequest r)
    {
        NameValueCollection f = HttpUtility.ParseQueryString(r.Url.Query);
        if (r.HasEntityBody)
        {
            f.Add(HttpUtility.ParseQueryString(new StreamReader(r.InputStream, Encoding.UTF8).ReadToEnd()));
        }
        return f;
    }
}
