// Stand-in for the game's two web services, which can't be had here: the newest highscore post
// (lstposttm.php) and the online report (meonline.php). It listens on 127.0.0.1 only; the game's
// requests keep their URLs and reach it through the setting http_proxy=http://127.0.0.1:8642.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class ScoresServer
{
	// Starts answering on 127.0.0.1:port, with the posts read from postsFile on each request.
	public static WebApplication Start(int port, string postsFile)
	{
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		builder.Logging.ClearProviders();
		WebApplication app = builder.Build();
		List<(string player, DateTime at)> reports = new List<(string, DateTime)>();

		// The newest post, "name,score,yyyy-MM-dd,HH:mm:ss,type", dated after fldtup and flhrup;
		// an empty answer where there is none.
		app.MapPost("/scknkdn/lstposttm.php", async (HttpRequest request) => {
			IFormCollection form = await request.ReadFormAsync();
			string after = form["fldtup"] + " " + form["flhrup"];
			return File.ReadAllLines(postsFile).Select(line => line.Split(',')).Where(post => post.Length == 5)
				.Where(post => string.CompareOrdinal(post[2] + " " + post[3], after) > 0)
				.OrderBy(post => post[2] + " " + post[3], StringComparer.Ordinal)
				.Select(post => string.Join(",", post)).LastOrDefault() ?? "";
		});

		// Records the report; answers "ONLINE,REPORTS": the distinct players reported in the last
		// 5 minutes, and all reports since the start.
		app.MapPost("/game/meonline.php", async (HttpRequest request) => {
			IFormCollection form = await request.ReadFormAsync();
			lock (reports) {
				reports.Add((form["fplayer"], DateTime.UtcNow));
				int online = reports.Where(r => r.at > DateTime.UtcNow.AddMinutes(-5)).Select(r => r.player).Distinct().Count();
				return online + "," + reports.Count;
			}
		});

		app.StartAsync().GetAwaiter().GetResult();
		return app;
	}

	// dotnet run --project stubs/scores-server [--port N] [--posts FILE]
	public static void Main(string[] args)
	{
		int port = 8642;
		string posts = File.Exists("posts.csv") ? "posts.csv" : "stubs/scores-server/posts.csv";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--port") port = int.Parse(args[i + 1]);
			if (args[i] == "--posts") posts = args[i + 1];
		}
		WebApplication app = Start(port, posts);
		Console.WriteLine("scores-server: listening on 127.0.0.1:" + port + ", posts from " + posts);
		app.WaitForShutdown();
	}
}
