using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
	[Serializable()]
	public class UserGroupList : Dictionary<object, UserGroup>
	{
	    public UserGroupList() {}

	    public UserGroupList(XmlNode _groupNode, LanguageList _languages, string _isoDefaultLanguage)
		{
			Import(_groupNode, _languages, _isoDefaultLanguage);
			foreach (XmlNode node in _groupNode.SelectNodes("group[@name]"))
				this[Base64.Decode(node.Attributes["id"].InnerText)].Name = Base64.Decode(node.Attributes["name"].InnerText);
		}

		/// <summary>
		/// Builds a list from another list's groups.
		/// </summary>
		public UserGroupList(UserGroupList _import)
		{
			
		}

		/// <summary>
		/// This will create the PHP code
		/// </summary>
		public string CreatePHP()
		{
			return "";
		}

		/// <summary>
		/// Takes the groups of the server's operatorgroups area (group nodes, values Base64
		/// encoded: id, email, websites as a comma-separated list of server ids); groups the area
		/// no longer lists are dropped.
		/// </summary>
		public void Import(XmlNode _groupNode, LanguageList _languages, string _isoDefaultLanguage)
		{
			List<object> listed = new List<object>();
			foreach (XmlNode node in _groupNode.SelectNodes("group"))
			{
				UserGroup group = new UserGroup(Base64.Decode(node.Attributes["id"].InnerText));
				if (node.Attributes["email"] != null)
					group.Email = Base64.Decode(node.Attributes["email"].InnerText);
				if (node.Attributes["websites"] != null)
					group.WebsiteGroups = new List<string>(Base64.Decode(node.Attributes["websites"].InnerText).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
				this[group.Id] = group;
				listed.Add(group.Id);
			}
			List<object> gone = new List<object>();
			foreach (object id in this.Keys)
				if (!listed.Contains(id))
					gone.Add(id);
			foreach (object id in gone)
				this.Remove(id);
		}

		public void SetStandard(UserGroup _group)
		{
			
		}
	}
}
