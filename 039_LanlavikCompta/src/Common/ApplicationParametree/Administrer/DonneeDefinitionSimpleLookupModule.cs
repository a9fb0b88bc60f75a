using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Ce module personnalisé permet de charger la liste des DonneeDefinitionSimple
    /// </summary>
    public class DonneeDefinitionSimpleLookupModule : UICustomLookupModule<DonneeDefinitionSimpleLookupModule, DonneeDefinitionSimple, Guid, ParamLookupDonneeDefinitionSimple>
    {
        /// <summary>
        /// The provider is resolved through the registered description on each access rather than
        /// held in a field.
        /// </summary>
        private DonneeDefinitionSimpleDataProvider DonneeDefintionSimpleProvider
        {
            get { return InstanceFor(DonneeDefinitionSimpleDataProvider.DonneeDefinitionSimpleDataProviderDescription); }
        }

        /// <summary>
        /// Cette méthode doit renvoyer l'entité à travers la clé reçue en paramètre.
        /// </summary>
        /// <remarks>
        /// Les entités renvoyées par cette méthode doivent être les mêmes que celles retournées par <see cref="LoadEntities"/>.
        /// </remarks>
        /// <param name="key">Clé permettant d'identifier l'entité.</param>
        /// <returns>
        /// - L'entité <see cref="DonneeDefinitionSimple"/> correspondant à la clé.
        /// </returns>
        protected override DonneeDefinitionSimple KeyToEntity(Guid key)
        {
            // Stays null when no scope is set or the lookup fails, so the caller gets no entity
            // for the key.
            DonneeDefinitionSimple monDonneeDefinitionSimple = null;

            // Without a scope the provider is not queried at all, even though the scope itself is
            // not passed to it.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.PerimetreId))
            {
                // On recupere la DonneeDefinitionSimple dont l'id correspond à la key
                BusinessResult<DonneeDefinitionSimple> resultat = DonneeDefintionSimpleProvider.ObtientDonneeDefinitionSimple(Params.Entity.ClasseMetierOuNupleId, Params.Entity.TypeLookup, key);

                // A failed result is reported through CheckBusinessResult and leaves the entity
                // null.
                if (CheckBusinessResult(resultat))
                {
                    monDonneeDefinitionSimple = resultat.Value;
                }
            }
            return monDonneeDefinitionSimple;
        }

        /// <summary>
        /// Méthode appelée à partir de <see cref="UICustomLookupModuleBase.Load"/> pour récupérer les entités à afficher.
        /// </summary>
        /// <returns>La collection d'entités récupérées.</returns>
        protected override IEnumerable<DonneeDefinitionSimple> LoadEntities()
        {
            // An empty list is returned when the query fails, so the lookup shows no rows instead
            // of failing.
            List<DonneeDefinitionSimple> listeDDs = new List<DonneeDefinitionSimple>();

            // On interroge le nuple Metier
            BusinessResult<IEnumerable<DonneeDefinitionSimple>> resultat = DonneeDefintionSimpleProvider.ObtientListeDonneeDefinitionSimple(
                Params.Entity.ClasseMetierOuNupleId, Params.Entity.TypeLookup, Params.Entity.ListDonneeDefinitionDejaSelectionne);
                                                                                                    
            // Ajout des entites dans le resultat
            if (CheckBusinessResult(resultat))
            {
                // The provider already excludes the definitions listed as already selected, so
                // they are not offered twice.
                listeDDs.AddRange(resultat.Value);
            }

            return listeDDs;
        }

        /// <summary>
        /// Méthode permettant de renvoyer le texte affiché à partir de la vue fournie en paramètre.
        /// </summary>
        protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<DonneeDefinitionSimple> view)
        {
            // The business code is the text shown for a selected definition.
            return view.Entity.CodeMetier;
        }
    }
}
