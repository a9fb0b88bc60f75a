/*
 * String attribute whose allowed values are the resource strings for each ExportEtatPointage
 * member, so the choices shown are localized text. Both constructors fill this list, because the
 * name constructor chains to the default constructor before setting Name.
 */
using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PointageAttribute : StringAttribute
    {
        public PointageAttribute()
            : base()
        {
            foreach (ExportEtatPointage itemVisible in Enum.GetValues(typeof(ExportEtatPointage)))
            {
                AutorizedValues.Add(EnumHelper.GetResourceString(itemVisible));
            }
        }

        public PointageAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
