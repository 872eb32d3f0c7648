/*
 * Runs the highscore banner and the ranking panel against ScoresServer, started per test on its
 * own port with its posts in a temporary file. The constructor points HttpClient's default proxy
 * at that port. Dispose stops the server, restores the previous proxy and deletes the file before
 * SceneTest's error check. Serve writes the posts and then starts the server, so a test can run
 * with no server, or append lines later to see them picked up on the next poll.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

/// <summary>
/// The banner and the ranking panel against the web services' stand-in, started in-process; the
/// game reaches it through the proxy setting, as it would through http_proxy.
/// </summary>
public class WebTests : SceneTest
{
	static int nextPort = 18650;
	/// <summary>
	/// Each instance takes the next port number, so no two tests share a port.
	/// </summary>
	readonly int port = nextPort++;
	readonly string posts = Path.GetTempFileName();
	readonly IWebProxy before = HttpClient.DefaultProxy;
	WebApplication server;

	public WebTests()
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
	}

	public override void Dispose()
	{
		// server stays null when a test never calls Serve.
		server?.StopAsync().Wait();
		HttpClient.DefaultProxy = before;
		File.Delete(posts);
		base.Dispose();
	}

	void Serve(params string[] lines)
	{
		File.WriteAllLines(posts, lines);
		server = ScoresServer.Start(port, posts);
	}

	static string Text(string name) { return Find(name).guiText.text; }
	static float Alpha(string name) { return Find(name).guiText.material.color.a; }

	[Fact]
	public void BannerShowsTheNewestPostFadesAndFollowsNewOnes()
	{
		Serve("ann,1250,2026-11-02,18:40:12,S", "bob,980,2026-12-01,09:15:30,ST");
		Engine.Frames(10);
		// The banner shows the newest post, the second line, worded for type ST.
		Assert.Equal(new[] { "New Highscore Today! ", "bob", "980", " pts by " }, new[] { Text("hs_Text1"), Text("hs_Text2"), Text("hs_Text3"), Text("hs_Text4") });
		Assert.Equal(1f, Alpha("hs_Text2"));
		Assert.Contains("sound: sfx_ui_obvotro", printed.ToString());
		// After 5 * 60 + 30 more frames the banner has faded to zero alpha.
		Engine.Frames(5 * 60 + 30);
		Assert.True(Alpha("hs_Text2") <= 0);

		// An appended post shows within 300 frames at full alpha again.
		File.AppendAllLines(posts, new[] { "cleo,42,2026-12-05,21:03:55,T" });
		Engine.Frames(300);
		Assert.Equal("cleo", Text("hs_Text2"));
		Assert.Equal(1f, Alpha("hs_Text2"));
	}

	/// <summary>
	/// Each post type picks the banner's opening words and its units: S and ST read as points, T
	/// and TT as seconds.
	/// </summary>
	[Theory]
	[InlineData("S", "New Highscore! ", " pts by ")]
	[InlineData("ST", "New Highscore Today! ", " pts by ")]
	[InlineData("T", "New Best Time! ", " seconds by ")]
	[InlineData("TT", "New Best Time Today! ", " seconds by ")]
	public void BannerWordingByPostType(string type, string wording, string units)
	{
		Serve("ann,31,2026-12-10,10:00:00," + type);
		Engine.Frames(10);
		Assert.Equal(wording, Text("hs_Text1"));
		Assert.Equal(units, Text("hs_Text4"));
	}

	[Fact]
	public void UnchangedPostBringsNoNewBanner()
	{
		Serve("ann,1250,2026-11-02,18:40:12,S");
		Engine.Frames(340);
		Assert.True(Alpha("hs_Text2") <= 0);
		// A new line with the same player and score brings no banner, even with a later date; a
		// different player does within 600 frames.
		File.AppendAllLines(posts, new[] { "ann,1250,2026-11-03,10:00:00,S" });
		Engine.Frames(300);
		Assert.True(Alpha("hs_Text2") <= 0);
		File.AppendAllLines(posts, new[] { "dan,7,2026-11-04,10:00:00,S" });
		Engine.Frames(600);
		Assert.Equal("dan", Text("hs_Text2"));
	}

	[Fact]
	public void RankingShowsTheServersFigures()
	{
		// With no posts both figures read 1; after 30 * 60 + 10 more frames the second reads 2,
		// showing the panel fetches again.
		Serve();
		Engine.Frames(10);
		Assert.Equal("1", Text("rank_Text1"));
		Assert.Equal("1", Text("rank_Text2"));
		Engine.Frames(30 * 60 + 10);
		Assert.Equal("1", Text("rank_Text1"));
		Assert.Equal("2", Text("rank_Text2"));
	}

	[Fact]
	public void BothKeepPollingWhileTheServerIsDown()
	{
		// With no server the banner text stays empty and the rank shows "-"; once a server starts,
		// both fill in within 30 * 60 frames, so failed requests do not stop polling.
		Engine.Frames(700);
		Assert.Equal("", Text("hs_Text2"));
		Assert.Equal("-", Text("rank_Text1"));
		Serve("ann,1250,2026-11-02,18:40:12,S");
		Engine.Frames(30 * 60);
		Assert.Equal("ann", Text("hs_Text2"));
		Assert.Equal("1", Text("rank_Text1"));
	}

	[Fact]
	public void RankingPanelSlidesUpStaysAndSlidesDown()
	{
		// down is the panel's lowered y; it starts raised at 0.
		float down = -110f / 768;
		Transform panel = Find("ui_ranking").transform;
		Assert.Equal(0f, panel.position.y);
		Engine.Frames(9 * 60);
		// Hovering at (740, 80) keeps the panel up; once the mouse leaves it is lowered within 5 *
		// 60 frames.
		Engine.MouseMove(740, 80);
		Engine.Frames(2 * 60);
		Assert.Equal(0f, panel.position.y);
		Engine.MouseMove(0, 0);
		Engine.Frames(5 * 60);
		Assert.Equal(down, panel.position.y);

		// showup raises the panel partway in 10 frames and fully in 40, then is cleared.
		ui_ranking.showup = true;
		Engine.Frames(10);
		Assert.InRange(panel.position.y, down + 0.01f, -0.01f);
		Engine.Frames(30);
		Assert.Equal(0f, panel.position.y);
		Assert.False(ui_ranking.showup);

		Engine.Frames(7 * 60);
		Assert.Equal(down, panel.position.y);
		// In mode 654 a showup request stays pending and the panel stays down.
		_obfuscate.Set_Gamemode(654);
		ui_ranking.showup = true;
		Engine.Frames(60);
		Assert.Equal(down, panel.position.y);
		Assert.True(ui_ranking.showup);
	}
}
