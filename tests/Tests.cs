/*
 * Runs the add-on against the stubbed host: posts go through a CSApplication after the
 * highlighting module's Init, and the editor is rendered to a string and searched. Weblog and
 * forum posts that are created or shown at runtime come out highlighted, while gallery posts and
 * deletions keep their body. The editor tests share the static smiley list, so each clears it
 * first.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using CommunityServer.Components;
using Valbeto.FreeTextBoxWraper;
using Xunit;
public class Tests
{
	/// <summary>
	/// The code is HTML-encoded as a posted body would be; the expected output keeps &amp;lt; and
	/// turns the newline into &lt;br /&gt;.
	/// </summary>
	const string Body = "Hi [code language=\"C#\"]if (a &lt; b)\nb();[/code] bye";
	static string RenderPost(ObjectState state, ApplicationType applicationType)
	{
		CSApplication csa = new CSApplication();
		new CodeHighlightingModule().Init(csa, null);
		Post post = new Post { FormattedBody = Body };
		csa.RenderPost(post, state, applicationType);
		return post.FormattedBody;
	}
	[Fact]
	public void HighlightsCodeInWeblogAndForumPosts()
	{
		string html = RenderPost(ObjectState.Create, ApplicationType.Weblog);
		Assert.Equal("Hi <pre style='background-color:#EEEEEE;border:1px solid black;padding:4px;'><span style=\"color:#0000FF;\">if</span> (a &lt; b)<br />b();</pre> bye", html);
		Assert.Equal(html, RenderPost(ObjectState.Runtime, ApplicationType.Forum));
	}
	[Fact]
	public void LeavesOtherPostsAlone()
	{
		Assert.Equal(Body, RenderPost(ObjectState.Create, ApplicationType.Gallery));
		Assert.Equal(Body, RenderPost(ObjectState.Delete, ApplicationType.Weblog));
	}
	static string RenderEditor()
	{
		StringWriter html = new StringWriter();
		new FTBEditor { ID = "Body" }.RenderControl(new HtmlTextWriter(html));
		return html.ToString();
	}
	[Fact]
	public void EditorShowsTheAddOnsButtons()
	{
		Smilies.GetSmilies(false).Clear();
		Smilies.GetSmilies(false).Add(new Smiley { SmileyText = "Smile", SmileyCode = ":)" });
		string html = RenderEditor();
		// Each toolbar renders as one div: six toolbars plus the smilies one.
		Assert.Equal(7, Regex.Matches(html, "<div>").Count);
		Assert.Contains("[code language=&quot;ASPX&quot;]", html);
		Assert.Contains("[code language=&quot;T-SQL&quot;]", html);
		foreach (string language in new[] { "ASPX", "C#", "JScript", "T-SQL", "VB.NET" })
			Assert.Contains("<option value=\"" + language + "\">" + language + "</option>", html);
		// The quotes show as &#39; because the onclick attribute is HTML-encoded; 'Body' is the ID
		// set in RenderEditor.
		Assert.Contains("FTB_API[&#39;Body&#39;].SetHtml(FTB_API[&#39;Body&#39;].GetHtml() + content);", html);
		Assert.Contains("<option value=\"[:)]\">Smile - :)</option>", html);
	}
	[Fact]
	public void EditorLeavesOutSmiliesWhenThereAreNone()
	{
		Smilies.GetSmilies(false).Clear();
		string html = RenderEditor();
		// SmiliesToolbar gives null with an empty list, which leaves one div fewer.
		Assert.Equal(6, Regex.Matches(html, "<div>").Count);
		Assert.DoesNotContain("Smiley", html);
		Assert.DoesNotContain("Emoticon", html);
	}
}
