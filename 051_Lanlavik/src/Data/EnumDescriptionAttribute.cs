using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Préfixe des clés de ressource des valeurs d'une énumération (voir <see cref="EnumValueDescriptionAttribute"/>).
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        private readonly string _resourcePrefix;

        public EnumDescriptionAttribute(string resourcePrefix)
        {
            _resourcePrefix = resourcePrefix;
        }

        public string ResourcePrefix
        {
            get { return _resourcePrefix; }
        }
    }
}
