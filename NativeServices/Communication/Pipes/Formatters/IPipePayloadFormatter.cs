/*
 * Contract for turning one payload into stream bytes and back; the JSON implementation frames each
 * payload as a single line.
 */
using System.IO.Pipes;

namespace NativeServices.Communication.Pipes.Formatters
{
  /// <summary>
  ///  Interface to serialize/deserialize the contents of a stream. The Stream object will be obtained from PipeStream.
  /// </summary>
  public interface IPipePayloadFormatter
  {
    void SerializeToStream(PipeStream stream, object payload);
    void SerializeToStream<T>(PipeStream stream, T payload);
    object DeserializeFromStream(PipeStream stream);
    T DeserializeFromStream<T>(PipeStream stream);
  }
}
