/*
 * Supplies an editor variant that rebuilds its toolbars in a fixed order, clearing any toolbars
 * already present first.
 */
using System.ComponentModel;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommunityServer.Components;
using CommunityServer.Controls; 
using FreeTextBoxControls; 
using Valbeto.FreeTextBoxWraper;
namespace Valbeto.FreeTextBoxWraper
{
	[CommunityServer.Controls.Editor("HTML Rich Editor (for Editors)", "Editor focused WYSIWYG editor")]
	public class FTBEditor : FTB
	{

		protected override void CreateToolBars() 
		{ 
			Toolbars.Clear(); 

			Toolbars.Add(LayoutToolbar()); 
			Toolbars.Add(EditToolBar()); 
			Toolbars.Add(FormatingToolBar()); 
			Toolbars.Add(ParagraphToolBar()); 
			Toolbars.Add(TablesToolBar()); 
			Toolbars.Add(GeneralToolbar()); 
			// The smileys toolbar is added last, and only when SmiliesToolbar returns one.
			if (SmiliesToolbar() != null) 
				Toolbars.Add(SmiliesToolbar()); 

		} 


	}
}
