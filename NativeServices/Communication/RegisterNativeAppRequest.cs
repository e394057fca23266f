/*
 * Pipe message naming an app and its process id, serialized by Newtonsoft.
 */
using Newtonsoft.Json;

namespace NativeServices.Communication
{
  [Serializable]
  public class RegisterNativeAppRequest
  {
    [JsonProperty]
    public int ProcessId { get; set; }

    [JsonProperty]
    public string AppName { get; set; }
  }
}
