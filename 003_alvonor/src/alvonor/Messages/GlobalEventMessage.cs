/*
 * Declares an empty internal message type with only a parameterless constructor.
 */
namespace alvonor.Messages
{
	/// <summary>
	/// GlobalEventMessage
	/// </summary>
	internal class GlobalEventMessage
	{
        public GlobalEventMessage() : base() { }   
	}
}
