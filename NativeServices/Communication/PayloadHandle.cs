/*
 * Keeps one handler per payload type and dispatches to it. Both RegisterHandler overloads store a
 * lambda that takes object and returns Payload, so void handlers and value-returning handlers
 * share one dictionary. Handle looks up by its static type argument T, which PipeServer sets
 * through reflection to the runtime type of the received object.
 */
namespace NativeServices.Communication
{
  /// <summary>
  /// This class is used to store the handlers for each payload type.
  /// Payload handler, wraps every method in a lambda function and returns a Payload object.
  /// This allows us to store different types of payloads in the same dictionary.
  /// </summary>
  public sealed class PayloadHandle : IPayloadHandler
  {
    /// <summary>
    /// Keyed by exact Type, so a handler registered for a base class or interface is not found for
    /// a derived payload.
    /// </summary>
    private readonly Dictionary<Type, Func<object, Payload>> _handlers = [];

    #region Public methods

    /// <summary>
    /// This method is used to register a handler for a payload type. When a payload of this type is received
    /// the handler will be called.
    /// </summary>
    /// <typeparam name="T"> The type of the payload.</typeparam>
    /// <param name="handler"> The method that will be called when the payload is received.</param>
    public void RegisterHandler<T>(Action<T> handler)
    {
      // A second registration for the same type is silently ignored, so the first handler stays
      // until UnregisterHandler removes it.
      if (_handlers.ContainsKey(typeof(T))) return;
      _handlers.Add(typeof(T), (o) =>
      {
        // The cast holds because Handle only passes values that were looked up under typeof(T).
        handler((T)o);
        // Void handlers always report Payload.None, which the server turns into a success Response
        // without a payload.
        return Payload.None;
      });
    }

    /// <summary>
    /// This method is used to register a handler for a payload type. When a payload of this type is received
    /// the handler will be called. The handler can return a payload object. This payload will be sent back to the client.
    /// </summary>
    /// <typeparam name="T"> The payload Type</typeparam>
    /// <param name="handler"> The handler that will be called when the payload is received.</param>
    public void RegisterHandler<T>(Func<T, Payload> handler)
    {
      if (_handlers.ContainsKey(typeof(T))) return;
      _handlers.Add(typeof(T), (o) => handler((T)o));
    }

    /// <summary>
    /// This method is used to unregister a handler for a payload type.
    /// </summary>
    /// <typeparam name="T">The payload Type</typeparam>
    public void UnregisterHandler<T>()
    {
      if (_handlers.ContainsKey(typeof(T))) _handlers.Remove(typeof(T));
    }

    /// <summary>
    /// This method is used to handle a payload. It will search for a handler for the payload type. If found, it will call the handler
    /// when called handler is executed with the payload as a parameter. The handler function can return a payload object. This payload can be later used to send a response back to the client.
    /// </summary>
    /// <typeparam name="T"> The payload Type</typeparam>
    /// <param name="payload"> Payload that came over the wire.</param>
    /// <param name="response"> Payload object from payload handle callback to send back to client.</param>
    /// <returns></returns>
    public bool Handle<T>(T payload, out Payload response)
    {
      // Set before the lookup so that the out value is Payload.None when no handler matches and
      // false is returned.
      response = Payload.None;
      if (_handlers.TryGetValue(typeof(T), out Func<object, Payload>? value))
      {
        response = value(payload);
        return true;
      }
      return false;
    }
    #endregion
  }
}
