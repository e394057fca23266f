/*
 * Base of the values a payload handler returns. PipeServer turns Error into an error Response,
 * Empty into a plain success, and any other subclass into a success that carries its Value
 * property.
 */
namespace NativeServices.Communication
{
  /// <summary>
  /// A non-generic base class for all payloads. This allows us to store different types of payloads in the same type of dictionary.
  /// </summary>
  public abstract class Payload
  {
    /// <summary>
    /// A static instance of the Empty class. This is used to return an empty payload when a handler is not found.
    /// </summary>
    public static Payload None => _none;
    /// <summary>
    /// One shared instance, but PipeServer detects Empty by type rather than by reference, so a new
    /// Empty() behaves the same.
    /// </summary>
    private static readonly Payload _none = new Empty();

    protected Payload() { }

    /// <summary>
    /// An empty payload. This is used when a handler is not found for a payload type.
    /// </summary>
    public sealed class Empty : Payload { }

    /// <summary>
    /// An error payload. This is used when an error occurs while handling a payload.
    /// </summary>
    /// <param name="message"> The error message.</param>
    public sealed class Error : Payload
    {
      public string Message { get; }
      public Error(string message) => Message = message;
    }
  }
}
