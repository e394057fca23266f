/*
 * Wraps a handler's result. PipeServer reads Value by reflection, by name, so renaming it drops
 * the data from responses.
 */
namespace NativeServices.Communication
{
  /// <summary>
  /// A generic payload class. This is used to store the data to be sent between the client and server.
  /// </summary>
  /// <typeparam name="T">The type of the data.</typeparam>
  /// <param name="value">The data to be sent.</param>
  public sealed class Payload<T>(T value) : Payload
  {
    public T Value { get; } = value;
  }
}
