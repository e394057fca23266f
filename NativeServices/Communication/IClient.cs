/*
 * Client side of the pipe exchange: one payload in, one Response out.
 */
namespace NativeServices.Communication
{
  public interface IClient
  {
    Task<Response> SendToServer<TPayload>(TPayload request);
  }
}
