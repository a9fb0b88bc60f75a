/*
 * Double-valued designer attribute for NbLignesMax; the name constructor chains to the default
 * one, then sets Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class NbLignesMaxAttribute : DoubleAttribute
    {
        public NbLignesMaxAttribute()
            : base()
        {
        }
        public NbLignesMaxAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
