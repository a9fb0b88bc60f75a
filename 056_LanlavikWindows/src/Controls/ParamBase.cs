/*
 * Dependency object base holding only a plain Path string, not a dependency property.
 */
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public class ParamBase : DependencyObject
    {
        public ParamBase() { }

        public string Path { get; set; }
    }

}
