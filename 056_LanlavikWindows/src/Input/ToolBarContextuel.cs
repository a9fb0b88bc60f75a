namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Presentation of the tabs of a contextual group of the ribbon.
    /// </summary>
    public enum ToolBarContextuel
    {
        /// <summary>
        /// Tabs shown with their image and their text.
        /// </summary>
        ImageTextTab
    }
}
