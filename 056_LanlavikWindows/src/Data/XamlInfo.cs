namespace Lanlavik.Windows.Data
{

using System;

/// <summary>
/// Where a DataLink sits in its XAML, used for diagnostics. The default is zero for both fields and
/// a null Uri.
/// </summary>
public struct XamlInfo
{
    /// <summary>
    /// Line number
    /// </summary>
    public int LineNumber { get; set; }

    /// <summary>
    /// Position in the current line
    /// </summary>
    public int LinePosition { get; set; }

    /// <summary>
    /// URI of the XAML
    /// </summary>
    public Uri Uri { get; set; }
}
}
