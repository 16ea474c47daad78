namespace SelriVel.Migration.EmlToPstConverter.Properties {
    
    /// <summary>
    /// The program's images; both are blank placeholders.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("SelriVel.Migration.EmlToPstConverter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap no_preview_available {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("no_preview_available"); }
        }
        
        internal static global::System.Drawing.Bitmap section_header {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("section_header"); }
        }
    }
}
