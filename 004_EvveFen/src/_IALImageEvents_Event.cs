namespace EvveFen
{
	/// <summary>
	/// The COM event interface of the image component, as tlbimp declares it. The provider shows
	/// no events, so none are declared.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public interface _IALImageEvents_Event
	{
	}
}
