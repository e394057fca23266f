/*
 * Pipe message linking a window title to the process id of its parent app.
 */
using Newtonsoft.Json;

namespace NativeServices.Communication
{
  [Serializable]
  public class RegisterUIWindowRequest
  {
    [JsonProperty]
    public int ParentAppProcessId { get; set; }

    [JsonProperty]
    public string WindowTitle { get; set; }
  }
}
