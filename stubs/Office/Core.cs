// Stand-in for Microsoft.Office.Core (office.dll): the enums and document properties the add-in reads.
using System;
using System.IO.Packaging;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1
    }

    /// <summary>The built-in document properties of a presentation, read from its package.</summary>
    public class DocumentProperties
    {
        private readonly PackageProperties properties;

        internal DocumentProperties(PackageProperties properties)
        {
            this.properties = properties;
        }

        public DocumentProperty this[object name]
        {
            get
            {
                switch ((string)name)
                {
                    case "Title": return new DocumentProperty(this.properties.Title);
                    case "Author": return new DocumentProperty(this.properties.Creator);
                    case "Creation Date": return new DocumentProperty(this.properties.Created);
                    case "Last Save Time": return new DocumentProperty(this.properties.Modified);
                    // Only these four names are served. Other built-in names that Office knows,
                    // such as Subject or Keywords, throw here instead of giving their values.
                    default: throw new ArgumentException("Unknown document property: " + name);
                }
            }
        }
    }

    public class DocumentProperty
    {
        internal DocumentProperty(object value)
        {
            this.Value = value;
        }

        public object Value { get; private set; }
    }
}
