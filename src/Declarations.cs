/*
 * Shared schema namespace constant and the enums for action kinds and setup types.
 */
namespace Pelrenor.Setup
{
  public struct Declarations
  {
    // SchemaVersion
    public const string SchemaVersion = "http://www.vendor.example/schemas/Pelrenor.Setup";
  }

  public enum ISMAction
  {
    /// <summary>
    /// As the first member, it is the value of a default-initialized field.
    /// </summary>
    ismaUndefined,
    ismaInstall,
    ismaStatus,
    ismaRemove,
    ismaRepair,
    ismaArchive,
    ismaLoad
  }

  public enum ISMType
  {
    ismtUndefined,
    ismtInstall,
    ismtConfigure,
    ismtComplementarySoftware
  }

}
