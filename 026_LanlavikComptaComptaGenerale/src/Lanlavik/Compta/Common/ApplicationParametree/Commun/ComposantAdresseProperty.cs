/*
 * Holds a name and a binding string as two settable text properties.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System.Xml.Serialization;
    using Lanlavik.Data;

    public class ComposantAdresseProperty
    {
        public string Nom { get; set; }

        public string Binding { get; set; }
    }
}
