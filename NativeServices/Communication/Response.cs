/*
 * Result of one pipe exchange, in three shapes: SuccessResponse, SuccessWithPayload and
 * ErrorResponse. The static factories build them, and the query members test the runtime subclass.
 * So an error response answers HasPayload with false and GetPayload with null, and a success
 * answers GetErrorMessage with an empty string. PipeServer sends one of these per request, and the
 * formatter's $type names let the client get the same subclass back.
 */
using Newtonsoft.Json;

namespace NativeServices.Communication
{
  /// <summary>
  /// A non-generic base class for all responses. This allows us to store different types of response in the same type of dictionary.
  /// </summary>
  [Serializable]
  public abstract class Response
  {
    #region Static Methods

    /// <summary>
    /// Creates an error response with the given message.
    /// </summary>
    /// <param name="message"> The error message.</param>
    public static Response Error(string message) => new ErrorResponse(message);

    /// <summary>
    /// Creates a success response.
    /// </summary>
    public static Response Success() => new SuccessResponse();

    /// <summary>
    /// Creates a success response with the given payload.
    /// </summary>
    /// <param name="payload">The payload to be sent back to the client.</param>
    public static Response Success(object payload) => new SuccessWithPayload() { Payload = payload };

    #endregion

    // Used to check if the response is an error response.

    public bool HasError => this is ErrorResponse;

    // Used to get the error message from the response if it is an error response.

    public string GetErrorMessage() => this is not ErrorResponse response ? string.Empty : response.ErrorMessage;

    //Used to check if the response has a payload. 
    public bool HasPayload => this is SuccessWithPayload;

    //Used to get the type of the payload.

    public Type? GetPayloadType() => this is not SuccessWithPayload response ? null : response.Payload?.GetType();

    //Used to get the payload object.
    public object? GetPayload() => this is not SuccessWithPayload response ? null : response.Payload;

    // Used to get the payload object casted to the correct type.

    public T? GetPayload<T>()
    {
      Type? type = GetPayloadType();
      // Matching is exact, with no conversion or base type: a payload whose runtime type is long
      // gives default for GetPayload<int>(), and a null payload also gives default.
      if (type != null && type == typeof(T)) return (T?)GetPayload();
      return default(T?);
    }

    #region Inner Classes
    /// <summary>
    /// Left unsealed so that SuccessWithPayload can derive from it; both count as success because
    /// HasError only tests for ErrorResponse.
    /// </summary>
    public class SuccessResponse : Response;

    public sealed class SuccessWithPayload : SuccessResponse
    {
      [JsonProperty]
      public object Payload { get; set; } = null;
    }

    // Indicates that the request was successful but some error occured while processing the request.
    public sealed class ErrorResponse(string message) : Response
    {
      [JsonProperty]
      public string ErrorMessage { get; set; } = message;
    }

    #endregion
  }
}
