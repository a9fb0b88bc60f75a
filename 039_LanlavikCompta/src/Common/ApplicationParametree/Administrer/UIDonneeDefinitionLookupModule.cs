using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using System.Globalization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Lookup des définitions de données.
    /// </summary>
    public class UIDonneeDefinitionLookupModule : UICustomLookupModule<UIDonneeDefinitionLookupModule, UIDonneeDefinition, Guid, ParamLookupListe<UIDonneeDefinition>>
    {
        /// <summary>
        /// Cette méthode renvoie la UIDonneeDefinition correspondant à la clé.
        /// </summary>
        /// <param name="key">valeur de la propriété <see cref="EntityViewBase{UIDonneeDefinition}.KeyValue"/> recherchée.</param>
        /// <returns>Retourne la UIDonneeDefinition associée à la clé.</returns>
        protected override UIDonneeDefinition KeyToEntity(Guid key)
        {
            // The key is the id of the inner DonneeDefinition, not an id of the wrapper;
            // EntityToKey must use the same id.
            return Params.Entity.ListeDonnee?.FirstOrDefault(d => d.DonneeDefinition.Id.IsEqual(key));
        }

        /// <summary>
        /// Charger la liste des UIDonneeDefinition .
        /// </summary>
        /// <returns>Retourne un <see cref="Enumerable{UIDonneeDefinition}"/> de type UIDonneeDefinition.</returns>
        protected override IEnumerable<UIDonneeDefinition> LoadEntities()
        {
            return Params.Entity.ListeDonnee;
        }

        /// <summary>
        /// Retourne l'id a partir de l'entité.
        /// </summary>
        /// <param name="entity">donnee definition dont on souhaite récupérer l'id.</param>
        /// <returns>Retourne l'id de l'entité.</returns>
        protected override Guid EntityToKey(UIDonneeDefinition entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity), "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }
            return entity.DonneeDefinition.Id;
        }

        /// <summary>
        /// Retourne le CodeMetierComplet - LibelleDonneeDefinition de l'entitview.
        /// </summary>
        /// <param name="view">donnee definition.</param>
        /// <returns>Retourne le CodeMetierComplet - LibelleDonneeDefinition sous forme de string.</returns>
        protected override string ViewToText(EntityViewBase<UIDonneeDefinition> view)
        {

            // A blank label shows only the code. For example, code "A.B" with label "Taux" shows
            // "A.B - Taux", and with an empty label just "A.B".
            return string.Format(CultureInfo.InvariantCulture, string.IsNullOrWhiteSpace(view.Entity.DonneeDefinition.Libelle) ? "{0}" : "{0} - {1}", view.Entity.CodeMetierComplet, view.Entity.DonneeDefinition.Libelle);
        }
    }
}
