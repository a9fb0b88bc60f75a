/*
 * Enumerations for member kinds, object scopes, routing strategies and form-opener categories.
 * ObjectScope and RoutingStrategy start at 1, so their default value 0 names no member.
 */
using System.ComponentModel;

namespace Lanlavik.ComponentModel
{
    public enum MemberType
    {
        Value = 0,
        Reference = 1,
        List = 2,
        Dictionary = 3,
        Undefined = 4
    }

    public enum ObjectScope
    {
        Application = 1,
        Context = 2,
        /// <summary>
        /// EditorBrowsable Never hides Private and Local from IntelliSense, though code can still
        /// use them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Private = 3,
        [EditorBrowsable(EditorBrowsableState.Never)]
        Local = 4
    }

    public enum RoutingStrategy
    {
        Bubble = 1,
        Tunnel = 2,
        Direct = 3
    }

    public enum UIFormProxyOpenerCategory
    {
        [Description("Toutes")]
        All = 0,
        [Description("Setup")]
        Setup = 1,
        [Description("Intégration continue")]
        ContinuousIntegration = 2,
        [Description("Ignorée")]
        Ignored = 5
    }
}
