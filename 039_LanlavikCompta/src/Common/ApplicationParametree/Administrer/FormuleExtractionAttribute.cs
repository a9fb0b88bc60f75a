/*
 * String designer attribute for an extraction formula; the name constructor chains to the
 * parameterless one, then assigns Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class FormuleExtractionAttribute : StringAttribute
    {
        public FormuleExtractionAttribute()
            : base()
        {
        }
        public FormuleExtractionAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
