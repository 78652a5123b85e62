namespace AlveRen.GarveDor.Reports.IText7.Resources
{
    /// <summary>
    /// The checkbox pictures the reports print (PNG files embedded beside this class).
    /// </summary>
    public static class ImageResources
    {
        public static byte[] CheckBoxChecked { get; } = Read("CheckBoxChecked.png");

        public static byte[] CheckBoxUnchecked { get; } = Read("CheckBoxUnchecked.png");

        private static byte[] Read(string name)
        {
            using var stream = typeof(ImageResources).Assembly.GetManifestResourceStream(typeof(ImageResources).Namespace + "." + name);
            using var bytes = new System.IO.MemoryStream();
            stream.CopyTo(bytes);
            return bytes.ToArray();
        }
    }
}
