namespace Bravafen.Properties
{
    /// <summary>
    /// The images of Resources.resx (blank placeholders of the main form's button images).
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Bravafen.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap Obraz(string nazwa)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(nazwa);
        }

        internal static global::System.Drawing.Bitmap copy { get { return Obraz("copy"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons0 { get { return Obraz("GlownaFrm_imgButtons0"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons1 { get { return Obraz("GlownaFrm_imgButtons1"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons2 { get { return Obraz("GlownaFrm_imgButtons2"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons3 { get { return Obraz("GlownaFrm_imgButtons3"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons4 { get { return Obraz("GlownaFrm_imgButtons4"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons5 { get { return Obraz("GlownaFrm_imgButtons5"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons6 { get { return Obraz("GlownaFrm_imgButtons6"); } }
        internal static global::System.Drawing.Bitmap GlownaFrm_imgButtons7 { get { return Obraz("GlownaFrm_imgButtons7"); } }
    }
}
