/*
 * Drives a WebForms page over HTTP for tests. Open fetches the page into Html. PostBack rebuilds
 * the form from the current Html, posts it, and replaces Html with the response. The query methods
 * then read state back out of the latest Html by regex. Every member reads Html, so Open must come
 * first, and the one HttpClient carries cookies across all requests of a Browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace TurkeyHunts.Tests
{
	// Opens the page served by turkeyhunts.sh (TURKEYHUNTS_URL) and posts its form back as a
	// browser does: hidden fields, the enabled inputs and selects, and __EVENTTARGET.
	public class Browser
	{
		private static readonly string Url = Environment.GetEnvironmentVariable("TURKEYHUNTS_URL")
			?? "http://127.0.0.1:8088/WebForm1.aspx";
		/// <summary>
		/// The cookie container keeps any session cookie the server sets, so later posts reach the
		/// same server-side session as Open.
		/// </summary>
		private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

		public string Html { get; private set; }

		public Browser Open()
		{
			Html = client.GetStringAsync(Url).Result;
			return this;
		}

		public Browser PostBack(string target, params string[] fieldsAndValues)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			// Each input posts its name with its HTML-decoded value, or an empty string when it
			// has no value attribute. Inputs with a disabled attribute are left out.
			foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
			{
				if (!input.Value.Contains(" disabled="))
					form[Attribute(input.Value, "name")] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			// The pattern needs name to be the first attribute of the select, and the captured
			// name feeds Selected.
			foreach (Match select in Regex.Matches(Html, "<select name=\"(\\w+)\"[^>]*>"))
			{
				if (!select.Value.Contains(" disabled="))
					form[select.Groups[1].Value] = Selected(select.Groups[1].Value);
			}
			// Set after the page fields and before the caller's pairs, so a caller pair can still
			// override it.
			form["__EVENTTARGET"] = target;
			// fieldsAndValues alternates name and value, for example ("ddlStates", "GA"). These
			// pairs are written last, so they win over what the page held.
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
				form[fieldsAndValues[i]] = fieldsAndValues[i + 1];
			HttpResponseMessage response = client.PostAsync(Url, new FormUrlEncodedContent(form)).Result;
			Html = response.Content.ReadAsStringAsync().Result;
			// The failure message is the response HTML, so a server error page shows in the test
			// output.
			Assert.True(response.IsSuccessStatusCode, Html);
			return this;
		}

		public string[] Options(string name)
		{
			// Returns the option texts in page order, not their value attributes.
			return Regex.Matches(Select(name), "<option[^>]*>([^<]*)</option>").Cast<Match>()
				.Select(m => m.Groups[1].Value).ToArray();
		}

		public string Selected(string name)
		{
			// Matches only when selected comes directly before value in the option tag. It gives
			// null when no option is selected.
			Match option = Regex.Match(Select(name), "<option selected=\"selected\" value=\"([^\"]*)\"");
			return option.Success ? option.Groups[1].Value : null;
		}

		public string Value(string id)
		{
			return WebUtility.HtmlDecode(Attribute(Tag(id), "value") ?? "");
		}

		public bool ReadOnly(string id)
		{
			return Tag(id).Contains("readonly");
		}

		public bool Shown(string id)
		{
			return Tag(id) != null;
		}

		public bool Enabled(string id)
		{
			// Counts the element as disabled when its tag holds the aspNetDisabled class marker or
			// a disabled attribute.
			return !Regex.IsMatch(Tag(id), "aspNetDisabled| disabled=");
		}

		public string Text(string id)
		{
			// Captures the text between the element's opening tag and the next tag. If nothing
			// matches, Groups[1].Value is an empty string.
			return Regex.Match(Html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;
		}

		private string Select(string name)
		{
			return Regex.Match(Html, "<select name=\"" + name + "\".*?</select>", RegexOptions.Singleline).Value;
		}

		private string Tag(string id)
		{
			// Returns the first opening tag that carries the id, or null, which is what Shown
			// tests for.
			Match tag = Regex.Match(Html, "<\\w+ [^>]*id=\"" + id + "\"[^>]*>");
			return tag.Success ? tag.Value : null;
		}

		private static string Attribute(string tag, string name)
		{
			Match attribute = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
			return attribute.Success ? attribute.Groups[1].Value : null;
		}
	}
}
