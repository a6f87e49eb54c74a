namespace VeltaLio.Components.ApiCommon
{
    /// <summary>The plug-in's tab and the panel of its connection components.</summary>
    public static class Constants
    {
        public const string IdeaStatiCaResourceLocation = "IDEA StatiCa";
        public const string ConnectionResourceLocation = " Connection";
    }
}
