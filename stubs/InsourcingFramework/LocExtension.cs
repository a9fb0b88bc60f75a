// Stand-in (outside WPF framework, see XmlnsDefinitions.cs): {Loc KEY}, the localized text of a key.
using System;
using System.Windows;
using System.Windows.Markup;

namespace InsourcingFramework.Windows.Markup
{
    /// <summary>
    /// Texte localisé d'une clé : la ressource de l'application qui porte cette clé, sinon la clé elle-même.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class LocExtension : MarkupExtension
    {
        public LocExtension()
        {
        }

        public LocExtension(string key)
        {
            Key = key;
        }

        /// <summary>
        /// Clé du texte.
        /// </summary>
        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Key))
            {
                return string.Empty;
            }
            object value = Application.Current != null ? Application.Current.TryFindResource(Key) : null;
            return value ?? Key;
        }
    }
}
