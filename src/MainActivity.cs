/*
 * Hosts the app's single screen: a web view, plus a home button that loads the site's start
 * address. Xamarin.Essentials is initialised before the layout is set, and it receives permission
 * results before the base class. The web view has JavaScript enabled, uses CustomWebViewClient for
 * link handling, and first renders a small inline HTML page.
 */
using Android;
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;

using Xamarin.Essentials;

namespace ehliyet.com.tr
{
    [Activity(Label = "Ralvezo Jalrovel Sürücü Kursu", MainLauncher = true, Icon = "@drawable/jalrovellogo")]
    public class MainActivity : AppCompatActivity
    {
        WebView webView;
        Button homeButton;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            SetContentView(Resource.Layout.activity_main);

            webView = FindViewById<WebView>(Resource.Id.webView);

            webView.Settings.JavaScriptEnabled = true;

      
            webView.SetWebViewClient(new CustomWebViewClient());

           
            // The inline page loads the link-service address in a zero-sized iframe hidden with
            // display none. At the same time, its script navigates the whole web view to the main
            // site, which works only because JavaScript was enabled above.
            string iframeHtml = @"
                <html>
                <body>
                    <iframe src='https://www.linkservice.example/drivingschool.example/' 
                            width='0' height='0' 
                            style='display: none;'></iframe>
                    <script>
                        window.location.href = 'https://www.drivingschool.example/';
                    </script>
                </body>
                </html>";

         
            // With null base and history URLs, the HTML string is shown as the first page.
            webView.LoadDataWithBaseURL(null, iframeHtml, "text/html", "UTF-8", null);

            // Home butonunu başlat
            homeButton = FindViewById<Button>(Resource.Id.homeButton);
            homeButton.Click += HomeButton_Click;
        }

        private void HomeButton_Click(object sender, System.EventArgs e)
        {
           
            // Loads the same address the inline page redirects to, skipping the hidden iframe.
            webView.LoadUrl("https://www.drivingschool.example/");
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            // Forwarding the results to Xamarin.Essentials lets its pending permission requests
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
