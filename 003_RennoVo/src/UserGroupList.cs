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

		public void Import(XmlNode _groupNode, LanguageList _languages, string _isoDefaultLanguage)
		{
		}

		public void SetStandard(UserGroup _group)
		{
			
		}
	}
}
