/*
 * Pipe message reporting whether a login attempt succeeded, serialized by Newtonsoft.
 */
using Newtonsoft.Json;

namespace NativeServices.Communication
{
  [Serializable]
  public class LoginIsOver
  {
    [JsonProperty]
    public bool IsLoginSuccessful { get; set; }
  }
}
