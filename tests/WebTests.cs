/*
 * Drives the web host over HTTP with a small cookie-keeping client and checks the sample pages it
 * serves. Browser.Get and Browser.Submit both go through Send, which records the final address in
 * Url, stores Set-Cookie values and follows 3xx responses itself. Submit resolves the form's
 * action against that Url, so it needs an earlier Get or Submit on the same instance. Tests chain
 * calls on one Browser, so cookies, view state and the current address carry from each response to
 * the next request. Inner pulls an element's text by id from the returned HTML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    // A browser for the web host (./run web): keeps cookies, follows redirects, posts forms with their hidden fields.
    public class Browser
    {
        /// <summary>
        /// Base for Get only. Submit and redirects resolve against the current Url instead.
        /// </summary>
        public const string Host = "http://localhost/";
        /// <summary>
        /// Maps each name to its value, one entry per name. A later Set-Cookie with the same name
        /// overwrites the earlier value, and no entry is ever removed.
        /// </summary>
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
        /// <summary>
        /// Address of the last request Send made, after any redirects. It is null until the first
        /// call.
        /// </summary>
        public string Url;

        public string Get(string url)
        {
            // Standard URI resolution: a relative url is appended to the root, while an absolute
            // one replaces it.
            return Send(new Uri(new Uri(Host), url).ToString(), null);
        }

        // Posts the page's form: its hidden fields (__VIEWSTATE and the like) and the given name=value pairs.
        public string Submit(string page, params string[] fields)
        {
            // Sends every hidden input on the page, from any form, in page order, followed by the
            // caller's fields. A name given twice is sent twice.
            var values = Regex.Matches(page, "<input[^>]*type=\"hidden\"[^>]*>").Cast<Match>()
                .Select(m => Attribute(m.Value, "name") + "=" + Attribute(m.Value, "value")).Concat(fields);
            // Each pair splits at its first = only, so values may themselves contain =. Each field
            // must contain = because the second part is read. "userName=" sends an empty value.
            string body = string.Join("&", values.Select(f => f.Split(new[] { '=' }, 2))
                .Select(f => Uri.EscapeDataString(f[0]) + "=" + Uri.EscapeDataString(f[1])));
            // Takes the first <form> tag's action and decodes entities such as &amp;. It then
            // resolves the action against the current Url, so a relative action like ./page.aspx
            // posts back into the page's own folder.
            return Send(new Uri(new Uri(Url), WebUtility.HtmlDecode(Attribute(Regex.Match(page, "<form[^>]*>").Value, "action"))).ToString(), body);
        }

        static string Attribute(string tag, string name)
        {
            // The leading space stops name from matching the tail of a longer attribute such as
            // data-name. Only double-quoted values are read, and a missing attribute gives an
            // empty string.
            return WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
        }

        string Send(string url, string body)
        {
            // Url is set before the request goes out, so after a redirect chain it holds the last
            // address requested.
            var request = (HttpWebRequest)WebRequest.Create(Url = url);
            // Send follows redirects itself, so cookies set on a 3xx response are stored and go
            // out with the following request.
            request.AllowAutoRedirect = false;
            // Every stored cookie goes with every request, joined as name=value pairs, whatever
            // the path.
            request.Headers[HttpRequestHeader.Cookie] = string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value));
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (var stream = request.GetRequestStream())
                    stream.Write(Encoding.UTF8.GetBytes(body), 0, Encoding.UTF8.GetByteCount(body));
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            {
                // The header may join several cookies with commas. The pattern takes each
                // name=value at the start or after ", ", and a name may not begin with a space,
                // comma, = or ;, so attributes after a semicolon are skipped. A comma inside an
                // expires date is followed by text with no = before the next ;, so it yields no
                // match.
                foreach (Match c in Regex.Matches(response.Headers["Set-Cookie"] ?? "", "(?:^|, )([^=;, ][^=;,]*)=([^;]*)"))
                    cookies[c.Groups[1].Value] = c.Groups[2].Value;
                // Any 3xx is followed with a body-less GET, even after a POST, with Location
                // resolved against the address just requested.
                if ((int)response.StatusCode / 100 == 3)
                    return Send(new Uri(new Uri(url), response.Headers["Location"]).ToString(), null);
                return new StreamReader(response.GetResponseStream()).ReadToEnd();
            }
        }
    }

    // The web parts, over HTTP on the host that ./run web starts (.ci/run starts it before the tests).
    public class WebTests
    {
        static string Inner(string page, string id)
        {
            // Reads text up to the element's first child tag. Content that starts with markup, or
            // an id that is absent, gives an empty string.
            return Regex.Match(page, "id=\"" + id + "\">([^<]*)<").Groups[1].Value;
        }

        [Theory]
        [InlineData("HiddenVariableStateExample/", false)]
        [InlineData("CookieExample/", true)]
        [InlineData("QueryStringExample/", false)]
        public void NameFormGreets(string url, bool greetsOnNextVisit)
        {
            var browser = new Browser();
            // The first submit posts an empty name, so the form must come back still asking, with
            // no thank-you.
            string page = browser.Submit(browser.Get(url), "userName=", "submitButton=Submit");
            Assert.Contains("name=\"userName\"", page);
            Assert.DoesNotContain("Thank you", page);

            page = browser.Submit(page, "userName=Ann", "submitButton=Submit");
            // For the cookie page the greeting is checked on a fresh Get, which carries the
            // cookies stored from the post.
            if (greetsOnNextVisit)
                page = browser.Get(url);
            Assert.Contains("<span id=\"userGreeting\">Thank you Ann for entering your name.</span>", page);
            // Once the greeting shows, the form's input and button are gone.
            Assert.DoesNotContain("name=\"userName\"", page);
            Assert.DoesNotContain("submitButton", page);
        }

        [Fact]
        public void P052_SecondRequestReadsCache()
        {
            var browser = new Browser();
            browser.Get("CacheSample/");
            // The first Get fills the cache. Only the second is checked, and it must report Cache
            // as its source.
            string page = browser.Get("CacheSample/");
            Assert.Equal("Cache", Inner(page, "SourceCell"));
            Assert.Equal("Some data that should be cached.", Inner(page, "DataCell"));
        }

        [Fact]
        public void P055_CaptionFlagAndHindiFormats()
        {
            // Expected strings are built from the test machine's own hi-IN culture data, so they
            // match only if the server formats with the same data.
            var hindi = new CultureInfo("hi-IN");
            string page = new Browser().Get("CultureResource/");
            Assert.StartsWith("Flag<BR><img src=\"images/flag.gif\"/><br>Canadian flag<BR><img src=\"images/flag-en-CA.gif\"/><br>", page);
            Assert.Contains(DateTime.Now.ToString("D", hindi) + " ", page);
            Assert.Contains("<br>" + 12.75.ToString("C", hindi) + "<html>", page);
            // Month and year come from DateTime.Now on the test side, so the server's page must be
            // rendered in the same month.
            Assert.Contains(">" + hindi.DateTimeFormat.GetMonthName(DateTime.Now.Month) + ", " + DateTime.Now.Year + "</td>", page);
        }

        [Fact]
        public void P058_RolesOfLoggedInUser()
        {
            var browser = new Browser();
            // A new Browser has no cookies, so the page sees an anonymous visitor.
            Assert.StartsWith("You are not an authenticated user.", browser.Get("CustomSecurity/default.aspx"));

            // The login post answers with a redirect, which Send follows, so page is the target
            // page.
            string page = browser.Submit(browser.Get("CustomSecurity/login.aspx"), "userName=ann", "loginButton=Log in");
            // Url holds the address after redirects, which shows the login landed on default.aspx.
            Assert.EndsWith("/CustomSecurity/default.aspx", browser.Url);
            Assert.StartsWith("You are authenticated.<br>Your name is : <b>ann</b><br>"
                + "You are in the Users Role? : False<BR>You are in the Administrators Role? : True<BR>"
                + "You are in both Administrators and Programmers : True<BR>"
                + "You are in Administrators, Programmers, and Users? : False<BR>", page);
        }

        [Fact]
        public void P074_ProductPageInSpanish()
        {
            string page = new Browser().Get("SampleHttpModule/custommodule/prod42.aspx");
            // The whole body must match exactly, with the price in es-ES currency format as the
            // test machine renders it.
            Assert.Equal("<html><body>The following is the detail for product ID 42<Br>This product costs: "
                + 49.99.ToString("C", new CultureInfo("es-ES")) + "<br></body></html>", page);
        }

        [Fact]
        public void P087_EachHelpControlSearches()
        {
            var browser = new Browser();
            string page = browser.Get("UserControlSample/");
            // Both instances of the control start with no request.
            Assert.Equal("No request was entered.", Inner(page, "HelpControl_topicBody"));
            Assert.Equal("No request was entered.", Inner(page, "AnotherHelpControl_topicBody"));

            // Each instance's text box name is prefixed with its control id and a colon, so one
            // submit posts both searches separately.
            page = browser.Submit(page, "HelpControl:searchRequestTextBox=deleg", "AnotherHelpControl:searchRequestTextBox=nothing");
            // The partial term deleg finds the delegate topic.
            Assert.Equal("delegate", Inner(page, "HelpControl_topicName"));
            Assert.StartsWith("A delegate declaration defines a reference type", Inner(page, "HelpControl_topicBody"));
            Assert.Equal("No topics were found by your request.", Inner(page, "AnotherHelpControl_topicBody"));

            // Swapping the terms shows each control's result follows its own box, not the earlier
            // post.
            page = browser.Submit(page, "HelpControl:searchRequestTextBox=nothing", "AnotherHelpControl:searchRequestTextBox=readonly");
            Assert.Equal("No topics were found by your request.", Inner(page, "HelpControl_topicBody"));
            Assert.Equal("readonly", Inner(page, "AnotherHelpControl_topicName"));
        }
    }
}
