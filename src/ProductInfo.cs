/*
 * Holds one product entry of the setup description as an XML-serializable object. XmlSerializer
 * reads and writes the public double-underscore fields, and each field's attribute maps it to an
 * XML attribute or a child element. The same-named public properties carry XmlIgnore and only wrap
 * those fields for code. Scalar values pass straight through. The two enum-valued attributes also
 * raise a matching Specified flag when set, and every child-element property creates an empty
 * object on its first read. Program reads members of these names, such as ProductCode, Path,
 * Version, PatchRemoveArguments and ComplementarySoftware, from its m_piArray entries.
 */
namespace Pelrenor.Setup
{
    using Pelrenor.Setup.Properties;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;

    /// <remarks/>
    [Serializable()]
    [XmlRootAttribute(ElementName = "ProductInfo", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup", IsNullable = false)]
    public class ProductInfo
    {
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "ProductCode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ProductCode;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "Version", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Version;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "Path", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Path;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "DisplayName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DisplayName;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "DisplayIndex", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DisplayIndex;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "ToolTipText", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ToolTipText;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "AutoRepairAfterPatchRemove", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AutoRepairAfterPatchRemoveType __AutoRepairAfterPatchRemove;

        /// <remarks/>
        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AutoRepairAfterPatchRemoveSpecified;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "PatchRemoveArguments", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PatchRemoveArguments;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "Arguments", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Arguments;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "Patent", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PatentType __Patent;

        /// <remarks/>
        [XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PatentSpecified;

        /// <remarks/>
        [XmlElement(Type = typeof(ConfigurableAppType), ElementName = "ConfigurableApps", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConfigurableAppType __ConfigurableApps;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "EULA", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __EULA;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "ReleaseNotes", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __ReleaseNotes;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "InstallationGuide", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __InstallationGuide;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "Support", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __Support;

        /// <remarks/>
        [XmlElement(Type = typeof(ComplementarySoftwareType), ElementName = "ComplementarySoftware", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ComplementarySoftwareType __ComplementarySoftware;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "VersionCompatibility", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __VersionCompatibility;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "SupportedEnvironments", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __SupportedEnvironments;

        /// <remarks/>
        [XmlElement(Type = typeof(SetupInfoLocationType), ElementName = "SetupInfoLocation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SetupInfoLocationType __SetupInfoLocation;

        /// <remarks/>
        [XmlElement(Type = typeof(FileInfoType), ElementName = "IssuesResolved", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileInfoType __IssuesResolved;

        /// <remarks/>
        [XmlElement(Type = typeof(LocalizedToolTipTextType), ElementName = "LocalizedToolTipTexts", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.pelrenor.com/schemas/Pelrenor.Setup")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LocalizedToolTipTextType __LocalizedToolTipTexts;

        /// <remarks/>
        [XmlIgnore]
        public string ProductCode
        {
            // Pass-through accessor: no trimming, format check or null handling happens here, so
            // whatever the XML carried is returned verbatim.
            get
            {
                return this.__ProductCode;
            }

            set
            {
                // Assigning null clears the value, and XmlSerializer omits an attribute whose
                // string field is null, so the ProductCode attribute then disappears from the
                // written XML.
                this.__ProductCode = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Version
        {
            get
            {
                return this.__Version;
            }

            set
            {
                // No parsing happens on assignment either, so a malformed version is detected only
                // when something later converts it.
                this.__Version = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Path
        {
            // Inside this class the name Path refers to this property and not to System.IO.Path,
            // even though System.IO is imported, so static path helpers used in here must be
            // written as System.IO.Path.
            get
            {
                return this.__Path;
            }

            set
            {
                // Program uses the stored value as the working directory for msiexec launches, so
                // it is passed on exactly as given, whether relative or absolute.
                this.__Path = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return this.__Name;
            }

            set
            {
                this.__Name = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                return this.__DisplayName;
            }

            set
            {
                this.__DisplayName = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string DisplayIndex
        {
            get
            {
                // Kept as text: no numeric conversion or range check happens in this class, so any
                // numeric use of this index needs parsing elsewhere.
                return this.__DisplayIndex;
            }

            set
            {
                this.__DisplayIndex = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string ToolTipText
        {
            get
            {
                return this.__ToolTipText;
            }

            set
            {
                // Plain text attribute; per-language variants are held separately in the
                // LocalizedToolTipTexts child element, and nothing in this class chooses between
                // the two.
                this.__ToolTipText = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public AutoRepairAfterPatchRemoveType AutoRepairAfterPatchRemove
        {
            get
            {
                // Returns the field whether or not the Specified flag is set, so when the
                // attribute was absent from the XML this yields
                // default(AutoRepairAfterPatchRemoveType) with no sign of absence; check
                // __AutoRepairAfterPatchRemoveSpecified to tell the two cases apart.
                return this.__AutoRepairAfterPatchRemove;
            }

            set
            {
                this.__AutoRepairAfterPatchRemove = value;
                // XmlSerializer pairs a field with a bool field of the same name plus Specified:
                // it writes the attribute only while the flag is true and sets the flag when it
                // reads the attribute. Setting the flag here means any assignment through the
                // property, even of the default value, makes the attribute appear on output.
                // Assigning the field directly skips this step.
                this.__AutoRepairAfterPatchRemoveSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string PatchRemoveArguments
        {
            get
            {
                // Program inserts this value into the msiexec arguments only when the user's
                // install arguments contain an MSIPATCHREMOVE= token, and places it before those
                // arguments; an empty or null value adds nothing there.
                return this.__PatchRemoveArguments;
            }

            set
            {
                this.__PatchRemoveArguments = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Arguments
        {
            get
            {
                return this.__Arguments;
            }

            set
            {
                this.__Arguments = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public PatentType Patent
        {
            get
            {
                // Same getter behaviour as AutoRepairAfterPatchRemove: an absent attribute reads
                // back as default(PatentType).
                return this.__Patent;
            }

            set
            {
                this.__Patent = value;
                // Raising __PatentSpecified here is what makes the Patent attribute serialize;
                // without it, a value set through this property would be dropped on write.
                this.__PatentSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ConfigurableAppType ConfigurableApps
        {
            get
            {
                // Lazy creation: a missing ConfigurableApps element is replaced by a new empty
                // object on first read and stored, so callers never see null through the property.
                // Because the stored object is then non-null, XmlSerializer afterwards writes an
                // empty ConfigurableApps element even if nothing was added to it.
                if (this.__ConfigurableApps == null)
                {
                    this.__ConfigurableApps = new ConfigurableAppType();
                }

                return this.__ConfigurableApps;
            }

            set
            {
                // Null is accepted and stored. The next read of the property builds a new empty
                // instance, so null is only ever visible through the raw field.
                this.__ConfigurableApps = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType EULA
        {
            get
            {
                // Same create-on-read rule as ConfigurableApps. Merely reading EULA, for instance
                // to test one of its members, therefore changes what a later serialization
                // produces.
                if (this.__EULA == null)
                {
                    this.__EULA = new FileInfoType();
                }

                return this.__EULA;
            }

            set
            {
                this.__EULA = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType ReleaseNotes
        {
            get
            {
                if (this.__ReleaseNotes == null)
                {
                    this.__ReleaseNotes = new FileInfoType();
                }

                return this.__ReleaseNotes;
            }

            set
            {
                this.__ReleaseNotes = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType InstallationGuide
        {
            get
            {
                // All seven FileInfoType elements in this class, EULA through IssuesResolved, use
                // this same lazy getter and each keeps its own instance, so replacing one through
                // its setter leaves the others untouched.
                if (this.__InstallationGuide == null)
                {
                    this.__InstallationGuide = new FileInfoType();
                }

                return this.__InstallationGuide;
            }

            set
            {
                this.__InstallationGuide = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType Support
        {
            get
            {
                if (this.__Support == null)
                {
                    this.__Support = new FileInfoType();
                }

                return this.__Support;
            }

            set
            {
                this.__Support = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ComplementarySoftwareType ComplementarySoftware
        {
            get
            {
                // Program reads ComplementarySoftware.Visible, DisplayName and ConfigurationFile
                // through this property. The getter guarantees that this first hop is non-null;
                // whether ConfigurationFile is non-null depends on ComplementarySoftwareType
                // itself.
                if (this.__ComplementarySoftware == null)
                {
                    this.__ComplementarySoftware = new ComplementarySoftwareType();
                }

                return this.__ComplementarySoftware;
            }

            set
            {
                this.__ComplementarySoftware = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType VersionCompatibility
        {
            get
            {
                if (this.__VersionCompatibility == null)
                {
                    this.__VersionCompatibility = new FileInfoType();
                }

                return this.__VersionCompatibility;
            }

            set
            {
                this.__VersionCompatibility = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType SupportedEnvironments
        {
            get
            {
                if (this.__SupportedEnvironments == null)
                {
                    this.__SupportedEnvironments = new FileInfoType();
                }

                return this.__SupportedEnvironments;
            }

            set
            {
                this.__SupportedEnvironments = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public SetupInfoLocationType SetupInfoLocation
        {
            get
            {
                if (this.__SetupInfoLocation == null)
                {
                    // The new object comes from the parameterless constructor, which XmlSerializer
                    // also requires of every element type mapped in this class.
                    this.__SetupInfoLocation = new SetupInfoLocationType();
                }

                return this.__SetupInfoLocation;
            }

            set
            {
                this.__SetupInfoLocation = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public FileInfoType IssuesResolved
        {
            get
            {
                if (this.__IssuesResolved == null)
                {
                    this.__IssuesResolved = new FileInfoType();
                }

                return this.__IssuesResolved;
            }

            set
            {
                this.__IssuesResolved = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public LocalizedToolTipTextType LocalizedToolTipTexts
        {
            get
            {
                // This child element, like the others, is stored on first read, so the null check
                // creates an object only until the field is non-null.
                if (this.__LocalizedToolTipTexts == null)
                {
                    this.__LocalizedToolTipTexts = new LocalizedToolTipTextType();
                }

                return this.__LocalizedToolTipTexts;
            }

            set
            {
                this.__LocalizedToolTipTexts = value;
            }
        }

    }
}
