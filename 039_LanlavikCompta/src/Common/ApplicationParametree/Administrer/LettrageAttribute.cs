/*
 * String attribute whose allowed values are the resource strings for each ExportEtatLettrage
 * member, so users pick localized text rather than member names. The default constructor fills the
 * list, and the name constructor chains to it, so both constructors fill it.
 */
using System;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class LettrageAttribute : StringAttribute
    {
        public LettrageAttribute()
            :base()
        {
            foreach (ExportEtatLettrage itemVisible in Enum.GetValues(typeof(ExportEtatLettrage)))
            {
                AutorizedValues.Add(EnumHelper.GetResourceString(itemVisible));
            }
        }

        public LettrageAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
