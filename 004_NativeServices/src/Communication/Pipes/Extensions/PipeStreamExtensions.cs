using NativeServices.Communication.Pipes.Formatters;
using System.IO.Pipes;

namespace NativeServices.Communication.Pipes.Extensions
{
  internal static class PipeStreamExtensions
  {
    public static void Send(this PipeStream stream, IPipePayloadFormatter formatter, object payload)
    {
      formatter.SerializeToStream(stream, payload);
      stream.Flush();
    }

    public static void Send<T>(this PipeStream stream, IPipePayloadFormatter formatter, T payload)
    {
      formatter.SerializeToStream(stream, payload);
      stream.Flush();
    }

    public static object Receive(this PipeStream stream, IPipePayloadFormatter formatter)
    {
      var payload = formatter.DeserializeFromStream(stream);
      stream.WaitForPipeDrain();
      return payload;
    }
    public static T Receive<T>(this PipeStream stream, IPipePayloadFormatter formatter)
    {
      var payload = formatter.DeserializeFromStream<T>(stream);
      stream.WaitForPipeDrain();
      return payload;
    }
  }
}
