/*
 * Serves one client at a time over a named pipe. Start creates a cancellation source and runs
 * WaitForClient in the background, and each pass of that loop calls Listen. Listen opens a fresh
 * server instance, waits for a client, reads one payload, hands it to the IPayloadHandler by its
 * runtime type, writes a Response and requires the string "ack" before disconnecting. Stop cancels
 * the source, which Listen turns into an OperationCanceledException that ends the loop; other
 * per-client failures are logged and the loop goes on.
 */
using NativeServices.Communication.Pipes.Extensions;
using NativeServices.Communication.Pipes.Formatters;
using log4net;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;

namespace NativeServices.Communication.Pipes
{
  /// <summary>
  /// A Pipe server that can handle multiple clients and send responses back.
  /// </summary>
  public sealed class PipeServer : IServer, IPipe
  {
    private readonly string _pipeName;
    private readonly IPipePayloadFormatter _formatter;
    private readonly IPayloadHandler _payloadHandler;
    /// <summary>
    /// Replaced on each Start and cleared on Stop; Listen always reads the current field, while
    /// WaitForClient keeps the one it began with.
    /// </summary>
    private CancellationTokenSource? _cancellation;
    private NamedPipeServerStream? _idleInstance;
    private static readonly ILog _logger = LogManager.GetLogger("WinSystemUI");
    #region Constructor & Destructor
    public PipeServer(string pipeName, IPipePayloadFormatter formatter, IPayloadHandler payloadHandler)
    {
      _pipeName = pipeName;
      // When null is passed, JSON without bindings and an empty PayloadHandle are used, and the
      // empty handler answers every request with a plain success.
      _formatter = formatter ?? new JsonPipePayloadFormatter();
      _payloadHandler = payloadHandler ?? new PayloadHandle();
      State = IServer.ServerState.Stopped;
    }

    ~PipeServer() => _cancellation?.Dispose();
    #endregion

    /// <summary>
    /// The name of the pipe to listen to.
    /// </summary>
    public string PipeName => _pipeName;

    /// <summary>
    /// The current state of the server.
    /// </summary>
    public IServer.ServerState State { get; private set; }

    #region Public methods
    /// <summary>
    /// This method is used to start the server listening for connections.
    /// </summary>
    public void Start()
    {
      if(State != IServer.ServerState.Stopped)
      {
        _logger.Warn($"Server is already running");
        return;
      }
      InternalStart();
      _logger.Info($"Server Started");
    }

    private void InternalStart()
    {
      _cancellation = new CancellationTokenSource();
      // Without message mode the pipe is a socket that closes with its last server instance,
      // dropping a client that connects between two instances; an idle instance keeps it open.
      if(!PipeStreamExtensions.HasMessageMode)
        _idleInstance = new NamedPipeServerStream(PipeName, PipeDirection.InOut, 10, PipeStreamExtensions.TransmissionMode);
      State = IServer.ServerState.Started;
      // Start returns before any instance listens, so an early client depends on its own connect
      // timeout.
      _ = Task.Run(() => WaitForClient());
    }

    /// <summary>
    /// This method is used to stop the server.
    /// </summary>
    public void Stop()
    {
      if(State == IServer.ServerState.Stopped)
      {
        _logger.Warn($"Server is not running");
        return;
      }
      InternalStop();
      _logger.Info($"Server Stopped");
    }

    private void InternalStop()
    {
      // Cancelling wakes Listen's wait, but Stop does not wait for the loop, so the last Listen
      // may still be running afterwards.
      _cancellation?.Cancel();
      _cancellation = null;
      _idleInstance?.Dispose();
      _idleInstance = null;
      State = IServer.ServerState.Stopped;
    }
    #endregion

    #region Private methods
    private async void WaitForClient()
    {
      // A loop stops only its own start: after Stop and Start, the old loop may still be unwinding.
      var cancellation = _cancellation;
      // A null source, as when Stop ran before this task started, ends the loop at once.
      while(cancellation is not null && !cancellation.Token.IsCancellationRequested)
      {
        try
        {
          if(State == IServer.ServerState.Stopped) return;
          await Listen();
        }
        catch
        {
          // Listen swallows everything except cancellation, so this catch is normally how the loop
          // ends after Stop.
          if(_cancellation == cancellation)
            InternalStop();
          return;
        }
      }
    }

    private async Task Listen()
    {
      // One instance per client; 10 is the instance limit for this pipe name, and the idle
      // instance counts toward it.
      using var server = new NamedPipeServerStream(
          PipeName,
          PipeDirection.InOut,
          10,
          PipeStreamExtensions.TransmissionMode);
      try
      {
        if(_cancellation is null || _cancellation.IsCancellationRequested)
          throw new OperationCanceledException();

        _logger.Info("Waiting for connection...");
        State = IServer.ServerState.WaitingForConnection;
        // WaitForConnection takes no token, so it runs on the thread pool and is raced against an
        // endless delay that only cancellation completes.
        var connectionTask = Task.Run(() => server.WaitForConnection());
        // WhenAny never yields null, so the pattern only names the winner; any winner other than
        // connectionTask means the source was cancelled.
        if(await Task.WhenAny(connectionTask, Task.Delay(-1, _cancellation.Token)) is not { } task || task != connectionTask)
        {
          _logger.Info("Cancelled");
          // Cancel Operation by connecting to and disconnecting from the pipe
          var client = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
          // The throwaway connection releases the still-blocked WaitForConnection; 1000 ms is its
          // connect timeout.
          client.Connect(1000);
          client.Close();
          throw new OperationCanceledException();
        }

        await connectionTask;
        _logger.Info("Connected");
        State = IServer.ServerState.Connected;

        // Process Payload
        var payload = server.Receive(_formatter);
        _logger.Info($"Received payload of type {payload.GetType().Name}: {payload}");
        var response = GetResponseForPayload(payload);

        // Send Response
        server.Send(_formatter, response);
        if(PipeStreamExtensions.HasMessageMode)
        {
          server.WaitForPipeDrain();
          while(!server.IsMessageComplete)
            await Task.Delay(100);
        }

        // The cast throws for a non-string reply, which the general catch below logs.
        var acknowledgment = (string?)server.Receive(_formatter);
        // Check if the acknowledgment is valid if not throw an exception
        if(acknowledgment is not null && acknowledgment == "ack")
          _logger.Info("Received acknowledment from client: " + acknowledgment);
        else
          throw new InvalidDataException("Invalid acknowledgment");

        State = IServer.ServerState.Closing;
        if(_cancellation is null || _cancellation.IsCancellationRequested)
          throw new OperationCanceledException();

        // Wait for the client to disconnect
        using var linkedToken = CancellationTokenSource.CreateLinkedTokenSource(_cancellation.Token);
        // The wait ends after 1000 ms or as soon as the server's source is cancelled.
        linkedToken.CancelAfter(1000); // wait for 1 second for the client to connect and disconnect

        server.Disconnect();
        while(server.IsConnected)
        {
          if(linkedToken.Token.IsCancellationRequested)
          {
            _logger.Warn($"Timeout: Client did not disconnect");
            return;
          }
          await Task.Delay(100);
        }
      }
      catch(SerializationException ex)
      {

        _logger.Error($"Serialization error {ex}");
        // Invalid data
        return;
      }
      catch(InvalidDataException ex)
      {
        _logger.Error($"Invalid data {ex}");
        // Invalid data
        return;
      }
      catch(OperationCanceledException ex)
      {
        // Cancellation is the only failure passed up, and it ends WaitForClient's loop.
        throw ex;
      }
      catch(Exception ex)
      {
        // Also reached by a JsonSerializationException from the type binder and by handler errors,
        // which reflection wraps in TargetInvocationException.
        _logger.Error("Unexpected error. Maybe the client did not acknowledge correctly " + ex);
        return;
      }
      finally
      {
        server.Close();
        // Leaves Stopped in place so that a concurrent Stop is not overwritten.
        if(State != IServer.ServerState.Stopped)
          State = IServer.ServerState.Closed;
      }
    }

    private Response HandlePayload<T>(T payload)
    {
      if(_payloadHandler.Handle(payload, out Payload response))
      {
        if(response is Payload.Error error)
        {
          _logger.Info("Sending error response: " + error.Message);
          return Response.Error(error.Message);
        }

        // Check if the payload is of type Payload.Empty if not we will wrap it in a generic success response with payload.
        if(response is not Payload.Empty)
        {
          // Reads Value from Payload<T> by name. For example, a handler returning new
          // Payload<int>(5) yields Response.Success(5), while a subclass without Value yields a
          // success whose payload is null.
          var value = response.GetType().GetProperty("Value")?.GetValue(response);
          _logger.Info($"Sending success response with payload: {value}");
          return Response.Success(value);
        }
      }
      // Reached both for Payload.Empty and when no handler is registered, so a client cannot tell
      // the two apart.
      _logger.Info("sending empty success response");
      return Response.Success();
    }

    private Response GetResponseForPayload(object payload)
    {
      try
      {
        // Reflection makes T the runtime type: a payload typed as object but holding a
        // RegisterNativeAppRequest calls HandlePayload<RegisterNativeAppRequest>, which matches
        // PayloadHandle's exact-type lookup. The method is found by name, so renaming
        // HandlePayload breaks dispatch.
        var method = typeof(PipeServer)
            .GetMethod("HandlePayload", BindingFlags.NonPublic | BindingFlags.Instance)
            .MakeGenericMethod(payload.GetType());

        return (Response)method.Invoke(this, new object[] { payload });
      }
      catch(Exception e)
      {
        throw e;
      }
    }
    #endregion
  }
}
