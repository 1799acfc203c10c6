namespace CydaLor.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The toolbar art of Resources.resx; each image is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("CydaLor.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap page_white_gear => (Bitmap)ResourceManager.GetObject(nameof(page_white_gear));

        internal static Bitmap page_white_add => (Bitmap)ResourceManager.GetObject(nameof(page_white_add));

        internal static Bitmap page_white_edit => (Bitmap)ResourceManager.GetObject(nameof(page_white_edit));

        internal static Bitmap page_white_delete => (Bitmap)ResourceManager.GetObject(nameof(page_white_delete));

        internal static Bitmap refresh => (Bitmap)ResourceManager.GetObject(nameof(refresh));

        internal static Bitmap filter => (Bitmap)ResourceManager.GetObject(nameof(filter));

        internal static Bitmap attach => (Bitmap)ResourceManager.GetObject(nameof(attach));

        internal static Bitmap baseline_get_app_black_18dp => (Bitmap)ResourceManager.GetObject(nameof(baseline_get_app_black_18dp));

        internal static Bitmap page_white_excel => (Bitmap)ResourceManager.GetObject(nameof(page_white_excel));

        internal static Bitmap page_white_acrobat => (Bitmap)ResourceManager.GetObject(nameof(page_white_acrobat));

        internal static Bitmap baseline_menu_black_18dp => (Bitmap)ResourceManager.GetObject(nameof(baseline_menu_black_18dp));

        internal static Bitmap page_white_find => (Bitmap)ResourceManager.GetObject(nameof(page_white_find));

        internal static Bitmap script => (Bitmap)ResourceManager.GetObject(nameof(script));

        internal static Bitmap page_attach => (Bitmap)ResourceManager.GetObject(nameof(page_attach));
    }
}
