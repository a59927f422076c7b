/*
 * Highlights the [code language=...] blocks in the FormattedBody of weblog and forum posts as they
 * are created, updated or shown; Init must run to attach the handler.
 */
using System.Xml;
using CommunityServer.Components;
namespace Valbeto.FreeTextBoxWraper
{
	public class CodeHighlightingModule:ICSModule
	{
		public CodeHighlightingModule()
		{
		}
		private void csa_PreRenderPost(IContent content, CSPostEventArgs e)
		{
			if ((e.ApplicationType == ApplicationType.Weblog || e.ApplicationType == ApplicationType.Forum) &&
				(e.State ==ObjectState.Create || e.State ==ObjectState.Update || e.State ==ObjectState.Runtime))
			{
				Post p=content as Post;
				CodeBlockHighlighter _cbh=new CodeBlockHighlighter();
				// The body is treated as HTML-encoded, so each block's code goes through
				// GetCleanInput before highlighting.
				_cbh.InputIsHtmlEncoded=true;
				p.FormattedBody=_cbh.Highlight(p.FormattedBody,true);
			}
		}
		
		public void Init(CSApplication csa, XmlNode node)
		{
			csa.PreRenderPost+=new CSPostEventHandler(csa_PreRenderPost);
		}



	}
}
