/*
 * Wraps a named-pipe client that sends command payloads to a server and receives Response objects.
 * The constructor builds a JSON formatter whose type bindings combine fixed response types with
 * optional caller bindings. Send is fire-and-forget: it runs SendAsync on the thread pool, logs
 * the kind of response, calls the optional callback, and logs any exception. SendAsync lets
 * exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NativeServices.Communication;
using NativeServices.Communication.Pipes;
using NativeServices.Communication.Pipes.Formatters;

namespace NativeCode;

public class CommunicationService
{
    private static readonly ILog _log = LogManager.GetLogger(typeof(CommunicationService));
    private readonly IClient _client;
    /// <summary>
    /// Maps type names as they arrive over the pipe to the local Response subtypes, so the
    /// formatter can build the matching objects.
    /// </summary>
    private static Dictionary<string, Type> _defaultBindings = new()
    {
        { "Spacetop.Core.Communication.Response+SuccessResponse", typeof(Response.SuccessResponse) },
        { "Spacetop.Core.Communication.Response+SuccessWithPayload", typeof(Response.SuccessWithPayload) },
        { "Spacetop.Core.Communication.Response+ErrorResponse", typeof(Response.ErrorResponse) },
    };

    public CommunicationService(string servicePipe, Dictionary<string, Type>? serviceBindings = null)
    {
        var bindings = _defaultBindings;
        if (serviceBindings != null)
        {
            // Extra bindings are merged into this instance's own copy; the static defaults stay
            // as they are for every later instance.
            bindings = _defaultBindings.Concat(serviceBindings).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        // The pipe name and bindings are fixed for this instance's lifetime.
        _client = new PipeClient(servicePipe, new JsonPipePayloadFormatter(bindings));
    }

    /// <summary>
    /// Send command to Spacetop with callback.
    /// </summary>
    public void Send<T>(T payload, Action<Response>? callback = null)
    {
        // Returns at once; the caller cannot await the send or observe its failures.
        Task.Run(async () =>
        {
            try
            {
                var response = await SendAsync(payload);

                if (response.HasPayload)
                {
                    _log.Info($"Got response with payload = {response.GetPayload()}");
                }
                else if (response.HasError)
                {
                    _log.Warn($"Got Error response = {response.GetErrorMessage()}");
                }
                else
                {
                    _log.Info("Got sucess response");
                }

                // Runs on a thread-pool thread, and an exception from the callback is caught and
                // logged below.
                callback?.Invoke(response);
            }
            catch (Exception e)
            {
                _log.Warn(e.Message);
            }
        });
    }

    /// <summary>
    /// Send command to Spacetop.
    /// </summary>
    public async Task<Response> SendAsync<T>(T payload)
    {
        // Exceptions from the pipe client propagate to the caller unhandled.
        return await _client.SendToServer(payload);
    }
}
