// Stand-in for Microsoft.Office.Interop.PowerPoint: presentations are real .pptx/.potx files, read and written
// with DocumentFormat.OpenXml; slide images are plain pictures of the slide's text (no renderer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11,
        ppSaveAsOpenXMLTemplate = 26
    }

    public enum PpSlideLayout
    {
        ppLayoutBlank = 12
    }

    /// <summary>The host application; the example host or a test creates it and hands it to the add-in.</summary>
    public class Application : IServiceProvider
    {
        private readonly Presentations presentations;
        private bool released;

        public Application()
        {
            this.presentations = new Presentations(this);
        }

        /// <summary>Throws once the add-in has released the application, as a released COM object does.</summary>
        public Presentations Presentations
        {
            get
            {
                if (this.released)
                {
                    throw new System.Runtime.InteropServices.InvalidComObjectException("COM object that has been separated from its underlying RCW cannot be used.");
                }

                return this.presentations;
            }
        }

        public Presentation ActivePresentation { get; internal set; }

        public DocumentWindow ActiveWindow
        {
            // With no presentation open, or with an active presentation that has no window, this
            // fails with a .NET exception. PowerPoint instead raises a COM error saying there is
            // no active document window.
            get { return this.ActivePresentation.Windows[1]; }
        }

        internal void Release()
        {
            this.released = true;
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }
    }

    public class Presentations
    {
        private readonly Application application;
        private readonly List<Presentation> open = new List<Presentation>();
        private int untitled;

        internal Presentations(Application application)
        {
            this.application = application;
        }

        public Presentation Open(string fileName, MsoTriState readOnly = MsoTriState.msoFalse, MsoTriState untitled = MsoTriState.msoFalse, MsoTriState withWindow = MsoTriState.msoTrue)
        {
            var content = File.ReadAllBytes(fileName);
            var name = untitled == MsoTriState.msoTrue ? this.NextName() : Path.GetFullPath(fileName);
            return this.Register(new Presentation(this.application, content, name, readOnly == MsoTriState.msoTrue), withWindow);
        }

        public Presentation Add(MsoTriState withWindow = MsoTriState.msoTrue)
        {
            return this.Register(new Presentation(this.application, null, this.NextName(), false), withWindow);
        }

        internal void Remove(Presentation presentation)
        {
            this.open.Remove(presentation);
            if (this.application.ActivePresentation == presentation)
            {
                this.application.ActivePresentation = this.open.LastOrDefault(p => p.Windows.Count > 0);
            }
        }

        private string NextName()
        {
            return "Presentation" + ++this.untitled;
        }

        private Presentation Register(Presentation presentation, MsoTriState withWindow)
        {
            this.open.Add(presentation);
            if (withWindow == MsoTriState.msoTrue)
            {
                presentation.Windows.Add(new DocumentWindow(presentation));
                this.application.ActivePresentation = presentation;
            }

            return presentation;
        }
    }

    public class Presentation
    {
        internal const string Namespaces = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        internal const string GroupProperties = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        private readonly MemoryStream stream = new MemoryStream();
        private readonly Dictionary<SlidePart, Slide> slides = new Dictionary<SlidePart, Slide>();
        private bool readOnly;

        internal Presentation(Application application, byte[] content, string fullName, bool readOnly)
        {
            this.Application = application;
            this.FullName = fullName;
            this.readOnly = readOnly;
            this.Windows = new DocumentWindows();
            if (content == null)
            {
                this.Document = CreateBlank(this.stream);
            }
            else
            {
                this.stream.Write(content, 0, content.Length);
                this.Document = PresentationDocument.Open(this.stream, true);
            }

            this.Slides = new Slides(this);
        }

        internal PresentationDocument Document { get; private set; }

        public Application Application { get; private set; }

        /// <summary>The file's full path, or "PresentationN" while it is untitled.</summary>
        public string FullName { get; private set; }

        /// <summary>The folder of the file, empty while it is untitled.</summary>
        public string Path
        {
            get { return System.IO.Path.GetDirectoryName(this.FullName); }
        }

        public Slides Slides { get; private set; }

        public DocumentWindows Windows { get; private set; }

        public object BuiltInDocumentProperties
        {
            get { return new DocumentProperties(this.Document.PackageProperties); }
        }

        public void Save()
        {
            if (this.readOnly || this.Path == string.Empty)
            {
                throw new IOException(this.FullName + " is read-only or has not been saved yet.");
            }

            this.Write(this.FullName);
        }

        public void SaveAs(string fileName, PpSaveAsFileType fileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState embedTrueTypeFonts = MsoTriState.msoFalse)
        {
            // The fileFormat and embedTrueTypeFonts arguments are ignored. Write chooses template
            // or presentation from the file extension alone, whereas PowerPoint follows the
            // FileFormat argument.
            this.Write(fileName);
            this.FullName = System.IO.Path.GetFullPath(fileName);
            this.readOnly = false;
        }

        public void Close()
        {
            this.Application.Presentations.Remove(this);
            this.Document.Dispose();
        }

        internal Slide SlideOf(SlidePart part)
        {
            Slide slide;
            if (!this.slides.TryGetValue(part, out slide))
            {
                slide = new Slide(this, part);
                this.slides.Add(part, slide);
            }

            return slide;
        }

        internal static void Feed(OpenXmlPart part, string xml)
        {
            using (var writer = new StreamWriter(part.GetStream(FileMode.Create)))
            {
                writer.Write(xml);
            }
        }

        private void Write(string fileName)
        {
            var template = fileName.EndsWith(".potx", StringComparison.OrdinalIgnoreCase) || fileName.EndsWith(".pot", StringComparison.OrdinalIgnoreCase);
            var type = template ? PresentationDocumentType.Template : PresentationDocumentType.Presentation;
            if (this.Document.DocumentType != type)
            {
                // The type change moves the parts as they are stored, so what was changed is stored first.
                this.Document.Save();
                this.Document.ChangeDocumentType(type);
                this.slides.Clear();
            }

            this.Document.PackageProperties.Modified = DateTime.Now;
            this.Document.Save();
            File.WriteAllBytes(fileName, this.stream.ToArray());
        }

        private static PresentationDocument CreateBlank(Stream stream)
        {
            var document = PresentationDocument.Create(stream, PresentationDocumentType.Presentation);
            var presentationPart = document.AddPresentationPart();
            var master = presentationPart.AddNewPart<SlideMasterPart>("rId1");
            var layout = master.AddNewPart<SlideLayoutPart>("rId1");
            layout.AddPart(master, "rId1");
            var theme = master.AddNewPart<ThemePart>("rId2");
            presentationPart.AddPart(theme, "rId2");

            var colors = string.Concat(new[] { "dk1", "lt1", "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" }
                .Select((name, i) => string.Format("<a:{0}><a:srgbClr val=\"{1}\"/></a:{0}>", name, i % 2 == 0 && i < 4 ? "000000" : i < 4 ? "FFFFFF" : "4472C4")));
            var font = "<a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/>";
            Func<string, string, string> three = (list, item) => "<a:" + list + ">" + item + item + item + "</a:" + list + ">";
            var fill = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
            Feed(theme, "<a:theme " + Namespaces + " name=\"Office\"><a:themeElements><a:clrScheme name=\"Office\">" + colors + "</a:clrScheme>"
                + "<a:fontScheme name=\"Office\"><a:majorFont>" + font + "</a:majorFont><a:minorFont>" + font + "</a:minorFont></a:fontScheme>"
                + "<a:fmtScheme name=\"Office\">" + three("fillStyleLst", fill) + three("lnStyleLst", "<a:ln>" + fill + "</a:ln>")
                + three("effectStyleLst", "<a:effectStyle><a:effectLst/></a:effectStyle>") + three("bgFillStyleLst", fill) + "</a:fmtScheme></a:themeElements></a:theme>");
            Feed(layout, "<p:sldLayout " + Namespaces + " type=\"blank\"><p:cSld name=\"Blank\"><p:spTree>" + GroupProperties + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
            Feed(master, "<p:sldMaster " + Namespaces + "><p:cSld><p:spTree>" + GroupProperties + "</p:spTree></p:cSld>"
                + "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
            Feed(presentationPart, "<p:presentation " + Namespaces + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
                + "<p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            document.PackageProperties.Creator = Environment.UserName;
            document.PackageProperties.Created = DateTime.Now;
            return document;
        }
    }

    public class Slides : IEnumerable
    {
        private readonly Presentation presentation;

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public int Count
        {
            get { return this.Ids().Count(); }
        }

        /// <summary>Slides are counted from 1.</summary>
        public Slide this[int index]
        {
            get { return this.All().ElementAt(index - 1); }
        }

        public Slide Add(int index, PpSlideLayout layout)
        {
            var presentationPart = this.presentation.Document.PresentationPart;
            var root = presentationPart.Presentation;
            var part = presentationPart.AddNewPart<SlidePart>();
            Presentation.Feed(part, "<p:sld " + Presentation.Namespaces + "><p:cSld><p:spTree>" + Presentation.GroupProperties + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
            var layouts = presentationPart.SlideMasterParts.First().SlideLayoutParts;
            // The layout argument is ignored. The new slide always takes the master's blank
            // layout, or its first layout if none is marked blank, whereas PowerPoint applies the
            // layout asked for.
            part.AddPart(layouts.FirstOrDefault(l => l.SlideLayout.Type != null && l.SlideLayout.Type.Value == P.SlideLayoutValues.Blank) ?? layouts.First());

            var list = root.SlideIdList ?? root.InsertAfter(new P.SlideIdList(), root.Elements().Last(e => e is P.SlideMasterIdList || e is P.NotesMasterIdList || e is P.HandoutMasterIdList));
            var id = this.Ids().Select(s => s.Id.Value).DefaultIfEmpty(255U).Max() + 1;
            list.InsertAt(new P.SlideId { Id = id, RelationshipId = presentationPart.GetIdOfPart(part) }, index - 1);
            return this.presentation.SlideOf(part);
        }

        internal int IndexOf(Slide slide)
        {
            return this.All().ToList().IndexOf(slide) + 1;
        }

        private IEnumerable<P.SlideId> Ids()
        {
            var list = this.presentation.Document.PresentationPart.Presentation.SlideIdList;
            return list == null ? Enumerable.Empty<P.SlideId>() : list.Elements<P.SlideId>();
        }

        private IEnumerable<Slide> All()
        {
            var presentationPart = this.presentation.Document.PresentationPart;
            return this.Ids().Select(s => this.presentation.SlideOf((SlidePart)presentationPart.GetPartById(s.RelationshipId)));
        }

        public IEnumerator GetEnumerator()
        {
            return this.All().ToList().GetEnumerator();
        }
    }

    public class Slide
    {
        internal Slide(Presentation presentation, SlidePart part)
        {
            this.Parent = presentation;
            this.Part = part;
            this.Shapes = new Shapes(this);
            this.ColorScheme = new ColorScheme();
        }

        internal SlidePart Part { get; private set; }

        public Presentation Parent { get; private set; }

        public Shapes Shapes { get; private set; }

        public int SlideIndex
        {
            get { return this.Parent.Slides.IndexOf(this); }
        }

        /// <summary>Kept with the slide; the stand-in does not recolour anything.</summary>
        public ColorScheme ColorScheme { get; set; }

        public void Select()
        {
            if (this.Parent.Windows.Count > 0)
            {
                this.Parent.Windows[1].Selection.Select(this);
            }
        }

        /// <summary>Writes a plain picture of the given size holding the slide's text.</summary>
        public void Export(string fileName, string filterName, int scaleWidth = 0, int scaleHeight = 0)
        {
            using (var bitmap = new Bitmap(scaleWidth > 0 ? scaleWidth : 960, scaleHeight > 0 ? scaleHeight : 720))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(6, bitmap.Height / 12), GraphicsUnit.Pixel))
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Gray, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                var text = string.Join(Environment.NewLine, this.Shapes.Cast<Shape>().Where(s => s.HasTextFrame == MsoTriState.msoTrue).Select(s => s.TextFrame.TextRange.Text));
                graphics.DrawString(text, font, Brushes.Black, new RectangleF(3, 3, bitmap.Width - 6, bitmap.Height - 6));
                // Any filter name other than jpg is written as PNG here. PowerPoint writes the
                // format the filter names, such as GIF or BMP.
                bitmap.Save(fileName, filterName.Equals("jpg", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Jpeg : ImageFormat.Png);
            }
        }
    }

    public class ColorScheme
    {
    }

    public class Shapes : IEnumerable
    {
        private readonly Slide slide;

        internal Shapes(Slide slide)
        {
            this.slide = slide;
        }

        public int Count
        {
            get { return this.Elements().Count(); }
        }

        /// <summary>Shapes are counted from 1.</summary>
        public Shape this[int index]
        {
            get { return new Shape(this.slide, this.Elements().ElementAt(index - 1)); }
        }

        public Shape AddPicture(string fileName, MsoTriState linkToFile, MsoTriState saveWithDocument, float left, float top, float width = -1, float height = -1)
        {
            var extension = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
            var type = extension == "jpg" ? "jpeg" : extension == "tif" ? "tiff" : extension;
            // The linkToFile and saveWithDocument arguments are ignored, so the picture is always
            // copied into the slide. PowerPoint can keep it as a link to the file instead.
            var part = this.slide.Part.AddImagePart("image/" + type);
            using (var file = File.OpenRead(fileName))
            {
                part.FeedData(file);
            }

            using (var file = File.OpenRead(fileName))
            using (var image = Image.FromStream(file))
            {
                return this.Add(string.Format(
                    "<p:pic {0}><p:nvPicPr><p:cNvPr id=\"{1}\" name=\"Picture {1}\"/><p:cNvPicPr/><p:nvPr/></p:nvPicPr><p:blipFill><a:blip r:embed=\"{2}\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill>"
                    + "<p:spPr>{3}<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr></p:pic>",
                    Presentation.Namespaces,
                    this.NextId(),
                    this.slide.Part.GetIdOfPart(part),
                    Transform(left, top, width < 0 ? image.Width * 9525L : (long)(width * 12700), height < 0 ? image.Height * 9525L : (long)(height * 12700))));
            }
        }

        public Shape AddTextbox(MsoTextOrientation orientation, float left, float top, float width, float height)
        {
            return this.Add(string.Format(
                "<p:sp {0}><p:nvSpPr><p:cNvPr id=\"{1}\" name=\"TextBox {1}\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr>{2}<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr>"
                + "<p:txBody><a:bodyPr wrap=\"none\"/><a:lstStyle/><a:p/></p:txBody></p:sp>",
                Presentation.Namespaces,
                this.NextId(),
                Transform(left, top, (long)(width * 12700), (long)(height * 12700))));
        }

        /// <summary>Pastes the shape that Shape.Copy put on the clipboard, with the pictures it uses.</summary>
        public ShapeRange Paste()
        {
            var data = Clipboard.GetDataObject();
            var copied = data == null ? null : data.GetData(typeof(CopiedShape).FullName) as CopiedShape;
            if (copied == null)
            {
                // Only a shape put on the clipboard by this stub's Shape.Copy can be pasted.
                // Pictures or text placed there by other programs throw here, whereas PowerPoint
                // pastes them.
                throw new InvalidOperationException("The clipboard holds no shape that can be pasted here.");
            }

            var element = (OpenXmlElement)Activator.CreateInstance(typeof(P.Shape).Assembly.GetType(copied.Type), copied.Xml);
            foreach (var descendant in element.Descendants().ToList())
            {
                foreach (var attribute in descendant.GetAttributes().Where(a => a.NamespaceUri == CopiedShape.RelationshipNamespace && copied.Parts.ContainsKey(a.Value)))
                {
                    var part = this.slide.Part.AddImagePart(copied.ContentTypes[attribute.Value]);
                    using (var content = new MemoryStream(copied.Parts[attribute.Value]))
                    {
                        part.FeedData(content);
                    }

                    descendant.SetAttribute(new OpenXmlAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, this.slide.Part.GetIdOfPart(part)));
                }
            }

            var id = this.NextId();
            foreach (var properties in element.Descendants<P.NonVisualDrawingProperties>())
            {
                properties.Id = id++;
            }

            var tree = this.slide.Part.Slide.CommonSlideData.ShapeTree;
            tree.AppendChild(element);
            return new ShapeRange(new[] { new Shape(this.slide, element) });
        }

        private static string Transform(float left, float top, long width, long height)
        {
            return string.Format("<a:xfrm><a:off x=\"{0}\" y=\"{1}\"/><a:ext cx=\"{2}\" cy=\"{3}\"/></a:xfrm>", (long)(left * 12700), (long)(top * 12700), width, height);
        }

        private Shape Add(string xml)
        {
            var element = xml.StartsWith("<p:pic") ? (OpenXmlElement)new P.Picture(xml) : new P.Shape(xml);
            this.slide.Part.Slide.CommonSlideData.ShapeTree.AppendChild(element);
            return new Shape(this.slide, element);
        }

        private uint NextId()
        {
            return this.slide.Part.Slide.Descendants<P.NonVisualDrawingProperties>().Select(p => p.Id.Value).DefaultIfEmpty(1U).Max() + 1;
        }

        internal IEnumerable<OpenXmlElement> Elements()
        {
            return this.slide.Part.Slide.CommonSlideData.ShapeTree.ChildElements
                .Where(e => e is P.Shape || e is P.Picture || e is P.GroupShape || e is P.GraphicFrame || e is P.ConnectionShape);
        }

        public IEnumerator GetEnumerator()
        {
            return this.Elements().Select(e => new Shape(this.slide, e)).ToList().GetEnumerator();
        }
    }

    public class Shape
    {
        internal Shape(Slide slide, OpenXmlElement element)
        {
            this.Parent = slide;
            this.Element = element;
        }

        internal OpenXmlElement Element { get; private set; }

        public Slide Parent { get; private set; }

        public string Name
        {
            get { return this.Element.Descendants<P.NonVisualDrawingProperties>().First().Name; }
        }

        public MsoTriState HasTextFrame
        {
            get { return this.Element is P.Shape ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public TextFrame TextFrame
        {
            get { return new TextFrame(this); }
        }

        /// <summary>Puts the shape on the Windows Forms clipboard; a picture also as a Bitmap, as PowerPoint does.</summary>
        public void Copy()
        {
            var copied = new CopiedShape { Type = this.Element.GetType().FullName, Xml = this.Element.OuterXml };
            foreach (var attribute in this.Element.Descendants().SelectMany(d => d.GetAttributes()).Where(a => a.NamespaceUri == CopiedShape.RelationshipNamespace))
            {
                var part = this.Parent.Part.GetPartById(attribute.Value);
                using (var content = part.GetStream())
                using (var bytes = new MemoryStream())
                {
                    content.CopyTo(bytes);
                    copied.Parts[attribute.Value] = bytes.ToArray();
                    copied.ContentTypes[attribute.Value] = part.ContentType;
                }
            }

            var data = new DataObject();
            data.SetData(typeof(CopiedShape).FullName, copied);
            if (this.Element is P.Picture && copied.Parts.Count > 0)
            {
                data.SetData(typeof(Bitmap), new Bitmap(new MemoryStream(copied.Parts.Values.First())));
            }

            Clipboard.SetDataObject(data);
        }
    }

    [Serializable]
    internal class CopiedShape
    {
        internal const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public string Type;
        public string Xml;
        public Dictionary<string, byte[]> Parts = new Dictionary<string, byte[]>();
        public Dictionary<string, string> ContentTypes = new Dictionary<string, string>();
    }

    public class TextFrame
    {
        internal TextFrame(Shape shape)
        {
            this.TextRange = new TextRange(((P.Shape)shape.Element).TextBody);
        }

        public TextRange TextRange { get; private set; }
    }

    public class TextRange
    {
        private readonly P.TextBody body;

        internal TextRange(P.TextBody body)
        {
            this.body = body;
        }

        /// <summary>The paragraphs' text, joined by "\r" as PowerPoint does.</summary>
        public string Text
        {
            get
            {
                return this.body == null ? string.Empty : string.Join("\r", this.body.Elements<A.Paragraph>().Select(p => string.Concat(p.Descendants<A.Text>().Select(t => t.Text))));
            }

            set
            {
                this.body.RemoveAllChildren<A.Paragraph>();
                foreach (var line in value.Split('\r', '\n'))
                {
                    this.body.AppendChild(new A.Paragraph(new A.Run(new A.Text(line))));
                }
            }
        }
    }

    public class ShapeRange : IEnumerable
    {
        private readonly IList<Shape> shapes;

        internal ShapeRange(IList<Shape> shapes)
        {
            this.shapes = shapes;
        }

        public int Count
        {
            get { return this.shapes.Count; }
        }

        /// <summary>Shapes are counted from 1.</summary>
        public Shape this[int index]
        {
            get { return this.shapes[index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.shapes.GetEnumerator();
        }
    }

    public class DocumentWindows : IEnumerable
    {
        private readonly List<DocumentWindow> windows = new List<DocumentWindow>();

        public int Count
        {
            get { return this.windows.Count; }
        }

        /// <summary>Windows are counted from 1.</summary>
        public DocumentWindow this[int index]
        {
            get { return this.windows[index - 1]; }
        }

        internal void Add(DocumentWindow window)
        {
            this.windows.Add(window);
        }

        public IEnumerator GetEnumerator()
        {
            return this.windows.GetEnumerator();
        }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
            this.Presentation = presentation;
            this.Selection = new Selection(presentation);
        }

        public Presentation Presentation { get; private set; }

        public Selection Selection { get; private set; }

        public void Activate()
        {
            this.Presentation.Application.ActivePresentation = this.Presentation;
        }
    }

    /// <summary>What is selected in a window: a slide (the first one until something is picked) and shapes on it.</summary>
    public class Selection
    {
        private readonly Presentation presentation;
        private Slide slide;
        private Shape[] shapes = new Shape[0];

        internal Selection(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public SlideRange SlideRange
        {
            get { return new SlideRange(this.slide ?? this.presentation.Slides[1]); }
        }

        public ShapeRange ShapeRange
        {
            get
            {
                if (this.shapes.Length == 0)
                {
                    // PowerPoint reports this case as a COMException, but this stub throws
                    // InvalidOperationException, so a catch block written for one type misses the
                    // other.
                    throw new InvalidOperationException("Nothing appropriate is currently selected.");
                }

                return new ShapeRange(this.shapes);
            }
        }

        /// <summary>Selects a slide and shapes on it, as a click in the window does.</summary>
        public void Select(Slide slide, params Shape[] shapes)
        {
            this.slide = slide;
            this.shapes = shapes;
        }
    }

    public class SlideRange
    {
        private readonly Slide slide;

        internal SlideRange(Slide slide)
        {
            this.slide = slide;
        }

        public int SlideIndex
        {
            get { return this.slide.SlideIndex; }
        }
    }
}
