using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using COMPONENTS.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Secretaria.Tests {
	// The running site (./start.sh) driven as a browser does: GET with a Referer, then post the form
	// back with its fields and an event.
	public class WebPage {
		public const string Site = "http://127.0.0.1:8080";
		static readonly CookieContainer Cookies = new CookieContainer();

		public string Url { get; private set; }
		public string Html { get; private set; }
		public string ContentType { get; private set; }
		public string Disposition { get; private set; }

		public static WebPage Get(string Path, string Referer = Site + "/Default.aspx") {
			return Send(Site + Path, Referer, null);
		}

		// Posts the form back: Target/Argument name the event; Values are "name=value" pairs (an image
		// button is clicked by posting "name.x=1").
		public WebPage Post(string Target, string Argument = "", params string[] Values) {
			var form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(Html, "<input[^>]*>")) {
				var type = Attribute(input.Value, "type") ?? "text";
				if ((type == "hidden" || type == "text") && Attribute(input.Value, "name") != null)
					form[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? "";
			}
			form["__EVENTTARGET"] = Target;
			form["__EVENTARGUMENT"] = Argument;
			foreach (var pair in Values) form[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
			return Send(Url, Url, string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
		}

		static string Attribute(string Tag, string Name) {
			var match = Regex.Match(Tag, "\\s" + Name + "=\"([^\"]*)\"");
			return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
		}

		static WebPage Send(string Url, string Referer, string Body) {
			var request = (HttpWebRequest)WebRequest.Create(Url);
			request.CookieContainer = Cookies;
			request.Referer = Referer;
			request.UserAgent = "Mozilla/5.0 (X11; Linux) Chrome/120.0";
			request.Timeout = 120000;
			if (Body != null) {
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				var bytes = Encoding.UTF8.GetBytes(Body);
				using (var stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
			}
			using (var response = (HttpWebResponse)request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				return new WebPage { Url = response.ResponseUri.ToString(), Html = reader.ReadToEnd(), ContentType = response.ContentType, Disposition = response.Headers["Content-Disposition"] };
		}

		// The texts of the grid's data rows, cell by cell.
		public List<string[]> Rows(string Grid = "Grid1") {
			return Regex.Matches(Html, "<tr id=\"" + Grid + "_r\\d+\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
				.Select(row => Regex.Matches(row.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value)).ToArray()).ToList();
		}

		public string Alert { get { var m = Regex.Match(Html, "alert\\((\".*?\")\\);"); return m.Success ? Regex.Unescape(m.Groups[1].Value.Trim('"')) : null; } }
	}

	public static class Db {
		public static readonly DataAccessObject Dao = new DataAccessObject("bririvik_bravotra");

		public static void Execute(string Sql, params object[] Values) { Dao.Execute(Sql, Values); }
		public static object Scalar(string Sql, params object[] Values) { return Dao.Scalar(Sql, Values); }
	}
}
