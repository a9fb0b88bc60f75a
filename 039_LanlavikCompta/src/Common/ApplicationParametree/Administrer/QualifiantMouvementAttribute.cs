/*
 * String attribute restricted to the QualifiantMouvement member names, added in one call through
 * Enum.GetNames. Unlike the Lettrage and Pointage attributes, it lists the raw names, not resource
 * strings, so stored values match the enum names.
 */
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class QualifiantMouvementAttribute : StringAttribute
    {
        public QualifiantMouvementAttribute()
            : base()
        {
            AutorizedValues.AddRange(Enum.GetNames(typeof(QualifiantMouvement)));
        }

        public QualifiantMouvementAttribute(string name)
            : this()
        {
            Name = name;
        }
    }
}
