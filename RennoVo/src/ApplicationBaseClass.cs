/*
 * Keeps process-wide static state: the per-user data folder, the server profile list, the current
 * server and the language list. SetConfigFolder should run before LoadServerProfiles or
 * SaveServerProfiles, because until then PersonalFolder is empty and both use the bare name
 * "\serverprofiles.dat". Saving writes the serialized server list, and loading rebuilds Server
 * objects from the file's XML elements. Both methods swallow every exception.
 */
using System;
using System.IO;

namespace RennoVo
{
	public class ApplicationBaseClass
	{
		/// <summary>
		/// Stays empty until SetConfigFolder fills it.
		/// </summary>
		private static string m_PersonalFolder = string.Empty;
		private static RennoVo.ServerList m_Servers = new RennoVo.ServerList();
		private static RennoVo.LanguageList m_Languages;
		private static RennoVo.Server m_CurrentServer;
		private static FileInfo m_ServerFile;

		public static string PersonalFolder
		{
			get
			{
                return RennoVo.ApplicationBaseClass.m_PersonalFolder;
			}
		}

		public static RennoVo.ServerList Servers
		{
			get
			{
				return RennoVo.ApplicationBaseClass.m_Servers;
			}
			set
			{
				RennoVo.ApplicationBaseClass.m_Servers = value;
			}
		}

		public static RennoVo.LanguageList Languages
		{
			get
			{
				// The program's languages: the standard list unless one was set.
				if (RennoVo.ApplicationBaseClass.m_Languages == null)
					RennoVo.ApplicationBaseClass.m_Languages = new RennoVo.LanguageList(RennoVo.LanguageList.StandardLanguages ?? GlobalResources.ISOLanguages.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true));
				return RennoVo.ApplicationBaseClass.m_Languages;
			}
			set
			{
				RennoVo.ApplicationBaseClass.m_Languages = value;
			}
		}

		public static RennoVo.Server CurrentServer
		{
			get
			{
				return RennoVo.ApplicationBaseClass.m_CurrentServer;
			}
			set
			{
				RennoVo.ApplicationBaseClass.m_CurrentServer = value;
			}
		}

		public static FileInfo ServerFile
		{
			get
			{
				return RennoVo.ApplicationBaseClass.m_ServerFile;
			}
		}

		/// <summary>
		/// Version of the running program (its start assembly).
		/// </summary>
		public static Version Version
		{
			get
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
				// GetEntryAssembly can return null, for example when called from unmanaged code,
				// so this class's own assembly is used instead.
				if (assembly == null)
					assembly = typeof(RennoVo.ApplicationBaseClass).Assembly;
				return assembly.GetName().Version;
			}
		}

		public static void SetConfigFolder()
		{
			RennoVo.ApplicationBaseClass.m_PersonalFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
			// Mono does not honour SpecialFolderOption.Create: a fresh home has no such folder yet.
			Directory.CreateDirectory(RennoVo.ApplicationBaseClass.m_PersonalFolder);
		}

		/// <summary>
		/// Reads the server profiles back from the file SaveServerProfiles writes; a missing or
		/// unreadable file leaves the list as it is.
		/// </summary>
		public static void LoadServerProfiles()
		{
			try
			{
				// The file name is simply appended to PersonalFolder, so with an unset folder the
				// path is "\serverprofiles.dat".
				FileInfo file = new FileInfo(RennoVo.ApplicationBaseClass.PersonalFolder + @"\serverprofiles.dat");
				if (!file.Exists)
					return;
				System.Xml.XmlDocument document = new System.Xml.XmlDocument();
				document.Load(file.FullName);
				foreach (System.Xml.XmlElement element in document.GetElementsByTagName(RennoVo.Server.GetXmlElementName()))
				{
					RennoVo.Server server = new RennoVo.Server(element);
					// Entries already in the list take priority over file entries with the same
					// Id, so loading twice adds nothing and Add is never given a duplicate key.
					if (!RennoVo.ApplicationBaseClass.Servers.ContainsKey(server.Id))
						RennoVo.ApplicationBaseClass.Servers.Add(server.Id, server);
				}
			}
			catch
			{
			}
		}

		public static void SaveServerProfiles()
		{
			try
			{
				// FileMode.Create replaces any existing file, so each save holds only the current
				// list.
				FileStream output = new FileStream(RennoVo.ApplicationBaseClass.PersonalFolder + @"\serverprofiles.dat", FileMode.Create);
				// The write length comes from a second serialization of the same list, so the two
				// calls must yield equal byte counts.
				output.Write(RennoVo.Data.Serializer.Serialize(RennoVo.ApplicationBaseClass.Servers), 0, RennoVo.Data.Serializer.Serialize(RennoVo.ApplicationBaseClass.Servers).Length);
				output.Flush();
				output.Close();
			}
			catch
			{
			}
		}
	}
}
