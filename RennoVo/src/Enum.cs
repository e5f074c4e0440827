/*
 * Enumerations for the RennoVo namespace, some backed by int and some by uint. None of them sets
 * explicit values, so each member's number is its position counted from 0, and reordering or
 * inserting a member changes the number of every member after it. A field or array element that is
 * never assigned holds 0 and so reads as the first member, which is not always a member named None
 * or Unknown.
 */
namespace RennoVo
{
	public enum ChatRequestStatus : int
	{
		/// <summary>
		/// Active is 0, so a status that was never set reads as Active.
		/// </summary>
		Active, Declined, Accepted, Ignored
	}

	public enum AreaHeaderStyle : int
	{
		Large, Small
	}

	public enum ArchivEntryType : int
	{
		ChatInternal, ChatExternal, ChatGroup
	}

	public enum ActionFileType : uint
	{
		UserPicture,UserFile,UserVisitcard,Banner,CarrierLogo
	}

	public enum TimeDifferenceOperation : int
	{
		ServerToClient,ClientToServer,Add,Subtract
	}

	public enum OfflineMessageHandler : int
	{
		Internal,
		HTTP,
		GroupEmail
	}

	public enum CallDistribution : int
	{
		LoadBalancedRandom,
		All
	}

	public enum FilterExertion : uint
	{
		Blacklist,
		Whitelist
	}

	public enum PermissionResult : uint
	{
		None,
		Related,
		Full
	}

	public enum PermissionType : uint
	{
		FileUploadPermission
	}

	public enum UserLevel : uint
	{
		User, Administrator
	}

	public enum BackupImportResult : uint
	{
		/// <summary>
		/// None is 0 and Successful is 5, so an import result left unassigned reads as None rather
		/// than as any error.
		/// </summary>
		None, IOError, NewerBackupFile, InvalidSyntax, InvalidContent, Successful
	}

	public enum UserGroupType : int
	{
		Virtual,
		Group
	}

	public enum QrdItemType : uint
	{
		Folder, HTMLResource, Link, GlobalFolder, LocalFolder, FileExternal, FileInternal
	}

	public enum QrdSpecialItemType : uint
	{
		None, Public, Private
	}

	public enum ExtractionResult : uint
	{
        /// <summary>
        /// Unknown is 0 and Terminated is 8, and the error members run from ErrorUnknown at 3 to
        /// ErrorNoResponse at 6.
        /// </summary>
        Unknown, Successful, Defective, ErrorUnknown, ErrorXML, ErrorEmpty, ErrorNoResponse, EmptyXml, Terminated
	}

	public enum DrawMode : int
	{
		All, TextOnly
	}

	public enum ServerLocation : uint
	{
		Local,
		FTPRemote
	}

	public enum ServerAction : uint
	{
		/// <summary>
		/// Listen is 0 and ListOrganizationalUnits is 14, and each action takes the next number in
		/// order.
		/// </summary>
		Listen, Logon, SendFile, GetBannerList, RemoveFile, SetAvailability, SetConfiguration, SetManagement, ScriptTest, SetIdle, DatabaseTest, SendResources, CreateTables, TestEmailAccount, ListOrganizationalUnits
	}

	public enum HeaderForm : int
	{
		RoundedLeft, RoundedTop, RoundedAll, RoundedNone, RoundedTopLeft
	}

	public enum Gender : int
	{
		Unknown, Female, Male
	}

	public enum LinkOrderDirection : int
	{
		Title, URL
	}

	public enum IdleUploadResult : int
	{
		Succeeded,
		Error
	}

	public enum EditProxyType : int
	{
		HTTPProxy,
		FTPProxy,
	}

	public enum SystemType : uint
	{
		Vista, WinXp, Other
	}

	public enum Fades : int
	{
		FadeIn,
		FadeOut,
		NotFading
	}

	public enum DatabaseSystem : int
	{
		MySQL
	}

	public enum FaqTopics : int
	{
		GroupOrientation,
		MDAC,
		Login,
		LoginRightsError
	}

	public enum LogonStatus : int
	{
		Ready, LoggingOn, LoggedOn, LoggingOff
	}

	public enum GeoResultType : int
	{
		/// <summary>
		/// NotPerformed is 0, so an unassigned geo result reads as NotPerformed, and Blocked is 6.
		/// </summary>
		NotPerformed,
		Init,
		Unknown,
		Success,
		ConnectionError,
		InvalidServer,
		Blocked
	}

	public enum LogType : int
	{
		/// <summary>
		/// Error is 0 while None is 16, so an unassigned log type reads as Error, not None.
		/// </summary>
		Error,
		Password,
		ConversationOn,
		ConversationOff,
		Ban,
		StatusOnline,
		StatusBusy,
		LogOn,
		LogOff,
		Forward,
		Invitation,
		InvitationDeclined,
		Archive,
		SendUrl,
		File,
		Warning,
		None,
		Information,
		Cardinal
	}

	public enum PostActionType : uint
	{
		Add, Edit, Delete, Block
	}

	public enum ContentType : uint
	{
		Text, Html, Url
	}

	public enum UserType : uint
	{
		Unknown, Internal, External
	}

	public enum VisitorElements : int
	{
		OnlineTime, CountryISOCode, CountryFullName, LanguageISOCode, LanguageFullName, Name, CurrentPage, Host, IP
	}

	public enum UserStatus : uint
	{
		/// <summary>
		/// Online is 0, so an unassigned status reads as Online, while Offline is 2 and Away is 3.
		/// </summary>
		Online,
		Busy,
		Offline,
		Away
	}

	public enum ClosureType : uint
	{
		RequestDeclinded,
		UserClosedChat
	}

	public enum MessageBoxAdvancedType : int
	{
		Ok, YesNo
	}

	public enum TextDirection : int
	{
		Normal,
		Vertical
	}

	public enum AfterPollAction : int
	{
		Process,
		LogOff,
		LogOffLogOn,	
		Exit
	}

   public enum FtpMessageType : int
   {
       State, Command, Response, Error
   }

   public enum FileItemType : uint
   {
       Folder, File
   }

   public enum VersionCompareResult : uint
   {
       /// <summary>
       /// Indifferent is 0 and Unset is 5, so a zero-filled result reads as Indifferent rather than
       /// Unset.
       /// </summary>
       Indifferent, ComparerGreater, VersionGreater, ComparerInvalid, VersionInvalid, Unset
   }

   public enum VersionCompareRule : uint
   {
       Protocol, Full
   }

   /// <summary>
   /// The server sends the type as its number, so the order is part of each value.
   /// </summary>
   public enum PremiumOptionType : int
   {
       Automation, Calendar, Geolocation, Multiserver, PENDING, Reporting, Translation,
       /// <summary>
       /// This line continues the count, so BASIC is 7 and Voice is 22.
       /// </summary>
       BASIC, Branding, CSP, EXT, GEO_TRACKING, Integration, MAIL, Multibranding, NBL, NGL, OPR, PLUS, Proactive, SAAS, STR, Voice
   }

   public enum PredefinedMessageType : int
   {
       Default
   }
}
