/*
 * Defines FreeTextBox toolbar buttons and drop-down lists whose ScriptBlock holds client-side
 * JavaScript run against the editor (this.ftb). Several insert [code language=...] tags matching
 * the BBCode pattern that CodeBlockHighlighter later turns into highlighted HTML. Others open
 * dialogs or insert media, smileys or gallery images. The code-language list is read from the
 * highlighter configuration, with a fixed fallback.
 */
using System;
using System.Collections;
using System.Drawing.Design; 
using System.Web; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using CommunityServer;
using CommunityServer.Components;
using CommunityServer.Controls;
using FreeTextBoxControls;
using System.Xml;
using System.IO;
using System.Text;
using Aylar.Highlight;


namespace Valbeto.FreeTextBoxWraper
{
	public class ASPButton : ToolbarButton
	{
		public ASPButton() : base("ASP/ASP.NET code","FTB_ASPCodeBlock","button_aspaspnet")
		{
			
			ScriptBlock = "this.ftb.SurroundHtml('[code language=\"ASPX\"]','[/code]');";
		}
	}
	public class ContentSelectorButton : ToolbarButton
	{
		public ContentSelectorButton(string clientID) : base(ResourceManager.GetString("ContentSelector_Title"),"insertimagefromgallery")
		{
			// The callback appends the selector's content value to the editor's current HTML,
			// reaching the editor through FTB_API by its client ID.
			ScriptBlock = ContentSelector.GetOpenScript("FTB_API['" + clientID + "'].SetHtml(FTB_API['" + clientID + "'].GetHtml() + content);");
		}		
	}	
	public class InsertCode : ToolbarButton
	{
		public InsertCode() : base("Insert Code Snippet","insertcode")
		{
			ScriptBlock = "this.ftb.InsertCode();";
		}
	}

	public class InsertEmoticons : ToolbarButton
	{
		public InsertEmoticons() : base("Insert Emoticon!","InsertEmoticons")
		{
			ScriptBlock = "this.ftb.InsertEmoticons();";
		}
	}

	public class InsertFlash : ToolbarButton
	{
		public InsertFlash() : base("Insert Flash Movie","insertflash")
		{
			ScriptBlock = "this.ftb.InsertFlash();";
		}
	}

	public class InsertImageFromCustomGallery : ToolbarButton
	{
		public InsertImageFromCustomGallery(String imageGalleryPath) : base ("Insert Image From Gallery","insertimagefromgallery")
		{
		  ScriptBlock = "this.ftb.imageGalleryPath=\"" + imageGalleryPath.Replace("//","/") + "\";";

		  if (!CSContext.Current.User.IsAnonymous)
		  {
			  // Signed-in users get their own subfolder if it exists on disk; e.g. path "/images/"
			  // and user "user1" give "/images//user1", which is collapsed to "/images/user1"
			  // before MapPath.
			  string imgGalleryPath = imageGalleryPath + "/" + CSContext.Current.User.Username;
			  if(System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(imgGalleryPath.Replace("//","/"))))
			  {
				  ScriptBlock = "this.ftb.imageGalleryPath=\"" + imgGalleryPath.Replace("//","/") + "\";";
			  }
		  }
		  
			// Every {0} in the editor's gallery URL is replaced by the chosen path, the editor id
			// is appended, and the gallery opens in a 700 by 600 popup.
			ScriptBlock += "var url=this.ftb.imageGalleryUrl.replace(/\\{0\\}/g,this.ftb.imageGalleryPath) + \"&ftb=\" + this.ftb.id; var gallery=window.open(url,'gallery','width=700,height=600,toolbars=0,resizable=1');gallery.focus();";

		}
	}

	public class InsertMedia : ToolbarButton
	{
		public InsertMedia() : base("Insert Windows Media Object","insertmedia")
		{
			ScriptBlock = "this.ftb.InsertMedia();";
		}
	}

	public class InsertReal : ToolbarButton
	{
		public InsertReal() : base("Insert Real Player Object","insertreal")
		{
			ScriptBlock = "this.ftb.InsertReal();";
		}
	}

	public class TSQLButton : ToolbarButton
	{
		public TSQLButton() : base("T-SQL code","FTB_SQLCodeBlock","button_tsql")
		{
			ScriptBlock = "this.ftb.SurroundHtml('[code language=\"T-SQL\"]','[/code]');";
		}
	}
	public class InsertCodeBlockDropDownList : ToolbarDropDownList
	{
		public InsertCodeBlockDropDownList() : base(ResourceManager.GetString("InsertCodeBlock"))
		{
			XmlDocument _doc=new XmlDocument();
			ArrayList _languages=new ArrayList();
			// The chosen option's value becomes the language attribute of the surrounding tags,
			// and the list then returns to its first entry.
			ScriptBlock = "this.ftb.SurroundHtml('[code language=\"' + this.list.options[this.list.selectedIndex].value + '\"]','[/code]');this.list.selectedIndex = 0;";

			try
			{
				_doc=Aylar.Highlight.Global.GetConfiguration(string.Empty);
				XmlNodeList _nl=_doc.SelectNodes("//definition");
				foreach(XmlNode node in _nl)
				{
					
					// Each definition element's name attribute becomes an entry; a missing
					// attribute throws and sends control to the fallback, and names already added
					// stay in the list.
					_languages.Add(node.Attributes["name"].Value);
				}
			}
			catch
			{
				// This is the fallback used when the configuration can't be read or queried.
				_languages.Add("ASPX");
				_languages.Add("C#");
				_languages.Add("JScript");
				_languages.Add("T-SQL");
				_languages.Add("VB.NET");
			}
			foreach(string lang in _languages)
			{
				Items.Add(GetItem(lang));
			}
		}
		private ToolbarListItem GetItem(string language)
		{
			// The label and the value are both the language name, so the value is what the script
			// writes into the tag.
			return new ToolbarListItem(language,language);
		}

	}
	public class InsertSmileyDropDownList : ToolbarDropDownList
	{
		public InsertSmileyDropDownList() : base("Insert Smiley")
		{
			ScriptBlock = "this.ftb.InsertHtml(this.list.options[this.list.options.selectedIndex].value);";
			ArrayList _smilies=Smilies.GetSmilies( true);

			foreach(Smiley smiley in _smilies)
			{
				Items.Add(GetItem(smiley));
			}
		}
		private ToolbarListItem GetItem(Smiley smiley)
		{
			// E.g. text "Smile" and code ":)" show "Smile - :)" and insert "[:)]" into the editor.
			return new ToolbarListItem(smiley.SmileyText + " - " + smiley.SmileyCode, "[" + smiley.SmileyCode + "]");
		}		
	}

}
