/*
 * Lists PowerPoint templates and presentations from the folders in the templatePath setting, shows
 * a selected file's properties and slide thumbnails, and opens or deletes it through the add-in's
 * PowerPoint application. The file list is rebuilt whenever the list view gains focus, and each
 * item's tooltip carries the file's full path. Selecting an item copies that path into
 * _strPpDocument, which the open, preview and delete handlers all read. Open and preview do
 * nothing until a selection is made, and delete reports an error instead. The constructor flag
 * decides whether opening works on the file itself or starts a new untitled presentation from it.
 */
namespace elneRa
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using elneRa.Properties;

	public class FormOpen : Form
	{
		/// <summary>
		/// Win32 SHGetFileInfo flags; OR-ed together they ask for a file's small shell icon handle.
		/// </summary>
		private const uint ShgfiIcon = 0x100;

		private const uint ShgfiSmallIcon = 0x1;

		/// <summary>
		/// When true, opening works on the file itself; when false, PowerPoint opens it as an
		/// untitled presentation.
		/// </summary>
		private readonly bool edit;

		/// <summary>
		/// Full path of the selected file, taken from the item's tooltip; null until an item is
		/// selected.
		/// </summary>
		private string _strPpDocument;

		private IContainer components;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel toolStripStatusLabelTemplatePath;

		private ListView listView1;

		private ImageList imageList1;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private Button buttonOpen;

		private Panel panel1;

		private SaveFileDialog saveFileDialog1;

		private Label label1;

		private Label label2;

		private Label label4;

		private Label label3;

		private ListView listView2;

		private ImageList imageList2;

		private ProgressBar progressBar1;

		private Button buttonLoadPreview;

		private Label labelLoadPreview1;

		private Label labelLoadPreview2;

		private Label label5;

		private Label label6;

		private Button buttonDelete;

		public FormOpen(bool editOrNot)
		{
			this.edit = editOrNot;
			this.InitializeComponent();
		}

		private void FormSelectTemplateLoad(object sender, EventArgs e)
		{
			this.listView1.BeginUpdate();
			this.listView1.Clear();

			// Several folders may be given, separated by '|'; folders that don't exist are
			// skipped.
			var tplPath = Settings.Default.templatePath;
			var paths = tplPath.Split('|');
			foreach (var path in paths)
			{
				if (Directory.Exists(path))
				{
					var _di = new DirectoryInfo(path);
					foreach (var _fi in _di.GetFiles())
					{
						var nameChars = _fi.Name.ToCharArray();
						// The extension comparison is case-sensitive, so a file ending in ".PPTX"
						// is not listed.
						if (_fi.Extension == ".potx" || _fi.Extension == ".pot" || _fi.Extension == ".pptx" || _fi.Extension == ".ppt")
						{
							// File names beginning with '~' are left out of the list.
							if (nameChars[0] != '~')
							{
								var lvi = new ListViewItem(_fi.Name, 1);

								// The shell icon is fetched once per extension and cached in
								// imageList1 with the extension as key, so every ".pptx" item
								// shares one image.
								if (!this.imageList1.Images.ContainsKey(_fi.Extension))
								{
									var shinfo = new Shfileinfo();

									Win32.SHGetFileInfo(
										_fi.FullName,
										0,
										ref shinfo,
										(uint)Marshal.SizeOf(shinfo),
										ShgfiIcon | ShgfiSmallIcon);

									this.imageList1.Images.Add(_fi.Extension, Icon.FromHandle(shinfo.hIcon));
								}

								lvi.ImageKey = _fi.Extension;
								lvi.ToolTipText = _fi.FullName;
								this.listView1.Items.Add(lvi);
							}
						}
					}
				}

				this.listView1.EndUpdate();
			}
		}

		private void ListView1SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reloading the list on Enter clears it and raises this with no item focused.
			if (this.listView1.FocusedItem == null)
			{
				return;
			}

			this._strPpDocument = this.listView1.FocusedItem.ToolTipText;
			this.labelLoadPreview1.Visible = true;
			this.labelLoadPreview2.Visible = true;
			this.label6.Visible = true;
			this.listView2.Clear();
			// Only the document properties are read here; slide thumbnails wait for the preview
			// button.
			this.LoadPptTemplate(false);
		}

		private void LoadPptTemplate(bool open)
		{
			// Presentations.Open takes file, read-only, untitled and with-window flags. Both
			// branches open the file writable with a window; only the untitled flag differs by
			// edit mode.
			if (open)
			{
				Microsoft.Office.Interop.PowerPoint.Presentation tpl;
				if (this.edit)
				{
					tpl = Globals.ThisAddIn.Application.Presentations.Open(
						// ReSharper disable once AssignNullToNotNullAttribute
						this._strPpDocument,
						Microsoft.Office.Core.MsoTriState.msoFalse,
						Microsoft.Office.Core.MsoTriState.msoFalse,
						Microsoft.Office.Core.MsoTriState.msoTrue);
				}
				else
				{
					tpl = Globals.ThisAddIn.Application.Presentations.Open(
						this._strPpDocument,
						Microsoft.Office.Core.MsoTriState.msoFalse,
						Microsoft.Office.Core.MsoTriState.msoTrue,
						Microsoft.Office.Core.MsoTriState.msoTrue);
				}

				// The new presentation's window is brought forward before the dialog closes.
				tpl.Windows[1].Activate();
				this.Close();
				return;
			}

			// Opened read-only and without a window just to read built-in properties; the finally
			// closes it even if a property lookup throws.
			var tplDoc = Globals.ThisAddIn.Application.Presentations.Open(
				// ReSharper disable once AssignNullToNotNullAttribute
				this._strPpDocument, 
				Microsoft.Office.Core.MsoTriState.msoTrue, 
				Microsoft.Office.Core.MsoTriState.msoFalse, 
				Microsoft.Office.Core.MsoTriState.msoFalse);
			try
			{
				var cdp = (Microsoft.Office.Core.DocumentProperties)(tplDoc.BuiltInDocumentProperties);
				var title = cdp["Title"];
				var author = cdp["Author"];
				var createDate = cdp["Creation Date"];
				var changeTime = cdp["Last Save Time"];
				this.label1.Text = Resources.Title__ + title.Value;
				this.label2.Text = Resources.Author__ + author.Value;
				this.label3.Text = Resources.Created__ + createDate.Value;
				this.label4.Text = Resources.Last_edit__ + changeTime.Value;
			}
			finally
			{
				tplDoc.Close();
			}
		}

		private void Button1Click1(object sender, EventArgs e)
		{
			if (this._strPpDocument == null)
			{
				return;
			}

			this.LoadPptTemplate(true);
		}

		private void ButtonLoadPreviewClick(object sender, EventArgs e)
		{
			if (this._strPpDocument == null)
			{
				return;
			}

			this.labelLoadPreview1.Visible = false;
			this.labelLoadPreview2.Visible = false;
			this.label6.Visible = false;

			var tplDoc = Globals.ThisAddIn.Application.Presentations.Open(this._strPpDocument, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
			var slds = tplDoc.Slides;
			// The bar moves one step per slide; with 3 slides it shows 1, 2, 3 and is reset to 0
			// afterwards.
			this.progressBar1.Minimum = 0;
			this.progressBar1.Maximum = slds.Count;

			this.listView2.BeginUpdate();
			this.listView2.Clear();
			// Clearing both the items and the images keeps item image index i aligned with the
			// i-th image added below.
			this.imageList2.Images.Clear();
			var i = 0;
			foreach (Microsoft.Office.Interop.PowerPoint.Slide item in slds)
			{
				this.progressBar1.Value = i + 1;
				var lvi = new ListViewItem("Slide " + (i + 1).ToString(CultureInfo.InvariantCulture), i);
				this.listView2.Items.Add(lvi);

				// GetTempFileName creates an empty file, so both it and the ".png" written beside
				// it are deleted after use.
				var tempFile = Path.GetTempFileName();
				var fileName = tempFile + ".png";

				item.Export(fileName, "png", 140, 140);
				// The image is copied into a new Bitmap and disposed, so the PNG is released
				// before it is deleted.
				using (var image = Image.FromFile(fileName))
				{
					this.imageList2.Images.Add(new Bitmap(image));
				}

				File.Delete(fileName);
				File.Delete(tempFile);
				i++;
			}

			this.listView2.EndUpdate();

			this.progressBar1.Value = 0;

			tplDoc.Close();
		}

		private void ButtonDeleteClick(object sender, EventArgs e)
		{
			try
			{
				// Any failure, including having no selection, is shown in an error box instead of
				// propagating.
				File.Delete(this._strPpDocument);
				MessageBox.Show(this._strPpDocument + Resources._successfully_deleted_, Resources.Successed, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Resources.Error_, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Disposing the components container also disposes both image lists created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts come from the form's resources; listView1's Enter event reloads the
		/// file list, and the status bar shows the raw templatePath setting.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(FormOpen));
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabelTemplatePath = new ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new ToolStripStatusLabel();
			this.imageList1 = new ImageList(this.components);
			this.listView1 = new ListView();
			this.buttonOpen = new Button();
			this.panel1 = new Panel();
			this.buttonDelete = new Button();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.saveFileDialog1 = new SaveFileDialog();
			this.listView2 = new ListView();
			this.imageList2 = new ImageList(this.components);
			this.progressBar1 = new ProgressBar();
			this.buttonLoadPreview = new Button();
			this.labelLoadPreview1 = new Label();
			this.labelLoadPreview2 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			// statusStrip1
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripStatusLabelTemplatePath,
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2
			});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";

			// toolStripStatusLabelTemplatePath
			this.toolStripStatusLabelTemplatePath.Name = "toolStripStatusLabelTemplatePath";
			resources.ApplyResources(this.toolStripStatusLabelTemplatePath, "toolStripStatusLabelTemplatePath");

			// toolStripStatusLabel1
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");

			// toolStripStatusLabel2
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			this.toolStripStatusLabel2.Text = Settings.Default.templatePath;

			// imageList1
			this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = Color.Transparent;

			// listView1
			this.listView1.Activation = ItemActivation.OneClick;
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.CausesValidation = false;
			this.listView1.Cursor = Cursors.Arrow;
			this.listView1.DataBindings.Add(new Binding("Name", Settings.Default, "template", true, DataSourceUpdateMode.OnPropertyChanged));
			this.listView1.Name = Settings.Default.template;
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.Sorting = SortOrder.Ascending;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.SmallIcon;
			this.listView1.SelectedIndexChanged += this.ListView1SelectedIndexChanged;
			this.listView1.Enter += this.FormSelectTemplateLoad;

			// buttonOpen
			resources.ApplyResources(this.buttonOpen, "buttonOpen");
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += this.Button1Click1;

			// panel1
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.buttonDelete);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Name = "panel1";

			// buttonDelete
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += this.ButtonDeleteClick;

			// label4
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";

			// label3
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

			// label2
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			// label1
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			// listView2
			resources.ApplyResources(this.listView2, "listView2");
			this.listView2.LargeImageList = this.imageList2;
			this.listView2.Name = "listView2";
			this.listView2.UseCompatibleStateImageBehavior = false;

			// imageList2
			this.imageList2.ColorDepth = ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList2, "imageList2");
			this.imageList2.TransparentColor = Color.Transparent;

			// progressBar1
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";

			// buttonLoadPreview
			resources.ApplyResources(this.buttonLoadPreview, "buttonLoadPreview");
			this.buttonLoadPreview.Name = "buttonLoadPreview";
			this.buttonLoadPreview.UseVisualStyleBackColor = true;
			this.buttonLoadPreview.Click += this.ButtonLoadPreviewClick;

			// labelLoadPreview1
			resources.ApplyResources(this.labelLoadPreview1, "labelLoadPreview1");
			this.labelLoadPreview1.BackColor = SystemColors.Window;
			this.labelLoadPreview1.Name = "labelLoadPreview1";

			// labelLoadPreview2
			resources.ApplyResources(this.labelLoadPreview2, "labelLoadPreview2");
			this.labelLoadPreview2.BackColor = SystemColors.Window;
			this.labelLoadPreview2.Name = "labelLoadPreview2";

			// label5
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";

			// label6
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = SystemColors.Window;
			this.label6.Name = "label6";

			// FormOpen
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.labelLoadPreview2);
			this.Controls.Add(this.labelLoadPreview1);
			this.Controls.Add(this.buttonLoadPreview);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.listView2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "FormOpen";
			this.ShowInTaskbar = false;
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
