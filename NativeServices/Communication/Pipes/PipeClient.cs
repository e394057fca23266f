/*
 * Sends one request per connection to a PipeServer on the local machine. It connects, writes the
 * request, reads back a Response, answers with the string "ack" that the server requires, then
 * closes. Each call opens its own stream, so calls share no state. Failures in connecting, writing
 * or reading reach the caller as exceptions.
 */
using NativeServices.Communication.Pipes.Extensions;
using NativeServices.Communication.Pipes.Formatters;
using System.IO.Pipes;
using System.Security.Principal;

namespace NativeServices.Communication.Pipes
{
  /// <summary>
  /// This class is used to send a request to a PipeServer and receive a response from it.
  /// </summary>
  public sealed class PipeClient : IClient, IPipe
  {
    private readonly string _pipeName;
    private readonly IPipePayloadFormatter _formatter;

    public PipeClient(string pipeName, IPipePayloadFormatter? formatter = null)
    {
      _pipeName = pipeName;
      // Without a formatter the client uses JSON with no type bindings, and the server must read
      // with compatible settings.
      _formatter = formatter ?? new JsonPipePayloadFormatter();
    }

    #region Public properties

    /// <summary>
    /// The name of the pipe to connect to.
    /// </summary>
    public string PipeName => _pipeName;

    #endregion

    #region Public methods

    /// <summary>
    /// This method is used to send a request to the server and receive a response from it.
    /// If there is an error while sending the request or receiving the response, the method will return an error response.
    /// </summary>
    /// <typeparam name="TPayload">The type of the payload to be send.</typeparam>
    /// <param name="request">The payload object.</param>
    /// <returns></returns>
    public async Task<Response> SendToServer<TPayload>(TPayload request)
    {
      using var client = new NamedPipeClientStream(
          ".",
          PipeName,
          PipeDirection.InOut,
          PipeOptions.Asynchronous);
      try
      {
        // Gives up after 5000 ms with a TimeoutException if no server instance is listening.
        await client.ConnectAsync(5000);
        // Message read mode can be set only after connecting; on other platforms the client stays
        // in byte mode, like the server.
        if (PipeStreamExtensions.HasMessageMode)
          client.ReadMode = PipeTransmissionMode.Message;

        client.Send(_formatter, request);
        if (PipeStreamExtensions.HasMessageMode)
        {
          client.WaitForPipeDrain();
          while (!client.IsMessageComplete)
            await Task.Delay(100);
        }

        var response = client.Receive<Response>(_formatter);
        // If this acknowledgment is missing, the server logs the exchange as invalid and skips
        // waiting for the disconnect.
        client.Send(_formatter, "ack");

        return response;
      }
      catch(Exception e)
      {
        throw e;
      }
      finally
      {
        client.Close();
      }
    }

    #endregion
  }
}
