// Plain stand-in for the DSOFramer ActiveX control, an Office document host (a renderer) that
// this machine can't have. It holds the members that AttachmentPreview uses and shows the name of
// the document it was asked to open instead of the document itself.
using System.ComponentModel;
using System.Windows.Forms;

namespace DSOFramer
{
    /// <summary>The control's COM class; the form only creates it.</summary>
    public class FramerControlClass { }
}

namespace AxDSOFramer
{
    public class AxFramerControl : Label, ISupportInitialize
    {
        public AxFramerControl() { TextAlign = System.Drawing.ContentAlignment.MiddleCenter; }

        public bool Menubar { get; set; }
        public bool MenuAccelerators { get; set; }
        public bool Toolbars { get; set; }
        public bool Titlebar { get; set; }
        public AxHost.State OcxState { get; set; }

        /// <summary>Shows the document's name where the document would be.</summary>
        public void Open(object document) { Text = "Document: " + document; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
