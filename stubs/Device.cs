// The start: plays the device's part.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Webkit;
using Android.Widget;
using ehliyet.com.tr;

public static class Device
{
    public static Activity Start(params string[] schemes)
    {
        // Unlike a device, which launches the manifest's main activity, this takes the first type
        // in this assembly marked MainLauncher.
        var activity = (Activity)Activator.CreateInstance(typeof(Device).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true))!;
        activity.PackageManager.Schemes.AddRange(schemes);
        activity.Create();
        return activity;
    }

    public static string Act(Activity activity, string action)
    {
        activity.Started.Clear();
        var webView = activity.FindViewById<WebView>(Resource.Id.webView)!;
        if (action == "home") activity.FindViewById<Button>(Resource.Id.homeButton)!.PerformClick();
        else webView.FollowLink(action);
        return $"URL: {webView.Url}" + string.Concat(activity.Started.Select(i => $"; started {i.Action} {i.Data}"));
    }

    static void Main(string[] args)
    {
        var activity = Start(args);
        var webView = activity.FindViewById<WebView>(Resource.Id.webView)!;
        Console.WriteLine($"URL: {webView.Url}\nJavaScript: {webView.Settings.JavaScriptEnabled}\n{webView.Page}");
        for (string? line; (line = Console.ReadLine()) != null;) Console.WriteLine(Act(activity, line));
    }
}
