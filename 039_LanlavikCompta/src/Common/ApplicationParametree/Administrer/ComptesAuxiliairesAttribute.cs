/*
 * Declares a boolean designer attribute for auxiliary accounts; the name constructor runs the
 * default constructor first, then assigns Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ComptesAuxiliairesAttribute : BoolAttribute
    {
        public ComptesAuxiliairesAttribute()
            : base()
        {
        }
        public ComptesAuxiliairesAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
