/*
 * Defines XML-serializable data classes for a setup package description, mapped by
 * System.Xml.Serialization attributes onto elements and attributes in one schema namespace. Each
 * class keeps its data in public double-underscore fields, which XmlSerializer reads and writes.
 * Properties marked XmlIgnore give the program a view of those same fields. Optional enum
 * attributes pair with a bool Specified field that the property setters set to true, and
 * object-valued properties create an empty child on first read. Two ArrayList subclasses give
 * typed access to repeated child elements, and ConfigurableAppType and LocalizedToolTipTextType
 * forward list operations to them.
 */
namespace Pelrenor.Setup {
    using System.Xml.Serialization;

    /// <summary>
    /// Collection of LocalizedToolTipText
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class LocalizedToolTipTextCollection : System.Collections.ArrayList {
        /// <summary>
        /// Add Method that takes LocalizedToolTipText as a parameter
        /// </summary>
        /// <param name="obj">Type LocalizedToolTipText</param>
        public LocalizedToolTipText Add(LocalizedToolTipText obj) {
            // The inherited ArrayList.Add(object) still accepts any object; this overload only
            // gives typed callers a typed signature. It returns the same instance it was given, so
            // the caller can keep working with the reference it just stored.
            base.Add(obj);
            return obj;
        }
    
        /// <summary>
        /// Default Add Method, returns LocalizedToolTipText
        /// </summary>
        public LocalizedToolTipText Add() {
            // Appends a freshly constructed LocalizedToolTipText whose fields are all null and
            // returns it, so the caller fills in Culture and ToolTipText after the item is already
            // in the list.
            return Add(new LocalizedToolTipText());
        }
    
        /// <summary>
        /// Returns the object at index 
        /// </summary>
        public LocalizedToolTipText this[int index] {
            get {
                // The cast throws InvalidCastException if an element of another type was stored
                // through the inherited object overloads. An index outside 0..Count-1 throws
                // ArgumentOutOfRangeException from ArrayList, and a stored null comes back as
                // null.
                return ((LocalizedToolTipText)(base[index]));
            }
            set {
                // Replaces an existing slot and never grows the list, so index must already lie
                // within 0..Count-1; values of other types can still arrive through the inherited
                // object indexer.
                base[index] = value;
            }
        }
    
        /// <summary>
        /// Inserts an object at the specified index that is of type LocalizedToolTipText
        /// </summary>
        /// <param name="index">Index of type int, where to insert the object</param>
        /// <param name="obj">Type LocalizedToolTipText</param>
        public void Insert(int index, LocalizedToolTipText obj) {
            // index may equal Count, which appends; every element from index onward moves up one
            // position, so for a list of three, Insert(1, x) leaves the old item 1 at index 2.
            base.Insert(index, obj);
        }
    
        /// <summary>
        /// Removes the object LocalizedToolTipText from the collection
        /// </summary>
        /// <param name="obj">Type LocalizedToolTipText</param>
        public void Remove(LocalizedToolTipText obj) {
            // ArrayList.Remove deletes only the first element that Equals obj; these classes do
            // not override Equals, so that is the first slot holding the same reference. A missing
            // obj is ignored without error.
            base.Remove(obj);
        }
    }

    /// <summary>
    /// Collection of ConfigurableApp
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ConfigurableAppCollection : System.Collections.ArrayList {
        /// <summary>
        /// Add Method that takes ConfigurableApp as a parameter
        /// </summary>
        /// <param name="obj">Type ConfigurableApp</param>
        public ConfigurableApp Add(ConfigurableApp obj) {
            // Same contract as the tool-tip collection's Add: the item is appended at index Count
            // and the argument itself is returned.
            base.Add(obj);
            return obj;
        }
    
        /// <summary>
        /// Default Add Method, returns ConfigurableApp
        /// </summary>
        public ConfigurableApp Add() {
            // Creates a ConfigurableApp with null strings, unset Reconfig and Autolaunch flags and
            // no child objects yet, appends it, and hands it back for the caller to populate.
            return Add(new ConfigurableApp());
        }
    
        /// <summary>
        /// Returns the object at index 
        /// </summary>
        public ConfigurableApp this[int index] {
            get {
                // Throws InvalidCastException for an element of another type stored through the
                // untyped ArrayList members, and ArgumentOutOfRangeException for an index outside
                // 0..Count-1.
                return ((ConfigurableApp)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    
        /// <summary>
        /// Inserts an object at the specified index that is of type ConfigurableApp
        /// </summary>
        /// <param name="index">Index of type int, where to insert the object</param>
        /// <param name="obj">Type ConfigurableApp</param>
        public void Insert(int index, ConfigurableApp obj) {
            // Accepts index from 0 to Count inclusive; later items shift up by one.
            base.Insert(index, obj);
        }
    
        /// <summary>
        /// Removes the object ConfigurableApp from the collection
        /// </summary>
        /// <param name="obj">Type ConfigurableApp</param>
        public void Remove(ConfigurableApp obj) {
            // Removes the first slot holding this same reference, and does nothing if it is
            // absent.
            base.Remove(obj);
        }
    }

    /// <summary>
    /// ConfigurationFileType definition.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="ConfigurationFileType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    public class ConfigurationFileType {
    
        /// <summary>
        /// Serialized as an unqualified Name attribute on the ConfigurationFile element; a null
        /// value leaves the attribute out, and an absent attribute leaves the field null after
        /// reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Name;
    
        /// <summary>
        /// Written as the Arguments attribute; like every string attribute here it is omitted when
        /// null and has no separate Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Arguments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Arguments;
    
        /// <summary>
        /// Written as the SilentModeSwitch attribute, following the same null-means-absent rule as
        /// Name and Arguments.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SilentModeSwitch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __SilentModeSwitch;
        /// <summary>
        /// XmlIgnore stops the serializer from treating this property as a second Name member; only
        /// the __Name field carries the value to and from XML, and the property just reads and
        /// writes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Arguments {
            get {
                return __Arguments;
            }
            set {
                __Arguments = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String SilentModeSwitch {
            get {
                return __SilentModeSwitch;
            }
            set {
                __SilentModeSwitch = value;
            }
        }
    }

    /// <summary>
    /// Definition of StatusLocationType
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="StatusLocationType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    public class StatusLocationType {
    
        /// <summary>
        /// Attributes in these classes use the unqualified form, so they are written without a
        /// namespace prefix even though each declaration names the schema namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KeyName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __KeyName;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ValueName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __ValueName;
    
        /// <summary>
        /// An enum-typed attribute that XmlSerializer writes as the text of the enum member rather
        /// than as a number; whether it is written at all depends on __TypeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatusLocType __Type;
    
        /// <summary>
        /// XmlSerializer treats a public bool named after a member plus Specified as that member's
        /// presence flag. When it is false, __Type is left out of the output whatever it holds, and
        /// after reading it is true only if a Type attribute was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String KeyName {
            get {
                return __KeyName;
            }
            set {
                __KeyName = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String ValueName {
            get {
                return __ValueName;
            }
            set {
                __ValueName = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public StatusLocType Type {
            get {
                // Returns __Type even when __TypeSpecified is false, in which case it is the
                // enum's zero value; test __TypeSpecified to tell a missing attribute from a real
                // one.
                return __Type;
            }
            set {
                __Type = value;
                // Setting through the property marks the attribute present. Assigning __Type
                // directly does not, so that value is not written unless __TypeSpecified is also
                // set. Clearing the flag is the only way to make the attribute absent again.
                __TypeSpecified = true;
            }
        }
    }

    /// <summary>
    /// Definition of ConfigurableAppType
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="ConfigurableAppType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ConfigurableAppType {
    
        /// <summary>
        /// Because XmlElement names an item type on a collection field, each ConfigurableApp is
        /// written as its own ConfigurableApp element directly inside this type's element, with no
        /// wrapper element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ConfigurableApp), ElementName="ConfigurableApp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigurableAppCollection __ConfigurableAppCollection;
        /// <summary>
        /// Gets the enumerator for the contained collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Goes through the lazy property, so enumerating a fresh instance yields nothing
            // instead of failing on null. C# foreach accepts this type through the GetEnumerator
            // pattern even though it implements no enumerable interface, and DispId -4 marks the
            // method as the enumerator for COM clients.
            return this.ConfigurableAppCollection.GetEnumerator();
        }
    
        /// <summary>
        /// Add an ConfigurableApp
        /// </summary>
        public ConfigurableApp Add(ConfigurableApp obj) {
            // Delegates to the typed collection, which appends and returns the same obj.
            return this.ConfigurableAppCollection.Add(obj);
        }

        /// <summary>
        /// Returns the ConfigurableApp at index
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ConfigurableApp this[int index] {
            get {
                // Read-only here; to replace an item, use the indexer of ConfigurableAppCollection
                // itself.
                return this.ConfigurableAppCollection[index];
            }
        }

        /// <summary>
        /// Returns the count of the number of ConfigurableAppCollection
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                // Reading Count on a fresh instance creates the empty backing collection as a side
                // effect and returns 0.
                return this.ConfigurableAppCollection.Count;
            }
        }

        /// <summary>
        /// Clears the internal ArrayList of ConfigurableAppType
        /// </summary>
        public void Clear() {
            // Empties the list but keeps the same collection object, so references obtained
            // earlier from ConfigurableAppCollection see the change.
            this.ConfigurableAppCollection.Clear();
        }
    
        /// <summary>
        /// Removes at index ConfigurableAppCollection
        /// </summary>
        public ConfigurableApp Remove(int index) {
            // An out-of-range index throws here, before anything is removed.
            ConfigurableApp obj = this.ConfigurableAppCollection[index];
            // Removal is by reference, not by position: ArrayList.Remove drops the first matching
            // slot. If one instance sits at indices 1 and 3, Remove(3) returns it but deletes the
            // copy at index 1.
            this.ConfigurableAppCollection.Remove(obj);
            return obj;
        }
    
        /// <summary>
        /// Removes the specific ConfigurableApp
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.ConfigurableAppCollection)).Remove(obj);
        }
    
        [System.Xml.Serialization.XmlIgnore()]
        public ConfigurableAppCollection ConfigurableAppCollection {
            get {
                // The backing field may be null on a new instance or after the setter stores null,
                // so every member of this class reads through here to get a non-null collection.
                if ((__ConfigurableAppCollection == null)) {
                    __ConfigurableAppCollection = new ConfigurableAppCollection();
                }
                return __ConfigurableAppCollection;
            }
            set {
                // Accepts null; the next read then replaces it with a new empty collection rather
                // than returning null.
                __ConfigurableAppCollection = value;
            }
        }
    }

    /// <summary>
    /// Definition of ConfigurableApp
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="ConfigurableApp", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    public class ConfigurableApp {
    
        /// <summary>
        /// The Name attribute of a ConfigurableApp element; its meaning is left to the code that
        /// consumes these objects.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Name;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DisplayName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __DisplayName;
    
        /// <summary>
        /// Optional enum attribute, written only while __ReconfigSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Reconfig", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReconfigType __Reconfig;
    
        /// <summary>
        /// Presence flag for __Reconfig, matched by the serializer through the __Reconfig plus
        /// Specified naming. It starts false, so a new ConfigurableApp writes no Reconfig attribute
        /// until the property is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReconfigSpecified;
    
        /// <summary>
        /// Optional enum attribute gated by __AutolaunchSpecified in the same way as Reconfig.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Autolaunch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AutolaunchType __Autolaunch;
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AutolaunchSpecified;
    
        /// <summary>
        /// A single child element rather than an attribute; a null field writes no StatusLocation
        /// element, and IsNullable=false means no xsi:nil placeholder is written for it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(StatusLocationType), ElementName="StatusLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatusLocationType __StatusLocation;
    
        /// <summary>
        /// Single optional ConfigurationFile child element, omitted while the field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ConfigurationFileType), ElementName="ConfigurationFile", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigurationFileType __ConfigurationFile;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String DisplayName {
            get {
                return __DisplayName;
            }
            set {
                __DisplayName = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ReconfigType Reconfig {
            get {
                return __Reconfig;
            }
            set {
                __Reconfig = value;
                // Marks Reconfig present for serialization; writing __Reconfig directly leaves the
                // flag unchanged.
                __ReconfigSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AutolaunchType Autolaunch {
            get {
                return __Autolaunch;
            }
            set {
                __Autolaunch = value;
                // Marks Autolaunch present; the attribute stays in the output until
                // __AutolaunchSpecified is cleared by hand.
                __AutolaunchSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public StatusLocationType StatusLocation {
            get {
                // Reading this property on an instance without the element creates an empty
                // StatusLocationType. Since the field is then non-null, the next serialization
                // writes an empty StatusLocation element. Check __StatusLocation directly to test
                // presence without that side effect.
                if ((__StatusLocation == null)) {
                    __StatusLocation = new StatusLocationType();
                }
                return __StatusLocation;
            }
            set {
                __StatusLocation = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ConfigurationFileType ConfigurationFile {
            get {
                // Same lazy creation as StatusLocation: a read alone is enough to make an empty
                // ConfigurationFile element appear in later output.
                if ((__ConfigurationFile == null)) {
                    __ConfigurationFile = new ConfigurationFileType();
                }
                return __ConfigurationFile;
            }
            set {
                // Storing null removes the element from the output until the next read of the
                // property recreates an empty one.
                __ConfigurationFile = value;
            }
        }
    }

    /// <summary>
    /// FileInfoType definition.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="FileInfoType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    public class FileInfoType {
    
        /// <summary>
        /// Serialized as the LocalizedFallbackSubFolder attribute; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="LocalizedFallbackSubFolder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __LocalizedFallbackSubFolder;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Name;
    
        /// <summary>
        /// Unlike Name, Path is a child element qualified with the schema namespace, with the
        /// string as its text content; null writes no Path element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Path", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Path;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String LocalizedFallbackSubFolder {
            get {
                return __LocalizedFallbackSubFolder;
            }
            set {
                __LocalizedFallbackSubFolder = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Path {
            get {
                return __Path;
            }
            set {
                __Path = value;
            }
        }
    }

    /// <summary>
    /// Definition of ComplementarySoftwareType
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="ComplementarySoftwareType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ComplementarySoftwareType {
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DisplayName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __DisplayName;
    
        /// <summary>
        /// Optional enum attribute written only while __VisibleSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public VisibleType __Visible;
    
        /// <summary>
        /// Presence flag for __Visible; false by default, so Visible is absent from new instances'
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VisibleSpecified;
    
        /// <summary>
        /// Same Reconfig attribute as in ConfigurableApp, with its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Reconfig", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReconfigType __Reconfig;
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReconfigSpecified;
    
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Autolaunch", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AutolaunchType __Autolaunch;
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AutolaunchSpecified;
    
        /// <summary>
        /// Here ConfigurationFile is declared before StatusLocation, the reverse of
        /// ConfigurableApp. Without explicit Order values the serializer takes element order from
        /// the member order it reflects, so moving these fields can change the written element
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ConfigurationFileType), ElementName="ConfigurationFile", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigurationFileType __ConfigurationFile;
    
        /// <summary>
        /// Optional StatusLocation child, omitted while null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(StatusLocationType), ElementName="StatusLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatusLocationType __StatusLocation;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String DisplayName {
            get {
                return __DisplayName;
            }
            set {
                __DisplayName = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public VisibleType Visible {
            get {
                return __Visible;
            }
            set {
                __Visible = value;
                // Sets the presence flag, so a Visible value assigned here is always written until
                // the flag is cleared.
                __VisibleSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ReconfigType Reconfig {
            get {
                return __Reconfig;
            }
            set {
                __Reconfig = value;
                // Marks Reconfig present, as in ConfigurableApp.
                __ReconfigSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public AutolaunchType Autolaunch {
            get {
                return __Autolaunch;
            }
            set {
                __Autolaunch = value;
                // Marks Autolaunch present; direct writes to __Autolaunch do not.
                __AutolaunchSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ConfigurationFileType ConfigurationFile {
            get {
                // First read creates an empty ConfigurationFileType, which then serializes as an
                // empty element.
                if ((__ConfigurationFile == null)) {
                    __ConfigurationFile = new ConfigurationFileType();
                }
                return __ConfigurationFile;
            }
            set {
                __ConfigurationFile = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public StatusLocationType StatusLocation {
            get {
                if ((__StatusLocation == null)) {
                    // First read creates an empty StatusLocationType, so test __StatusLocation for
                    // null when only checking presence.
                    __StatusLocation = new StatusLocationType();
                }
                return __StatusLocation;
            }
            set {
                __StatusLocation = value;
            }
        }
    }

    /// <summary>
    /// Definition of SetupInfoLocationType
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="SetupInfoLocationType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetupInfoLocationType {
    
        /// <summary>
        /// KeyName attribute; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KeyName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __KeyName;
    
        /// <summary>
        /// Reuses the StatusLocType enum, with the same Specified-gated presence rule as
        /// StatusLocationType.Type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatusLocType __Type;
    
        /// <summary>
        /// Starts false, so Type is absent from the XML until set through the property or
        /// deserialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
    
        /// <summary>
        /// INSTALLDIR is a qualified child element with string content, not an attribute; its
        /// element name is matched case-sensitively, exactly as declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="INSTALLDIR", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __INSTALLDIR;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String KeyName {
            get {
                return __KeyName;
            }
            set {
                __KeyName = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public StatusLocType Type {
            get {
                return __Type;
            }
            set {
                __Type = value;
                // Setting Type through the property makes the attribute present in the output.
                __TypeSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String INSTALLDIR {
            get {
                return __INSTALLDIR;
            }
            set {
                __INSTALLDIR = value;
            }
        }
    }

    /// <summary>
    /// Definition of LocalizedToolTipTextType
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="LocalizedToolTipTextType", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class LocalizedToolTipTextType {
    
        /// <summary>
        /// Each LocalizedToolTipText item is written as a separate LocalizedToolTipText element
        /// directly under this type's element, with no list wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(LocalizedToolTipText), ElementName="LocalizedToolTipText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LocalizedToolTipTextCollection __LocalizedToolTipTextCollection;
        /// <summary>
        /// Gets the enumerator for the contained collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Uses the lazy property, so a new instance enumerates as empty.
            return this.LocalizedToolTipTextCollection.GetEnumerator();
        }
    
        /// <summary>
        /// Add an LocalizedToolTipText
        /// </summary>
        public LocalizedToolTipText Add(LocalizedToolTipText obj) {
            // Appends and returns the same obj, via the typed collection.
            return this.LocalizedToolTipTextCollection.Add(obj);
        }

        /// <summary>
        /// Returns the LocalizedToolTipText at index
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public LocalizedToolTipText this[int index] {
            get {
                // Get-only; an out-of-range index throws ArgumentOutOfRangeException and a wrongly
                // typed element throws InvalidCastException.
                return this.LocalizedToolTipTextCollection[index];
            }
        }

        /// <summary>
        /// Returns the count of the number of LocalizedToolTipTextCollection
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                // Creates the empty collection on first use, then reports 0.
                return this.LocalizedToolTipTextCollection.Count;
            }
        }

        /// <summary>
        /// Clears the internal ArrayList of LocalizedToolTipTextType
        /// </summary>
        public void Clear() {
            // Clears in place; the same collection object remains attached.
            this.LocalizedToolTipTextCollection.Clear();
        }
    
        /// <summary>
        /// Removes at index LocalizedToolTipTextCollection
        /// </summary>
        public LocalizedToolTipText Remove(int index) {
            // The index is validated by this read, so a bad index throws before the list changes.
            LocalizedToolTipText obj = this.LocalizedToolTipTextCollection[index];
            // Removes the first slot holding the same reference, which is not necessarily position
            // index when one instance is stored more than once.
            this.LocalizedToolTipTextCollection.Remove(obj);
            return obj;
        }
    
        /// <summary>
        /// Removes the specific LocalizedToolTipText
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.LocalizedToolTipTextCollection)).Remove(obj);
        }
    
        [System.Xml.Serialization.XmlIgnore()]
        public LocalizedToolTipTextCollection LocalizedToolTipTextCollection {
            get {
                // Ensures a non-null collection for every forwarding member above.
                if ((__LocalizedToolTipTextCollection == null)) {
                    __LocalizedToolTipTextCollection = new LocalizedToolTipTextCollection();
                }
                return __LocalizedToolTipTextCollection;
            }
            set {
                // Accepts null; the getter then builds a new empty collection on next access.
                __LocalizedToolTipTextCollection = value;
            }
        }
    }

    /// <summary>
    /// Definition of LocalizedToolTipText
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName="LocalizedToolTipText", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
    public class LocalizedToolTipText {
    
        /// <summary>
        /// Culture is an unqualified attribute; the class does not check its format.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Culture", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Culture;
    
        /// <summary>
        /// The tip text is a qualified ToolTipText child element; null omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ToolTipText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __ToolTipText;
        [System.Xml.Serialization.XmlIgnore()]
        public System.String Culture {
            get {
                return __Culture;
            }
            set {
                __Culture = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.String ToolTipText {
            get {
                return __ToolTipText;
            }
            set {
                __ToolTipText = value;
            }
        }
    }
}
