/*
 * Enum with a single member, Registry, which is written to XML under that same name.
 */
using System;
using System.Xml.Serialization;

namespace Pelrenor.Setup
{
  [System.SerializableAttribute()]
  public enum StatusLocType
  {

    [System.Xml.Serialization.XmlEnumAttribute("Registry")]
    Registry,
  }
}
