using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.LocalMonitor.Web.Tests;

public class LocalMonitorPagesTests
{
    const string Players = "/LocalMonitor/Cameras/LocalMonitorPlayer";
    const string NewCamera = "/LocalMonitor/Cameras/LocalMonitorCamera/CreateModal";
    readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()))
        .CreateClient(new() { AllowAutoRedirect = false });

    static string Find(string html, string pattern) => Regex.Match(html, pattern, RegexOptions.Singleline).Groups[1].Value;

    async Task<string> Post(string url, params string[] fields)
    {
        var form = new Dictionary<string, string>
        {
            ["__RequestVerificationToken"] = Find(await _client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)")
        };
        for (var i = 0; i < fields.Length; i += 2) form["ViewModel." + fields[i]] = fields[i + 1];
        var response = await _client.PostAsync(url, new FormUrlEncodedContent(form));
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        return await _client.GetStringAsync(url.StartsWith(Players) ? Players : "/LocalMonitor");
    }

    Task SignIn() => _client.GetAsync("/Account/Login");

    async Task<string> AddCamera(string playerUrl)
    {
        await SignIn();
        await Post(Players + "/CreateModal", "Name", "Hall", "Url", playerUrl);
        var player = Find(await _client.GetStringAsync(NewCamera), "<option value=\"([^\"]+)\">Hall<");
        return await Post(NewCamera, "Name", "Door", "Ip", "cam-host", "Port", "554", "Account", "admin", "Password", "pw",
            "Channel", "101", "PlayerId", player);
    }

    [Fact]
    public async Task Anonymous_user_is_signed_in_and_sees_the_menu()
    {
        var login = (await _client.GetAsync("/LocalMonitor")).Headers.Location;
        Assert.Equal("/Account/Login", login.AbsolutePath);
        Assert.Equal("/LocalMonitor", (await _client.GetAsync(login)).Headers.Location.OriginalString);
        var home = await _client.GetStringAsync("/LocalMonitor");
        Assert.Contains("<a href=\"/LocalMonitor\">Local monitor</a>", home);
        Assert.Contains($"<a href=\"{Players}\">Players</a>", home);
        Assert.Contains("showModal", await _client.GetStringAsync("/Pages/LocalMonitor/modal.js"));
    }

    [Fact]
    public async Task Created_players_are_listed()
    {
        await SignIn();
        Assert.Contains("Player URL</label>", await _client.GetStringAsync(Players + "/CreateModal"));
        await Post(Players + "/CreateModal", "Name", "Hall", "Remark", "r", "Url", "http://a", "ApiSecret", "s");
        var list = await Post(Players + "/CreateModal", "Name", "Gate", "Url", "http://b");
        Assert.Contains("<td>Hall</td><td>r</td><td>http://a</td>", list);
        Assert.Contains("<td>Gate</td><td></td><td>http://b</td>", list);
    }

    [Fact]
    public async Task Editing_a_player_changes_that_player_alone()
    {
        await SignIn();
        await Post(Players + "/CreateModal", "Name", "Hall", "Url", "http://a");
        var edit = Find(await Post(Players + "/CreateModal", "Name", "Gate", "Url", "http://b"), "Hall<.*?\"([^\"]+EditModal[^\"]+)");
        Assert.Contains("value=\"http://a\"", await _client.GetStringAsync(edit));
        var list = await Post(edit, "Name", "Hall 2", "Url", "http://c");
        Assert.Contains("<td>Hall 2</td><td></td><td>http://c</td>", list);
        Assert.Contains("<td>Gate</td><td></td><td>http://b</td>", list);
    }

    [Fact]
    public async Task Created_camera_is_listed_on_the_home()
    {
        var home = await AddCamera("http://a");
        var form = await _client.GetStringAsync(NewCamera);
        Assert.Matches("value=\"554\".*value=\"admin\".*value=\"101\".*>Hall</option>", form.ReplaceLineEndings(""));
        Assert.Matches("href=\"/LocalMonitor/Cameras/Player\\?id=[-0-9a-f]{36}\">Door<", home);
    }

    [Fact]
    public async Task Live_view_shows_the_camera_stream_through_its_player()
    {
        var view = Find(await AddCamera("http://127.0.0.1:8083/play?src={{RTSPURL}}"), "href=\"([^\"]+)\">Door");
        Assert.Contains("src=\"http://127.0.0.1:8083/play?src=rtsp://admin:pw@cam-host:554/Streaming/Channels/101\" width=\"1024\" height=\"576\"",
            await _client.GetStringAsync(view));
        Assert.Contains("width=\"640\" height=\"360\"", await _client.GetStringAsync(view + "&width=640&height=360"));
    }
}
