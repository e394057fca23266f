/*
 * Frames each payload as one line of Newtonsoft JSON with embedded type names, so that an untyped
 * read can rebuild the concrete object. Readers and writers are created per call with leaveOpen
 * true, so the pipe outlives them. The nested binder decides which named types a read may
 * construct.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO.Pipes;
using System.Text;

namespace NativeServices.Communication.Pipes
{
  public class JsonPipePayloadFormatter : Formatters.IPipePayloadFormatter
  {
    private readonly JsonSerializerSettings _settings;

    public JsonPipePayloadFormatter(Dictionary<string, Type>? typeBindings = null)
    {
      // TypeNameHandling.All writes $type names, which is how the server's untyped read finds the
      // request class and how SuccessWithPayload's object-typed Payload keeps its type.
      _settings = new JsonSerializerSettings
      {
        TypeNameHandling = TypeNameHandling.All,
        PreserveReferencesHandling = PreserveReferencesHandling.All
      };
      _settings.SerializationBinder = new CustomSerializationBinder(typeBindings ?? new Dictionary<string, Type>());
    }

    public void SerializeToStream(PipeStream stream, object payload)
    {
      using var writer = new StreamWriter(stream, Encoding.UTF8, 4096, true);
      var json = JsonConvert.SerializeObject(payload, _settings);
      // The line break is the message boundary: ReadLine on the other end takes exactly one line,
      // so the JSON must stay on one line, as the default unindented output does.
      writer.WriteLine(json);
      writer.Flush();
    }

    public void SerializeToStream<T>(PipeStream stream, T payload) => SerializeToStream(stream, payload as object);
    

    public object DeserializeFromStream(PipeStream stream)
    {
      object? payload = null;
      using (var reader = new StreamReader(stream, Encoding.UTF8, false, 4096, true))
      {
        var json = reader.ReadLine();
        payload = JsonConvert.DeserializeObject(json, _settings);
      }

      return payload!;
    }

    public T DeserializeFromStream<T>(PipeStream stream)
    {
      T payload = default(T)!;
      using (var reader = new StreamReader(stream, Encoding.UTF8, false, 4096, true))
      {
        var json = reader.ReadLine();
        payload = JsonConvert.DeserializeObject<T>(json, _settings);
      }
      return payload!;
    }

    private class CustomSerializationBinder(Dictionary<string, Type> typeBindings) : DefaultSerializationBinder
    {
      private readonly Dictionary<string, Type> _typeBindings = typeBindings;

      public override Type BindToType(string assemblyName, string typeName)
      {
        // Caller bindings are checked first, matching by substring of the full type name in
        // dictionary order; for example, a key "Login" would match both CheckLoginRequest and
        // LoginIsOver.
        var bind = _typeBindings.Keys.FirstOrDefault(x => typeName.Contains(x));
        if(!string.IsNullOrEmpty(bind))
          return _typeBindings[bind];

        // Only the pipe protocol's own types are built from what the pipe names.
        var type = base.BindToType(assemblyName, typeName);
        // Otherwise only non-generic types from the assembly that defines Response are allowed, so
        // Request<T> is rejected unless a binding names it.
        if(type.Assembly != typeof(Response).Assembly || type.IsGenericType)
          throw new JsonSerializationException($"Type {typeName} is not a pipe payload type");
        return type;
      }
    }
  }
}
