/*
 * Enum for a true/false setting whose members serialize as the XML text "false" and "true".
 */
using System;
using System.Xml.Serialization;

namespace Pelrenor.Setup
{
  [System.SerializableAttribute()]
  public enum AutoRepairAfterPatchRemoveType
  {

    [System.Xml.Serialization.XmlEnumAttribute("false")]
    @false,

    /// <summary>
    /// The @ prefix lets the keyword serve as a member name.
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("true")]
    @true,
  }
}
