/*
 * String designer attribute for the accounting extraction path; the name constructor runs the
 * default one first, then assigns Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PathExtractionComptableAttribute : StringAttribute
    {
        public PathExtractionComptableAttribute()
            : base()
        {
        }

        public PathExtractionComptableAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
