/*
 * Boolean designer attribute for automatic update; the name constructor runs the default one, then
 * sets Name.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class MiseAJourAutoAttribute : BoolAttribute
    {
        public MiseAJourAutoAttribute()
            : base()
        {
        }
        public MiseAJourAutoAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
