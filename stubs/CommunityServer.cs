// Stand-in for Community Server, the host program that loads this add-on: not a rebuild.
using System;
using System.Collections;
using System.Xml;
namespace CommunityServer.Components
{
	public interface ICSModule
	{
		void Init(CSApplication csa, XmlNode node);
	}
	public interface IContent
	{
	}
	public class Post : IContent
	{
		public string FormattedBody;
	}
	public enum ObjectState { Create, Update, Runtime, Delete }
	public enum ApplicationType { Forum, Weblog, Gallery }
	public class CSPostEventArgs : EventArgs
	{
		public ObjectState State;
		public ApplicationType ApplicationType;
	}
	public delegate void CSPostEventHandler(IContent content, CSPostEventArgs e);
	public class CSApplication
	{
		public event CSPostEventHandler PreRenderPost;
		public void RenderPost(IContent content, ObjectState state, ApplicationType applicationType)
		{
			if (PreRenderPost != null)
				PreRenderPost(content, new CSPostEventArgs { State = state, ApplicationType = applicationType });
		}
	}
	public class ResourceManager
	{
		/// <summary>
		/// Returns the name itself here, whereas Community Server looks it up in its language
		/// resources.
		/// </summary>
		public static string GetString(string name)
		{
			return name;
		}
	}
	public class User
	{
		public string Username;
		public bool IsAnonymous { get { return string.IsNullOrEmpty(Username); } }
	}
	public class CSContext
	{
		/// <summary>
		/// This stub has one shared instance, whereas Community Server keeps a context per request.
		/// </summary>
		public static readonly CSContext Current = new CSContext();
		public User User = new User();
	}
	public class Smiley
	{
		public string SmileyText;
		public string SmileyCode;
	}
	public class Smilies
	{
		private static ArrayList smilies = new ArrayList();
		public static ArrayList GetSmilies(bool flush)
		{
			return smilies;
		}
	}
}
namespace CommunityServer.Controls
{
	public class EditorAttribute : Attribute
	{
		public EditorAttribute(string name, string description)
		{
		}
	}
	public class ContentSelector
	{
		public static string GetOpenScript(string onSelect)
		{
			return "var content=prompt('Content (HTML)','');if(content){" + onSelect + "}";
		}
	}
}
