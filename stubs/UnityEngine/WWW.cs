// Stand-in for the Unity engine (not the engine itself): WWW, a real HTTP GET through
// System.Net.Http, which goes through the proxy that HttpClient.DefaultProxy names (by default the
// http_proxy setting). The request is done when the constructor returns.
using System;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        public string text = "";
        public string error;

        public WWW(string url)
        {
            try
            {
                using (var klijent = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                using (HttpResponseMessage odgovor = klijent.GetAsync(url).GetAwaiter().GetResult())
                {
                    text = odgovor.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!odgovor.IsSuccessStatusCode)
                    {
                        error = (int)odgovor.StatusCode + " " + odgovor.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
            {
                error = e.Message;
            }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }
}
