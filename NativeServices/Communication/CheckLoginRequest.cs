/*
 * Pipe message carrying one login flag, serialized by Newtonsoft.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace NativeServices.Communication
{
  [Serializable]
  public class CheckLoginRequest
  {
    [JsonProperty]
    public bool IsLoggedIn { get; set; }
  }
}
