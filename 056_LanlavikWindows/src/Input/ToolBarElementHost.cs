using Microsoft.Windows.Controls.Ribbon;
using System.Windows.Controls;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Represents in a ribbon group the element of a <see cref="ToolBarElementAction"/>.
    /// This component implements the IRibbonControl interface to be compatible with Microsoft Ribbon components
    /// </summary>
    public class ToolBarElementHost : ContentControl, IRibbonControl
    {
    }
}
