using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Définition de l'attribut Type d'un module extracteur pour la génération
    /// des programmes.
    /// </summary>
    public class TypeModuleAttribute : StringAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeModuleAttribute"/> class.
        /// </summary>
        public TypeModuleAttribute()
        {
            // Enum.GetValues lists every member, so a new member of EnumTypeModuleExtracteurModule
            // becomes an allowed value with no change here.
            foreach (EnumTypeModuleExtracteurModule value in Enum.GetValues(typeof(EnumTypeModuleExtracteurModule)))
            {
                // The allowed values are the localized resource strings, not the enum names, so
                // the accepted text depends on the resource language.
                AutorizedValues.Add(EnumHelper.GetResourceString(value));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeModuleAttribute"/> class.
        /// </summary>
        /// <param name="name">Nom de l'attribut.</param>
        public TypeModuleAttribute(string name)
            : this()
        {
            // This runs after the parameterless constructor, so the allowed values are already
            // filled when the name is set.
            Name = name;
        }
    }
}
