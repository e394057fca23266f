/*
 * Wraps data with the short name of its type. Request<T> passes typeof(T).Name, so
 * Request<LoginIsOver> carries "LoginIsOver" without the namespace.
 */
using Newtonsoft.Json;

namespace NativeServices.Communication
{
  /// <summary>
  /// A non-generic base class for all requests. This allows us to store different types of request in the same type of dictionary.
  /// </summary>
  public abstract class Request
  {
    /// <summary>
    /// Private setters marked with JsonProperty still let Newtonsoft fill the value when reading.
    /// </summary>
    [JsonProperty]
    public string TypeName { get; private set; }

    protected Request(string typeName) => TypeName = typeName;
  }

  /// <summary>
  /// A generic request class. This is used to wrap the data to be sent to the server.
  /// </summary>
  /// <typeparam name="T">The type of the data.</typeparam>
  [Serializable]
  public sealed class Request<T> : Request
  {
    [JsonProperty]
    public T Data { get; private set; }

    public Request(T data) : base(typeof(T).Name) => Data = data;
  }
}
