/*
 * Routes the web view's link navigations: mailto, tel and WhatsApp links are handed to outside
 * apps through intents. Every other URL is loaded back into the same view with LoadUrl, so those
 * links stay inside the app.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;
using AndroidX.AppCompat.App;
namespace ehliyet.com.tr
{
    internal class CustomWebViewClient : WebViewClient
    {
        [System.Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            if (url.StartsWith("mailto:"))
            {
                Intent emailIntent = new Intent(Intent.ActionSendto, Uri.Parse(url));
              
                // The intent is started only if some installed app can handle it. The method still
                // returns true when none can, so the tap then does nothing.
                if (emailIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(emailIntent);
                }
                return true;
            }

          
            if (url.StartsWith("tel:"))
            {
                Intent phoneIntent = new Intent(Intent.ActionDial, Uri.Parse(url));
                if (phoneIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(phoneIntent);
                }
                return true;
            }

          
            // Contains matches "whatsapp.com" anywhere in the URL, including its path or query.
            if (url.StartsWith("https://wa.me/") || url.Contains("whatsapp.com"))
            {
                Intent whatsAppIntent = new Intent(Intent.ActionView, Uri.Parse(url));
                if (whatsAppIntent.ResolveActivity(view.Context.PackageManager) != null)
                {
                    view.Context.StartActivity(whatsAppIntent);
                }
                return true;
            }

           
            view.LoadUrl(url);
            return true;
        }
    }
}
