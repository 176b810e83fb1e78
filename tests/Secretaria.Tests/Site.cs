/*
 * Drives the running site over HTTP the way a browser does and gives the tests direct database
 * access. Get fetches a page. Post rebuilds that page's form from its HTML, replaces the event
 * fields and any overridden fields, and sends the form back to the same URL. Both Get and Post go
 * through Send, which uses one shared cookie container, so session state carries from call to
 * call. Value, Script, Rows and Alert read results out of the returned HTML with regular
 * expressions. Test parallelization is off because all tests share one site and one database.
 */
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
		/// <summary>
		/// Static, so every page in every test run shares one cookie session.
		/// </summary>
		static readonly CookieContainer Cookies = new CookieContainer();

		public string Url { get; private set; }
		public string Html { get; private set; }
		public string ContentType { get; private set; }
		public string Disposition { get; private set; }

		public string Location { get; private set; }
		/// <summary>
		/// The HTML with entities decoded, for checks on messages that contain accented characters.
		/// </summary>
		public string Text { get { return WebUtility.HtmlDecode(Html); } }

		public static WebPage Get(string Path, string Referer = Site + "/Default.aspx") {
			return Send(Site + Path, Referer, null);
		}

		// Posts the form back as a browser does: its fields, then Target/Argument naming the event, then
		// Values, "name=value" pairs (an image button is clicked by posting "name.x=1", a file is
		// uploaded by "name=@path").
		public WebPage Post(string Target, string Argument = "", params string[] Values) {
			var form = new List<KeyValuePair<string, string>>();
			// Each match is one field tag. For a select, the optional group runs through the
			// closing tag so its options can be searched. For a textarea, the group takes the text
			// up to the next tag.
			foreach (Match tag in Regex.Matches(Html, "<(input|select|textarea)[^>]*>((?<=<select[^>]*>).*?</select>|(?<=<textarea[^>]*>)[^<]*)?", RegexOptions.Singleline)) {
				string name = Attribute(tag.Value, "name"), type = Attribute(tag.Value, "type") ?? "text";
				// Skips what a browser would not send: unnamed or disabled fields, image, submit
				// and file inputs, and unchecked check boxes and radio buttons. A button is
				// therefore posted only when it is named in Values.
				if (name == null || tag.Value.Contains(" disabled=") || type == "image" || type == "submit" || type == "file" || ((type == "checkbox" || type == "radio") && !tag.Value.Contains(" checked="))) continue;
				var selected = Regex.Match(tag.Value, "<option[^>]*selected=[^>]*>");
				// A select sends its selected option's value, or an empty string when none is
				// selected. A textarea sends its decoded text without leading line breaks. An
				// input sends its value attribute, or "on" for a check box that has none.
				var value = tag.Groups[1].Value == "select" ? (selected.Success ? Attribute(selected.Value, "value") : "")
					: tag.Groups[1].Value == "textarea" ? WebUtility.HtmlDecode(tag.Groups[2].Value.TrimStart('\r', '\n')) : Attribute(tag.Value, "value") ?? (type == "checkbox" ? "on" : "");
				form.Add(new KeyValuePair<string, string>(name, value));
			}
			// Each entry splits at its first '=', so a value may itself contain '='. An entry
			// without any '=' makes Substring throw.
			var values = Values.Select(v => new KeyValuePair<string, string>(v.Substring(0, v.IndexOf('=')), v.Substring(v.IndexOf('=') + 1))).ToList();
			// Page fields named in Values are removed so that each field is sent once, with the
			// override. The event fields are removed so this call's target and argument replace
			// them.
			form.RemoveAll(f => f.Key == "__EVENTTARGET" || f.Key == "__EVENTARGUMENT" || values.Any(v => v.Key == f.Key));
			form.Add(new KeyValuePair<string, string>("__EVENTTARGET", Target));
			form.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", Argument));
			// The form goes back to the page's own URL, which also serves as the Referer.
			return Send(Url, Url, form.Concat(values));
		}

		static string Attribute(string Tag, string Name) {
			// Only double-quoted attributes preceded by whitespace match, so the name cannot match
			// the tail of a longer attribute name. Returns null when the attribute is absent.
			var match = Regex.Match(Tag, "\\s" + Name + "=\"([^\"]*)\"");
			return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
		}

		static WebPage Send(string Url, string Referer, IEnumerable<KeyValuePair<string, string>> Form) {
			var request = (HttpWebRequest)WebRequest.Create(Url);
			request.CookieContainer = Cookies;
			if (Referer != null) request.Referer = Referer;
			request.UserAgent = "Mozilla/5.0 (X11; Linux) Chrome/120.0";
			request.Timeout = 120000;
			// Redirects come back as responses rather than being followed, which is how tests read
			// Location.
			request.AllowAutoRedirect = false;
			if (Form != null) {
				var boundary = "----form" + Guid.NewGuid().ToString("N");
				request.Method = "POST";
				request.ContentType = "multipart/form-data; boundary=" + boundary;
				using (var body = new MemoryStream()) {
					foreach (var field in Form) {
						// A value beginning with @ is a file path. The file's bytes are sent under
						// its file name.
						var file = field.Value.StartsWith("@") ? field.Value.Substring(1) : null;
						var head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"" + (file == null ? "" : "; filename=\"" + System.IO.Path.GetFileName(file) + "\"\r\nContent-Type: application/octet-stream") + "\r\n\r\n";
						var bytes = Encoding.UTF8.GetBytes(head).Concat(file == null ? Encoding.UTF8.GetBytes(field.Value) : File.ReadAllBytes(file)).Concat(Encoding.UTF8.GetBytes("\r\n")).ToArray();
						body.Write(bytes, 0, bytes.Length);
					}
					var end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
					body.Write(end, 0, end.Length);
					using (var stream = request.GetRequestStream()) body.WriteTo(stream);
				}
			}
			// HttpWebRequest throws WebException on an error status, so a page that fails on the
			// server fails the test here.
			using (var response = (HttpWebResponse)request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				return new WebPage { Url = response.ResponseUri.ToString(), Html = reader.ReadToEnd(), ContentType = response.ContentType, Disposition = response.Headers["Content-Disposition"], Location = response.Headers["Location"] };
		}

		// The value of the input with this id.
		public string Value(string Id) {
			var tag = Regex.Match(Html, "<input[^>]*id=\"" + Id + "\"[^>]*>");
			// Returns null when no input has this id, and an empty string when the input has no
			// value attribute.
			return tag.Success ? Attribute(tag.Value, "value") ?? "" : null;
		}

		public string Script(string Function) {
			// Returns the first single-quoted argument of a call to Function. The parenthesis must
			// follow the name directly, so asking for Navigate does not match NavigatePopup.
			var match = Regex.Match(Html, Function + "\\('([^']*)'");
			return match.Success ? match.Groups[1].Value : null;
		}

		// The texts of the grid's data rows, cell by cell.
		public List<string[]> Rows(string Grid = "Grid1") {
			// Only rows whose id is the grid name, then _r and digits, are kept, so header, filter
			// and insert rows are left out. Cells keep any inner markup, with entities decoded.
			return Regex.Matches(Html, "<tr id=\"" + Grid + "_r\\d+\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
				.Select(row => Regex.Matches(row.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value)).ToArray()).ToList();
		}

		/// <summary>
		/// Returns the double-quoted argument of the first alert call, with its JavaScript escapes
		/// undone.
		/// </summary>
		public string Alert { get { var m = Regex.Match(Html, "alert\\((\".*?\")\\);"); return m.Success ? Regex.Unescape(m.Groups[1].Value.Trim('"')) : null; } }
	}

	public static class Db {
		public static readonly DataAccessObject Dao = new DataAccessObject("bririvik_bravotra");

		public static void Execute(string Sql, params object[] Values) { Dao.Execute(Sql, Values); }
		public static object Scalar(string Sql, params object[] Values) { return Dao.Scalar(Sql, Values); }
	}
}
