/*
 * Gives editor subclasses ready-made FreeTextBox toolbars. A subclass implements CreateToolBars,
 * and Render calls it just before the base control draws, so whatever it sets up is in place at
 * render time. The command toolbars come from one helper that turns each name into a button
 * running the lower-cased command through the editor's ExecuteCommand. The general and smilies
 * toolbars hold prebuilt item classes instead.
 */
using System.Web.UI;
using CommunityServer.Components;
using FreeTextBoxControls;
namespace Valbeto.FreeTextBoxWraper
{
	public abstract class FTB : FreeTextBox
	{
		protected abstract void CreateToolBars();
		protected override void Render(HtmlTextWriter writer)
		{
			// This runs on every render, so CreateToolBars is called again each time the control
			// is drawn.
			CreateToolBars();
			base.Render(writer);
		}
		private Toolbar CommandToolbar(params string[] commands)
		{
			Toolbar toolbar = new Toolbar();
			foreach (string command in commands)
			{
				ToolbarButton button = new ToolbarButton(command, command);
				// For example, "JustifyLeft" gives the script
				// this.ftb.ExecuteCommand('justifyleft'), while the button title keeps the name as
				// given.
				button.ScriptBlock = "this.ftb.ExecuteCommand('" + command.ToLower() + "');";
				toolbar.Items.Add(button);
			}
			return toolbar;
		}
		protected Toolbar LayoutToolbar()
		{
			return CommandToolbar("JustifyLeft", "JustifyCenter", "JustifyRight");
		}
		protected Toolbar EditToolBar()
		{
			return CommandToolbar("Cut", "Copy", "Paste", "Undo", "Redo");
		}
		protected Toolbar FormatingToolBar()
		{
			return CommandToolbar("Bold", "Italic", "Underline", "StrikeThrough");
		}
		protected Toolbar ParagraphToolBar()
		{
			return CommandToolbar("InsertOrderedList", "InsertUnorderedList", "Indent", "Outdent");
		}
		protected Toolbar TablesToolBar()
		{
			return CommandToolbar("InsertTable", "InsertTableRow", "InsertTableColumn");
		}
		protected Toolbar GeneralToolbar()
		{
			Toolbar toolbar = new Toolbar();
			// The gallery item gets ImageGalleryPath and the content selector gets ClientID as
			// they stand when this is called.
			toolbar.Items.AddRange(new ToolbarItem[] { new InsertImageFromCustomGallery(ImageGalleryPath), new ContentSelectorButton(ClientID), new InsertFlash(), new InsertMedia(), new InsertReal(), new InsertCode(), new ASPButton(), new TSQLButton(), new InsertCodeBlockDropDownList() });
			return toolbar;
		}
		protected Toolbar SmiliesToolbar()
		{
			// With an empty smiley list the caller gets null rather than an empty toolbar.
			if (Smilies.GetSmilies(true).Count == 0)
				return null;
			Toolbar toolbar = new Toolbar();
			toolbar.Items.Add(new InsertEmoticons());
			toolbar.Items.Add(new InsertSmileyDropDownList());
			return toolbar;
		}
	}
}
