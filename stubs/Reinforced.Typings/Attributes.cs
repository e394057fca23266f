// Stand-in for the Reinforced.Typings package, which no registry serves: only the two attributes
// that the service types carry. They mark types for the TypeScript typings generator and do
// nothing at run time.
namespace Reinforced.Typings.Attributes
{
  [AttributeUsage(AttributeTargets.Interface)]
  public sealed class TsInterfaceAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Enum)]
  public sealed class TsEnumAttribute : Attribute
  {
    public bool UseString { get; set; }
  }
}
