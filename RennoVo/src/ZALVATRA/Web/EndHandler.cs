namespace ZALVATRA.Web
{
	/// <summary>
	/// Raised when a web connection has finished; the arguments carry its result or error.
	/// </summary>
	public delegate void EndHandler(object sender, WebConnectionArgs e);
}
