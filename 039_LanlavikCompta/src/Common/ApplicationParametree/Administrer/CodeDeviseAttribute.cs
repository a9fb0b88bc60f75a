/*
 * Declares a string-valued designer attribute for a currency code; the name constructor runs the
 * default constructor first, then sets Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class CodeDeviseAttribute : StringAttribute
    {
        public CodeDeviseAttribute()
            : base()
        {

        }
        public CodeDeviseAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
