using System;

namespace elneRa
{
    public partial class ThisAddIn
    {
        private void ThisAddInStartup(object sender, EventArgs e)
        {
        }

        private void ThisAddInShutdown(object sender, EventArgs e)
        {
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new EventHandler(ThisAddInStartup);
            this.Shutdown += new EventHandler(ThisAddInShutdown);
        }

        #endregion
    }
}
