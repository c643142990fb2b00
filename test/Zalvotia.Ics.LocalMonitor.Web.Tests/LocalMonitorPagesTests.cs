/*
 * End-to-end page tests that host the app in memory and sign in through the login redirect. They
 * create players through the modal forms, then check the rendered lists, the edit form and a
 * camera's live view. Each test instance gets its own client and SQLite file, so tests share no
 * data. Post scrapes the anti-forgery token from the form before posting and returns a list page
 * for checking.
 */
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
    /// <summary>
    /// A fresh temporary file per instance gives each test an empty database. Redirects are not
    /// followed, so Location headers can be asserted.
    /// </summary>
    readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()))
        .CreateClient(new() { AllowAutoRedirect = false });

    static string Find(string html, string pattern) => Regex.Match(html, pattern).Groups[1].Value;

    async Task<string> Post(string url, string fields, string list = Players)
    {
        var token = Find(await _client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)");
        // Every field gets the ViewModel. prefix, so Name=Hall&Url=x becomes
        // ViewModel.Name=Hall&ViewModel.Url=x after the token.
        var form = $"__RequestVerificationToken={token}&ViewModel.{fields.Replace("&", "&ViewModel.")}";
        var content = new StringContent(form, null, "application/x-www-form-urlencoded");
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostAsync(url, content)).StatusCode);
        return await _client.GetStringAsync(list);
    }

    async Task<string> AddPlayers()
    {
        // An anonymous request is redirected to the login page, whose own response redirects back
        // to /LocalMonitor and leaves the client signed in through the cookie.
        var login = (await _client.GetAsync("/LocalMonitor")).Headers.Location;
        Assert.Equal("/Account/Login", login.AbsolutePath);
        Assert.Equal("/LocalMonitor", (await _client.GetAsync(login)).Headers.Location.OriginalString);
        Assert.Matches($"(?s)\"/LocalMonitor\">Local monitor<.*\"{Players}\">Players<", await _client.GetStringAsync("/LocalMonitor"));
        await Post(Players + "/CreateModal", "Name=Hall&Remark=r&Url=http://a&ApiSecret=s");
        return await Post(Players + "/CreateModal", "Name=Gate&Url=http://127.0.0.1:8083/play?src={{RTSPURL}}");
    }

    [Fact]
    public async Task Signed_in_user_creates_players_and_edits_one_alone()
    {
        var list = await AddPlayers();
        Assert.Contains("showModal", await _client.GetStringAsync("/Pages/LocalMonitor/modal.js"));
        Assert.Matches("(?s)<td>Hall</td><td>r</td><td>http://a</td>.*<td>Gate</td><td></td>", list);
        Assert.Contains("Player URL</label>", await _client.GetStringAsync(Players + "/CreateModal"));
        // The first EditModal link is Hall's, since Hall is listed first.
        var edit = Find(list, "\"([^\"]+EditModal[^\"]+)");
        Assert.Contains("value=\"http://a\"", await _client.GetStringAsync(edit));
        Assert.Matches("(?s)<td>Hall2</td><td></td><td>http://c</td>.*<td>Gate</td><td></td><td>http://127",
            await Post(edit, "Name=Hall2&Url=http://c"));
    }

    [Fact]
    public async Task Created_camera_is_listed_with_its_live_view()
    {
        await AddPlayers();
        var form = await _client.GetStringAsync(NewCamera);
        Assert.Matches("(?s)\"554\".*\"admin\".*\"101\".*>Hall<.*>Gate<", form);
        var fields = "Name=Door&Ip=cam-host&Port=554&Account=admin&Password=pw&Channel=101&PlayerId=";
        // PlayerId is the option value whose text is Gate.
        var home = await Post(NewCamera, fields + Find(form, "\"([^\"]+)\">Gate<"), "/LocalMonitor");
        var view = Find(home, "href=\"([^\"]+)\">Door");
        // Gate's {{RTSPURL}} placeholder is replaced by the camera's RTSP address, with a default
        // 1024 by 576 frame that query parameters override.
        Assert.Contains("src=\"http://127.0.0.1:8083/play?src=rtsp://admin:pw@cam-host:554/Streaming/Channels/101\" width=\"1024\" height=\"576\"",
            await _client.GetStringAsync(view));
        Assert.Contains("width=\"640\" height=\"360\"", await _client.GetStringAsync(view + "&width=640&height=360"));
    }
}
