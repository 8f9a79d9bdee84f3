namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// How serious an error is.
	/// </summary>
	public enum SeverityTypes
	{
		Critical,
		User,
		Error,
		High,
		Mandatory
	}
}
