namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// The kind of an error. The screens tag their validation failures with one of these and
	/// filter on it.
	/// </summary>
	public enum ErrorTypes
	{
		IsEntered,
		EmptyValue,
		Blank,
		Validation
	}
}
