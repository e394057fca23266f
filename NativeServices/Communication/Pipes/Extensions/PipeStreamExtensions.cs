/*
 * Shared send and receive steps for both pipe ends. Send serializes through the formatter and
 * flushes; Receive deserializes and then, on Windows only, waits for the pipe to drain.
 * TransmissionMode is the mode PipeServer creates each instance with, so both ends agree on
 * message or byte framing.
 */
using NativeServices.Communication.Pipes.Formatters;
using System.IO.Pipes;
using System.Runtime.InteropServices;

namespace NativeServices.Communication.Pipes.Extensions
{
  internal static class PipeStreamExtensions
  {
    /// <summary>
    /// Message mode, and the waits that go with it, exist on Windows only; elsewhere the pipes use
    /// byte mode, where each payload is still one JSON line.
    /// </summary>
    public static readonly bool HasMessageMode = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
    public static PipeTransmissionMode TransmissionMode => HasMessageMode ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte;

    public static void Send(this PipeStream stream, IPipePayloadFormatter formatter, object payload)
    {
      formatter.SerializeToStream(stream, payload);
      // Flushing pushes the line out before the caller waits for a reply.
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
      if (HasMessageMode)
        stream.WaitForPipeDrain();
      return payload;
    }
    /// <summary>
    /// PipeClient reads its Response through this typed overload, while the server uses the untyped
    /// one.
    /// </summary>
    public static T Receive<T>(this PipeStream stream, IPipePayloadFormatter formatter)
    {
      var payload = formatter.DeserializeFromStream<T>(stream);
      if (HasMessageMode)
        stream.WaitForPipeDrain();
      return payload;
    }
  }
}
