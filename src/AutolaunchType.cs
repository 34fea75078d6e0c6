/*
 * Enum for a true/false setting whose members are written to XML as "false" and "true".
 */
using System;
using System.Xml.Serialization;

namespace Pelrenor.Setup
{
  [System.SerializableAttribute()]
  public enum AutolaunchType
  {

    [System.Xml.Serialization.XmlEnumAttribute("false")]
    @false,

    [System.Xml.Serialization.XmlEnumAttribute("true")]
    @true,
  }
}
