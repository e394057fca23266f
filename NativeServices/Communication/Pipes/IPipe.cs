/*
 * Common contract exposing the pipe name that a client or server uses.
 */
namespace NativeServices.Communication.Pipes
{
  public interface IPipe
  {
    string PipeName { get; }
  }
}
