namespace NativeServices.Communication
{
  /// <summary>
  /// This interface is used to store the handlers for each payload type.
  /// </summary>
  public interface IPayloadHandler
  {
    /// <summary>
    /// This method is used to register a handler for a payload type. When a payload of this type is received
    /// the handler will be called.
    /// </summary>
    /// <typeparam name="T"> The type of the payload.</typeparam>
    /// <param name="handler"> The method that will be called when the payload is received.</param>
    void RegisterHandler<T>(Action<T> handler);

    /// <summary>
    /// This method is used to register a handler for a payload type. When a payload of this type is received
    /// the handler will be called. The handler can return a payload object. This payload will be sent back to the client.
    /// </summary>
    /// <typeparam name="T"> The payload Type</typeparam>
    /// <param name="handler"> The handler that will be called when the payload is received.</param>
    void RegisterHandler<T>(Func<T, Payload> handler);

    /// <summary>
    /// This method is used to unregister a handler for a payload type.
    /// </summary>
    /// <typeparam name="T">The payload Type</typeparam>
    void UnregisterHandler<T>();

    /// <summary>
    /// This method is used to handle a payload. It will search for a handler for the payload type. If found, it will call the handler
    /// when called handler is executed with the payload as a parameter. The handler function can return a payload object. This payload can be later used to send a response back to the client.
    /// </summary>
    /// <typeparam name="T"> The payload Type</typeparam>
    /// <param name="payload"> Payload that came over the wire.</param>
    /// <param name="response"> Payload object from payload handle callback to send back to client.</param>
    /// <returns></returns>
    bool Handle<T>(T payload, out Payload response);
  }
}
