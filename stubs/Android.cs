// Stands in for the device, Mono.Android, AndroidX, Xamarin.Essentials and the generated Resource class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using ehliyet.com.tr;

namespace Android.App
{
    public class ActivityAttribute : Attribute { public string? Label, Icon; public bool MainLauncher; }

    public class Activity : Context
    {
        readonly Dictionary<int, View> views = new();

        internal void Create() => OnCreate(null);
        protected virtual void OnCreate(Bundle? savedInstanceState) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>
        /// Unlike Android, which inflates the compiled layout, this stub reads the layout XML from
        /// the output folder and creates only the elements that carry an id, finding each view type
        /// by its simple name in this assembly and keying it by the Resource.Id field named after
        /// the "@+id/" prefix.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
            var layout = typeof(Resource.Layout).GetFields().First(f => (int)f.GetValue(null)! == layoutResID).Name;
            foreach (var id in XDocument.Load($"{AppContext.BaseDirectory}Resources/layout/{layout}.xml").Descendants().Attributes().Where(a => a.Name.LocalName == "id"))
            {
                var view = (View)Activator.CreateInstance(GetType().Assembly.GetTypes().First(t => t.Name == id.Parent!.Name.LocalName))!;
                view.Context = this;
                views[(int)typeof(Resource.Id).GetField(id.Value[5..])!.GetValue(null)!] = view;
            }
        }

        public T? FindViewById<T>(int id) where T : View => views.GetValueOrDefault(id) as T;
    }
}

namespace Android.Content
{
    public class Context
    {
        public PackageManager PackageManager { get; } = new();
        public List<Intent> Started { get; } = new();
        public void StartActivity(Intent intent) => Started.Add(intent);
    }

    public record Intent(string Action, Android.Net.Uri Data)
    {
        public const string ActionSendto = "android.intent.action.SENDTO", ActionDial = "android.intent.action.DIAL", ActionView = "android.intent.action.VIEW";
        /// <summary>
        /// Returns the matching scheme string or null, where Android returns the handling component
        /// or null.
        /// </summary>
        public string? ResolveActivity(PackageManager packageManager) => packageManager.Schemes.Find(s => s == Data.Scheme);
    }
}

namespace Android.Content.PM
{
    public enum Permission { }
    public class PackageManager { public List<string> Schemes { get; } = new(); }
}

namespace Android.Net
{
    public class Uri(string uriString) : System.Uri(uriString) { public static Uri Parse(string uriString) => new(uriString); }
}

namespace Android.OS { public class Bundle { } }
namespace Android.Runtime { public class GeneratedEnumAttribute : Attribute { } }
namespace Android.Media { }
namespace AndroidX.Core.App { }
namespace AndroidX.Core.Content { }
namespace AndroidX.AppCompat.App { public class AppCompatActivity : Android.App.Activity { } }
namespace Android.Views { public class View { public Context? Context { get; internal set; } } }

namespace Android.Widget
{
    public class Button : View { public event EventHandler? Click; public void PerformClick() => Click?.Invoke(this, EventArgs.Empty); }
}

namespace Android.Webkit
{
    public class WebSettings { public bool JavaScriptEnabled { get; set; } }
    public class WebViewClient { public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false; }

    public class WebView : View
    {
        WebViewClient? client;
        public WebSettings Settings { get; } = new();
        public string? Url { get; private set; }
        public string? Page { get; private set; }
        public int Loads;

        public void SetWebViewClient(WebViewClient client) => this.client = client;
        /// <summary>
        /// The page is only stored, never rendered, so its script does not run here, unlike a real
        /// WebView.
        /// </summary>
        public void LoadDataWithBaseURL(string? baseUrl, string data, string mimeType, string encoding, string? historyUrl) => (Url, Page) = (baseUrl ?? "about:blank", data);
        public void LoadUrl(string url) => (Url, Page, Loads) = (url, null, Loads + 1);
        public void FollowLink(string url) { if (client?.ShouldOverrideUrlLoading(this, url) != true) LoadUrl(url); }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Bundle? bundle) { }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}

namespace ehliyet.com.tr
{
    public class Resource
    {
        public class Layout { public const int activity_main = 1; }
        public class Id { public const int webView = 1, homeButton = 2; }
    }
}
