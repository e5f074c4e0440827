namespace RennoVo
{
	/// <summary>
	/// What the tray icon last announced: nothing special, a waiting message or a queued chat.
	/// </summary>
	public enum NotifyStatus : int
	{
		Online,
		Message,
		Queue
	}

	/// <summary>
	/// The kind of a message center popup; it selects how long the popup stays.
	/// </summary>
	public enum MessageCenterType : int
	{
		Error,
		InternalLoggedOn,
		NewExternChat,
		NewMessage,
		NewVisitor,
		NewTicket,
		RennoVoRunning
	}

	/// <summary>
	/// The view the center control shows.
	/// </summary>
	public enum ControlType : int
	{
		Browser
	}

	/// <summary>
	/// The view the resource control (right panel) shows.
	/// </summary>
	public enum ResourceControlType : int
	{
		QuickReplyDatabase
	}

	/// <summary>
	/// How much a database list does with the server's data: Full stores what arrives.
	/// </summary>
	public enum DatabaseControlType : int
	{
		Full
	}
}
