// Stand-in for FreeTextBox, the rich text control: renders toolbars and a textarea, not its browser-side editor script.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace FreeTextBoxControls
{
	public class ToolbarItem
	{
		public string Title;
		public string ScriptBlock;
	}
	public class ToolbarButton : ToolbarItem
	{
		/// <summary>
		/// The name is ignored here, and the overload below also ignores buttonImage; in
		/// FreeTextBox these set the button's command name and its image.
		/// </summary>
		public ToolbarButton(string title, string name)
		{
			Title = title;
		}
		public ToolbarButton(string title, string name, string buttonImage) : this(title, name)
		{
		}
	}
	public class ToolbarListItem
	{
		public string Text;
		public string Value;
		public ToolbarListItem(string text, string value)
		{
			Text = text;
			Value = value;
		}
	}
	public class ToolbarDropDownList : ToolbarItem
	{
		public List<ToolbarListItem> Items = new List<ToolbarListItem>();
		public ToolbarDropDownList(string title)
		{
			Title = title;
		}
	}
	public class Toolbar
	{
		public List<ToolbarItem> Items = new List<ToolbarItem>();
	}
	public class FreeTextBox : WebControl, IPostBackDataHandler
	{
		public List<Toolbar> Toolbars = new List<Toolbar>();
		public string Text = "";
		public string ImageGalleryPath = "~/images/";
		protected override void Render(HtmlTextWriter writer)
		{
			foreach (Toolbar toolbar in Toolbars)
			{
				writer.RenderBeginTag("div");
				foreach (ToolbarItem item in toolbar.Items)
				{
					ToolbarDropDownList list = item as ToolbarDropDownList;
					if (list == null)
					{
						writer.AddAttribute("type", "button");
						writer.AddAttribute("value", item.Title);
						writer.AddAttribute("onclick", item.ScriptBlock);
						writer.RenderBeginTag("input");
					}
					else
					{
						writer.AddAttribute("onchange", item.ScriptBlock);
						writer.RenderBeginTag("select");
						RenderOption(writer, new ToolbarListItem(list.Title, ""));
						foreach (ToolbarListItem option in list.Items)
							RenderOption(writer, option);
					}
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			writer.AddAttribute("name", UniqueID);
			writer.RenderBeginTag("textarea");
			writer.WriteEncodedText(Text);
			writer.RenderEndTag();
		}
		private void RenderOption(HtmlTextWriter writer, ToolbarListItem option)
		{
			writer.Write("<option value=\"{0}\">{1}</option>", HttpUtility.HtmlAttributeEncode(option.Value), HttpUtility.HtmlEncode(option.Text));
		}
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			Text = postCollection[postDataKey];
			return false;
		}
		public void RaisePostDataChangedEvent()
		{
		}
	}
}
