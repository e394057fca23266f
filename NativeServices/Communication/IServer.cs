/*
 * Lifecycle contract for the pipe server: Start and Stop drive it, and State reports where its
 * listen loop is.
 */
namespace NativeServices.Communication
{
  /// <summary>
  /// A server interface to be used by the server implementation.
  /// </summary>
  public interface IServer
  {
    /// <summary>
    /// Gets the status of the pipe server.
    /// </summary>
    ServerState State { get; }

    /// <summary>
    /// Starts the pipe server.
    /// </summary>
    void Start();

    /// <summary>
    /// Stops the pipe server if it's running.
    /// </summary>
    void Stop();

    /// <summary>
    /// PipeServer cycles through WaitingForConnection, Connected, Closing and Closed for each
    /// client; Stop resets it to Stopped.
    /// </summary>
    public enum ServerState
    {
      Stopped,
      Started,
      WaitingForConnection,
      Connected,
      Closing,
      Closed
    }
  }
}
