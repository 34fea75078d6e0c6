/*
 * Enum for a true/false setting whose members serialize as the XML text "false" and "true".
 */
using System;
using System.Xml.Serialization;

namespace Pelrenor.Setup
{
  [System.SerializableAttribute()]
  public enum VisibleType
  {

    [System.Xml.Serialization.XmlEnumAttribute("false")]
    @false,

    [System.Xml.Serialization.XmlEnumAttribute("true")]
    @true,
  }
}
