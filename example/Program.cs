// Example host: does PowerPoint's part and no more. It creates the stand-in Application, opens the presentation named on
// the command line (or a new blank one), starts the add-in and its ribbon as VSTO would, raises Load, and shows the
// ribbon's visible groups and controls beside the active presentation's slides and shapes.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using elneRa;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ExampleHost
{
    /// <summary>
    /// Keeps one PowerPoint application and one ribbon for its lifetime. Ribbon events raised
    /// through Run are followed by rebuilding both the ribbon panel and the slide tree from
    /// scratch, so the window shows what the event changed.
    /// </summary>
    public class HostWindow : Form
    {
        private readonly PowerPoint.Application application;
        private readonly RibbonBase ribbon;
        /// <summary>
        /// ShowRibbon clears and refills this panel after each event raised through Run; AutoScroll
        /// keeps groups reachable when they overflow the fixed 170-pixel height.
        /// </summary>
        private readonly FlowLayoutPanel ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 170, AutoScroll = true };
        /// <summary>
        /// Top-level nodes are slides and their children are shapes, each Tag holding the interop
        /// object that UpdateSelection casts back; check boxes let several shapes on one slide be
        /// picked at once.
        /// </summary>
        private readonly TreeView slides = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };

        public HostWindow(PowerPoint.Application application, RibbonBase ribbon)
        {
            this.application = application;
            this.ribbon = ribbon;
            this.Text = "PowerPoint (example host)";
            this.ClientSize = new Size(1000, 600);
            // The Fill tree is added first because WinForms docks the last-added control first, so
            // the top panel and bottom label claim their edges and the tree takes what remains.
            this.Controls.Add(this.slides);
            this.Controls.Add(this.status);
            this.Controls.Add(this.ribbonPanel);
            this.slides.AfterSelect += (s, e) => this.UpdateSelection();
            // AfterCheck also fires when a shape other than the selected node is checked, so the
            // selection is recomputed on either event.
            this.slides.AfterCheck += (s, e) => this.UpdateSelection();
            // Load goes through Run so that anything the ribbon's load handlers change appears in
            // the first ShowRibbon and ShowSlides.
            this.Load += (s, e) => this.Run(ribbon.PerformLoad);
        }

        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            var application = new PowerPoint.Application();
            // With a path argument that file is opened; otherwise a new presentation gets one
            // blank slide at index 1, so the tree is not empty.
            if (args.Length > 0)
            {
                application.Presentations.Open(args[0]);
            }
            else
            {
                application.Presentations.Add().Slides.Add(1, PpSlideLayout.ppLayoutBlank);
            }

            // Startup runs before the window exists and shutdown only after Application.Run
            // returns on close; Ribbons[0] requires the add-in to expose at least one ribbon.
            var addIn = new ThisAddIn(new Factory(), application);
            addIn.RunStartup();
            System.Windows.Forms.Application.Run(new HostWindow(application, addIn.Ribbons[0]));
            addIn.RunShutdown();
        }

        /// <summary>Runs a ribbon event, then shows the ribbon and the presentation as they are now.</summary>
        private void Run(Action raise)
        {
            raise();
            this.ShowRibbon();
            this.ShowSlides();
        }

        private void ShowRibbon()
        {
            // Old controls are discarded rather than updated, since an event may change labels,
            // visibility or item lists.
            this.ribbonPanel.Controls.Clear();
            // Groups from every tab are flattened into one row, and hidden groups are skipped with
            // all their items.
            foreach (var group in this.ribbon.Tabs.SelectMany(t => t.Groups).Where(g => g.Visible))
            {
                var box = new GroupBox { Text = group.Label, AutoSize = true, Name = group.Name };
                var items = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Height = 140, WrapContents = true };
                this.AddItems(items, group.Items);
                if (group.DialogLauncher != null)
                {
                    // The launcher click is raised directly, not through Run, so the panel and
                    // tree are not rebuilt after it.
                    items.Controls.Add(this.Button("\u2198", () => group.PerformDialogLauncherClick()));
                }

                box.Controls.Add(items);
                this.ribbonPanel.Controls.Add(box);
            }
        }

        private void AddItems(Control container, System.Collections.Generic.IEnumerable<RibbonControl> controls)
        {
            // Each visible control yields at most one WinForms control; unmatched types and labels
            // with blank text add nothing.
            foreach (var control in controls.Where(c => c.Visible))
            {
                var gallery = control as RibbonGallery;
                var button = control as RibbonButton;
                var menu = control as RibbonMenu;
                var box = control as RibbonBox;
                if (gallery != null)
                {
                    container.Controls.Add(this.Button(gallery.Label + " \u25BE", () => this.ShowGallery(gallery)));
                }
                else if (button != null)
                {
                    container.Controls.Add(this.Button(button.Label, () => this.Run(button.PerformClick)));
                }
                else if (menu != null)
                {
                    var strip = new ContextMenuStrip();
                    // Only RibbonButton items become menu entries; other item kinds in the menu
                    // are dropped.
                    foreach (var item in menu.Items.OfType<RibbonButton>())
                    {
                        strip.Items.Add(item.Label, null, (s, e) => this.Run(item.PerformClick));
                    }

                    // Null click leaves Button without a handler; the click is wired next because
                    // it needs menuButton to position the strip below it.
                    var menuButton = this.Button(menu.Label + " \u25BE", null);
                    menuButton.Click += (s, e) => strip.Show(menuButton, new Point(0, menuButton.Height));
                    container.Controls.Add(menuButton);
                }
                else if (box != null)
                {
                    var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                    // Box items recurse into a non-wrapping row, so nested boxes become nested
                    // rows.
                    this.AddItems(row, box.Items);
                    container.Controls.Add(row);
                }
                else if (control is RibbonLabel && !string.IsNullOrWhiteSpace(control.Label))
                {
                    container.Controls.Add(new Label { Text = control.Label, AutoSize = true, Name = control.Name, Padding = new Padding(0, 6, 0, 0) });
                }
            }
        }

        private Button Button(string text, Action click)
        {
            var button = new Button { Text = text, AutoSize = true };
            if (click != null)
            {
                button.Click += (s, e) => click();
            }

            return button;
        }

        /// <summary>Raises ItemsLoading, lists the gallery's items and raises Click on the one picked.</summary>
        private void ShowGallery(RibbonGallery gallery)
        {
            // ItemsLoading is raised first so the add-in can fill Items before they are listed.
            gallery.PerformItemsLoading();
            var strip = new ContextMenuStrip { ImageScalingSize = new Size(64, 48) };
            foreach (var item in gallery.Items)
            {
                // A null Label falls back to ScreenTip; SelectedItem is set before Click so the
                // click handler can read which item was picked.
                strip.Items.Add(item.Label ?? item.ScreenTip, item.Image, (s, e) =>
                {
                    gallery.SelectedItem = item;
                    this.Run(gallery.PerformClick);
                });
            }

            // Cursor.Position is in screen coordinates and is converted to the panel's, so the
            // strip opens at the pointer.
            strip.Show(this.ribbonPanel, this.ribbonPanel.PointToClient(Cursor.Position));
        }

        private void ShowSlides()
        {
            var presentation = this.application.ActivePresentation;
            // With no active presentation the status says so and the tree is left empty.
            this.status.Text = presentation == null ? "No presentation" : presentation.FullName;
            this.slides.Nodes.Clear();
            if (presentation == null)
            {
                return;
            }

            foreach (Slide slide in presentation.Slides)
            {
                var node = this.slides.Nodes.Add("Slide " + slide.SlideIndex);
                node.Tag = slide;
                foreach (Shape shape in slide.Shapes)
                {
                    // Only shapes whose HasTextFrame is msoTrue show text, so a shape named Title
                    // 1 holding Hello appears as "Title 1: Hello" and a picture shows only its
                    // name.
                    var text = shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue ? ": " + shape.TextFrame.TextRange.Text : string.Empty;
                    node.Nodes.Add(new TreeNode(shape.Name + text) { Tag = shape });
                }
            }

            this.slides.ExpandAll();
        }

        /// <summary>Picking a slide or shape (and checking shapes) sets the window's selection.</summary>
        private void UpdateSelection()
        {
            var node = this.slides.SelectedNode;
            if (node == null || this.application.ActivePresentation == null)
            {
                return;
            }

            // A shape node's parent is its slide; a slide node has no parent and serves as its own
            // slide node.
            var slideNode = node.Parent ?? node;
            // Picked shapes are the checked children plus the selected node when it is a shape.
            // Selecting slide 2 with A checked and B unchecked gives [A]; selecting B then gives
            // [A, B].
            var picked = slideNode.Nodes.Cast<TreeNode>().Where(n => n.Checked || n == node).Select(n => (Shape)n.Tag).ToArray();
            this.application.ActiveWindow.Selection.Select((Slide)slideNode.Tag, picked);
            this.status.Text = this.application.ActivePresentation.FullName + " - selected: " + string.Join(", ", picked.Select(s => s.Name));
        }
    }
}
