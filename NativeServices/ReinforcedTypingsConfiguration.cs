/*
 * Sets the TypeScript export options: module output with optional properties, and Task types
 * mapped to Promise.
 */
using Reinforced.Typings.Ast.TypeNames;
using Reinforced.Typings.Fluent;
using System.Threading.Tasks;

namespace NativeServices;

public static class ReinforcedTypingsConfiguration
{
  public static void Configure(ConfigurationBuilder builder)
  {
    builder.Global(config =>
    {
      config.AutoOptionalProperties()
        .UseModules(true).ExportPureTypings();
    });

    builder.Substitute(typeof(Task), new RtSimpleTypeName("Promise<void>"));
    builder.SubstituteGeneric(typeof(Task<>), (t, tr) =>
    {
      var genArgs = t.GetGenericArguments();
      // Resolves the awaited type through the normal mapping, so Task<bool> becomes
      // Promise<boolean>.
      return new RtSimpleTypeName($"Promise<{tr.ResolveTypeName(genArgs[0])}>");
    });
  }
}
