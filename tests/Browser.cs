using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace Tests
{
    // One visitor of the site that test.sh started: a cookie jar, the last page and its address.
    public class Browser
    {
        private static readonly Uri Site = new Uri("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "8090") + "/");
        private readonly CookieContainer cookies = new CookieContainer();
        public string Page;
        public Uri Url;

        public string Get(string path)
        {
            return Send(new Uri(Site, path), null);
        }

        // Posts the last page's form back: its hidden fields, then the given control IDs and values.
        public string Post(params string[] fields)
        {
            var form = HttpUtility.ParseQueryString("");
            foreach (Match hidden in Regex.Matches(Page, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[hidden.Groups[1].Value] = HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[Name(fields[i])] = fields[i + 1];
            }
            var action = Regex.Match(Page, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value;
            return Send(new Uri(Url, HttpUtility.HtmlDecode(action)), form.ToString());
        }

        // A control's full name on the page, or the ID itself for a field such as __EVENTTARGET.
        public string Name(string id)
        {
            var match = Regex.Match(Page, "(?:name=\"|__doPostBack\\(&#39;)((?:[^\"&]*\\$)?" + Regex.Escape(id) + ")(?:\"|&#39;)");
            return match.Success ? match.Groups[1].Value : id;
        }

        private string Send(Uri url, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            // Followed here, since Mono's own redirects drop the cookies that a redirect sets.
            request.AllowAutoRedirect = false;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(body);
                }
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var location = response.Headers["Location"];
                if (location != null)
                {
                    return Send(new Uri(url, location), null);
                }
                Url = response.ResponseUri;
                return Page = reader.ReadToEnd();
            }
        }
    }
}
