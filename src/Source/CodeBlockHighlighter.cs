/*
 * Turns language-tagged code blocks in post text into highlighted HTML: Highlight picks a BBCode
 * or HTML tag pattern and hands each match to CodeMatchHandler, which highlights the captured code
 * and wraps it in a styled pre block.
 */
using System;
using System.Text.RegularExpressions;
using Aylar.Highlight;
using Aylar.Highlight.Extensions;
namespace Valbeto.FreeTextBoxWraper
{
	class CodeBlockHighlighter:Aylar.Highlight.Extensions.CodeBlockHighlighter
	{
		public CodeBlockHighlighter()
		{
		}
		protected string CodeMatchHandler(Match m)
		{
			Aylar.Highlight.Highlighter   highlighter = new Highlighter();
			string language=m.Groups["language"].Value;
			string code=m.Groups["code"].Value;
			if(this.InputIsHtmlEncoded)
				code=Aylar.Highlight.Global.GetCleanInput(code);
			// The double newline is replaced first so that a blank line collapses to one break;
			// "a\n\nb" becomes "a<br />b", not two breaks.
			string highlightedCode =highlighter.Highlight(code, language).Replace("\n\n","<br />").Replace("\n","<br />");
			highlightedCode="<pre style='background-color:#EEEEEE;border:1px solid black;padding:4px;'>" + highlightedCode + "</pre>";
			return highlightedCode;
		}
		public string Highlight(string inCode,bool highlightBBCode)
		{
			Regex rCode;
			if(highlightBBCode)
				rCode=new Regex( "\\[code[\\s]+language=\"(?'language'[^\"]*?)\"\\](?'code'[\\w\\W]*?)\\[\\/code\\]");
			else
				rCode=new Regex( "<code[\\s]+language=\"(?'language'[^\"]*?)\">(?'code'[\\w\\W]*?)<\\/code>");
			MatchEvaluator evlCode = new MatchEvaluator(CodeMatchHandler);
			string highlightedPost=rCode.Replace( inCode, evlCode);
			return highlightedPost;
		}

	}
}
