/*
 * Drives the main activity through Device and checks the page shown at start, the home button, and
 * link handling: contact links start an app only when one is registered for their scheme, and
 * other links load in the web view.
 */
using Android.Content;
using Android.Webkit;
using ehliyet.com.tr;
using Xunit;

public class MainActivityTests
{
    const string Site = "https://www.drivingschool.example/";

    [Fact]
    public void StartShowsThePageThatGoesToTheSite()
    {
        var webView = Device.Start().FindViewById<WebView>(Resource.Id.webView)!;
        Assert.True(webView.Settings.JavaScriptEnabled);
        Assert.Contains($"location.href = '{Site}'", webView.Page);
    }

    [Fact]
    public void HomeButtonGoesBackToTheSite()
    {
        var activity = Device.Start();
        Device.Act(activity, Site + "a");
        Assert.Equal($"URL: {Site}", Device.Act(activity, "home"));
    }

    [Theory]
    [InlineData("mailto:a@b", Intent.ActionSendto)]
    [InlineData("tel:1", Intent.ActionDial)]
    [InlineData("https://wa.me/1", Intent.ActionView)]
    [InlineData("https://x.whatsapp.com/", Intent.ActionView)]
    public void ContactLinkStartsItsAppWhereOneOpensIt(string url, string action)
    {
        Assert.Equal($"URL: about:blank; started {action} {url}", Device.Act(Device.Start(url.Split(':')[0]), url));
        Assert.Equal("URL: about:blank", Device.Act(Device.Start(), url));
    }

    [Fact]
    public void OtherLinkLoadsInTheWebView()
    {
        var activity = Device.Start("https");
        // Loads counts LoadUrl calls, so 1 shows the link loaded once.
        Assert.Equal(($"URL: {Site}a", 1), (Device.Act(activity, Site + "a"), activity.FindViewById<WebView>(Resource.Id.webView)!.Loads));
    }
}
