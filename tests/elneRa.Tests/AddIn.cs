using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using elneRa;
using elneRa.Properties;
using Microsoft.Office.Tools;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace elneRa.Tests
{
    /// <summary>
    /// Starts the add-in as the example host does: the stand-in Application with a blank presentation of one slide,
    /// ThisAddIn and its ribbon; settings reset, a fresh temp folder for the test's inputs.
    /// </summary>
    public abstract class AddIn : IDisposable
    {
        protected readonly PowerPoint.Application App = new PowerPoint.Application();
        protected readonly Ribbon Ribbon;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "elneRa.Tests", Guid.NewGuid().ToString("N"));

        protected AddIn()
        {
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
            {
                Settings.Default[property.Name] = property.PropertyType == typeof(bool) ? (object)bool.Parse((string)property.DefaultValue) : property.DefaultValue;
            }

            Directory.CreateDirectory(this.Dir);
            this.App.Presentations.Add().Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
            var addIn = new ThisAddIn(new Factory(), this.App);
            addIn.RunStartup();
            this.Ribbon = (Ribbon)addIn.Ribbons[0];
        }

        public void Dispose()
        {
            Directory.Delete(this.Dir, true);
        }

        /// <summary>
        /// Runs the action while a timer answers each dialog it opens (the newest modal form, once it has been shown for a
        /// tick) with the next step, or closes it when no step is left; returns the text of each dialog answered: a message
        /// box's message, or else the form's title. A step that fails closes its dialog and fails the test.
        /// </summary>
        protected static List<string> Dialogs(Action action, params Action<Form>[] steps)
        {
            var texts = new List<string>();
            var pending = new Queue<Action<Form>>(steps);
            Form seen = null, answered = null;
            Exception failure = null;
            var started = DateTime.Now;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (DateTime.Now - started > TimeSpan.FromSeconds(20))
                {
                    failure = failure ?? new TimeoutException("A dialog was left open: " + (form == null ? "?" : form.Text));
                    form?.Close();
                }
                else if (form != null && form == seen && form != answered)
                {
                    answered = form;
                    var message = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    texts.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    var step = pending.Count > 0 ? pending.Dequeue() : (f => f.Close());
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            step(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            form.Close();
                        }
                    }));
                }

                seen = form;
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }

            if (failure != null)
            {
                throw new InvalidOperationException("A dialog step failed.", failure);
            }

            return texts;
        }

        /// <summary>A step that clicks the button with this name or text, on its tab page as a user would.</summary>
        protected static Action<Form> Press(string text)
        {
            return form =>
            {
                var button = Find<Button>(form, b => b.Name == text || b.Text.Replace("&", string.Empty) == text);
                for (var parent = button.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is TabPage)
                    {
                        ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                    }
                }

                button.PerformClick();
            };
        }

        /// <summary>A step that types into controls by name, then clicks the button with this text.</summary>
        protected static Action<Form> Fill(string button, params string[] nameValuePairs)
        {
            return form =>
            {
                for (var i = 0; i < nameValuePairs.Length; i += 2)
                {
                    Find<Control>(form, c => c.Name == nameValuePairs[i]).Text = nameValuePairs[i + 1];
                }

                Press(button)(form);
            };
        }

        /// <summary>A step that answers a file dialog with this full path.</summary>
        protected static Action<Form> AnswerFileDialog(string path)
        {
            return form =>
            {
                Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(form, b => b.Text.Replace("&", string.Empty) == "Save" || b.Text.Replace("&", string.Empty) == "Open").PerformClick();
            };
        }

        /// <summary>A picture file of the given size.</summary>
        protected string Picture(string name, int width = 20, int height = 10)
        {
            var path = Path.Combine(this.Dir, name);
            using (var bitmap = new System.Drawing.Bitmap(width, height))
            {
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }

            return path;
        }

        /// <summary>A shapes master: a slide for each name, whose first shape holds the name (none for null) and whose second is a picture.</summary>
        protected string Master(string name, params string[] shapeNames)
        {
            var master = this.App.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoFalse);
            foreach (var shapeName in shapeNames)
            {
                var slide = master.Slides.Add(master.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutBlank);
                if (shapeName != null)
                {
                    slide.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20).TextFrame.TextRange.Text = shapeName;
                }

                slide.Shapes.AddPicture(this.Picture(Guid.NewGuid() + ".png"), Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 0, 0);
            }

            var path = Path.Combine(this.Dir, name);
            master.SaveAs(path);
            master.Close();
            return path;
        }

        protected static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                var found = child is T && match((T)child) ? (T)child : Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
