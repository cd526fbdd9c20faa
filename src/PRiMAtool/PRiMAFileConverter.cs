namespace PRiMAtool
{
    /// <summary>
    /// Converts settings files of the first file format into the current one.
    /// </summary>
    public static class PRiMAFileConverter
    {
    }
}
