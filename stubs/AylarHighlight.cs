// Stand-in for Aylar Highlight, the syntax highlighter: ColorCode does the highlighting.
using System.Web;
using System.Xml;
using ColorCode;
namespace Aylar.Highlight
{
	public class Global
	{
		public static string GetCleanInput(string code)
		{
			return HttpUtility.HtmlDecode(code);
		}
		public static XmlDocument GetConfiguration(string path)
		{
			XmlDocument doc = new XmlDocument();
			if (path == "")
				doc.Load(typeof(Global).Assembly.GetManifestResourceStream("Stubs.definitions.xml"));
			else
				doc.Load(path);
			return doc;
		}
	}
	public class Highlighter
	{
		public string Highlight(string code, string language)
		{
			foreach (XmlNode definition in Global.GetConfiguration("").SelectNodes("//definition"))
				if (definition.Attributes["name"].Value == language)
				{
					string html = new HtmlFormatter().GetHtmlString(code, Languages.FindById(definition.Attributes["colorcode"].Value));
					int start = html.IndexOf("<pre>") + 5;
					return html.Substring(start, html.LastIndexOf("</pre>") - start).Trim('\r', '\n');
				}
			return HttpUtility.HtmlEncode(code);
		}
	}
}
namespace Aylar.Highlight.Extensions
{
	public class CodeBlockHighlighter
	{
		public bool InputIsHtmlEncoded;
	}
}
