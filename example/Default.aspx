<%@ Page Language="C#" ValidateRequest="false" %>
<%@ Register TagPrefix="v" Namespace="Valbeto.FreeTextBoxWraper" Assembly="Valbeto.FreeTextBoxWraper" %>
<%@ Import Namespace="CommunityServer.Components" %>
<%@ Import Namespace="Valbeto.FreeTextBoxWraper" %>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		CSContext.Current.User.Username = Request.QueryString["user"];
		if (Smilies.GetSmilies(false).Count == 0)
			Smilies.GetSmilies(false).Add(new Smiley { SmileyText = "Smile", SmileyCode = ":)" });
	}
	void Post_Click(object sender, EventArgs e)
	{
		CSApplication csa = new CSApplication();
		new CodeHighlightingModule().Init(csa, null);
		Post post = new Post { FormattedBody = Body.Text };
		csa.RenderPost(post, ObjectState.Create, ApplicationType.Weblog);
		Result.Text = post.FormattedBody;
	}
</script>
<html>
<body>
	<form runat="server">
		<v:FTBEditor ID="Body" runat="server" />
		<asp:Button ID="PostButton" Text="Post" OnClick="Post_Click" runat="server" />
		<asp:Literal ID="Result" runat="server" />
	</form>
</body>
</html>
