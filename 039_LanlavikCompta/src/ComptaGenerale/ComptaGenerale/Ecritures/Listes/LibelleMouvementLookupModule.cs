using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using DialogBox = Lanlavik.Windows.DialogBox;
using GuidHelper = Lanlavik.GuidHelper;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup de la zone libellé d'une ligne d'une écriture comptable
    /// </summary>
    public class LibelleMouvementLookupModule: UIValueLookupModule<LibelleMouvementLookupModule, string, LibelleMouvementLookupParam>, ILibellePieceLookupModule
    {

        #region Méthodes

        /// <summary>
        /// <inheritdoc cref="GenericLookupModuleBase{TModule,TKey,TEntity}.LoadValues()"/>
        /// </summary>
        protected override IEnumerable<string> LoadValues()
        {
            // Bank statement labels come first, sorted by Ordre, then the labels already used on
            // the account; Distinct keeps the first occurrence, so a label found in both stays in
            // its statement position.
            List<string> returnValue = new List<string>();

            // Null and empty operation ids both skip the statement labels, so the cast to Guid
            // below only runs on a real id.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.OperationId))
            {
                var libellesReleveBancaire =
                    InstanceFor<LibelleOperationDataProvider>().ChargerListeLibelleOperation(
                        Params.Entity.DossierId, (Guid) Params.Entity.OperationId);

                CheckBusinessResult(libellesReleveBancaire);
                // A failed load has already been reported by CheckBusinessResult; the account
                // labels are still added after it.
                if (libellesReleveBancaire.IsSuccess)
                {
                    returnValue.AddRange(libellesReleveBancaire.Value.OrderBy(libelle => libelle.Ordre).Select(libelle => libelle.Libelle));
                }
            }

            if (!GuidHelper.IsNullOrEmpty(Params.Entity.CompteId))
            {
                // ExerciceId.Value throws when the account is set but the exercise is null, so
                // callers must fill ExerciceId whenever CompteId is given.
                var libellesMvtCompte = InstanceFor<CompteDataProvider>()
                    .ChargerLibellesMouvementsCompte(
                        Params.Entity.DossierId, Params.Entity.ExerciceId.Value, Params.Entity.CompteId.Value);

                if(CheckBusinessResult(libellesMvtCompte) && libellesMvtCompte.Value != null)
                {
                    returnValue.AddRange(libellesMvtCompte.Value);
                }               
            }

            // Example: statement labels A, B and account labels B, C give A, B, C.
            var valeursSansDoublon = returnValue.Distinct().ToList();
            if (valeursSansDoublon != null && valeursSansDoublon.HasElement())
            {
                returnValue = valeursSansDoublon;
            }

            return returnValue;
        }
        
        /// <summary>
        /// Méthode appelée lorsqu'on tente de sélectionner une valeur non présente dans le lookup.
        /// </summary>
        /// <param name="text">Valeur saisie</param>
        //-Après SelectUnavailableValue qui est appelé au  moment où on appuye sur entrée
        //-Pas d'appel pour un tab ou un click sur le bouton
        protected override String UnknownValueToNewValue(String text)
        {
            // Any typed text is accepted as a label, so the field is not limited to the listed
            // values.
            return text; // on renvoit le texte saisi      
        }

        
        protected override EntityViewBase<ValueEntity<string>> Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            // Error messages are turned off because a text that matches no listed label is a valid
            // free label, not an error.
            options.WithErrorMessage = false;
            return base.Search(param, options, out autocompletion);
        }

        protected override IEnumerable<EntityViewBase<ValueEntity<string>>> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            options.WithErrorMessage = false;
            return base.Filter(param, options, out autocompletion);
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Retourne les libellés sélectionnés dans le lookup
        /// </summary>
        public IEnumerable<string> SelectionCourante
        {
            get
            {
                return base.SelectedKeys;
            }
        }

        #endregion
    }

    /// <summary>
    /// Lookup paramètre de liste des libellés du lookup <see cref="LibelleMouvementLookupModule"/>
    /// </summary>
    public class LibelleMouvementLookupParam
    {
        /// <summary>
        /// Identifiant technique du dossier
        /// </summary>
        public Guid DossierId { get; set; }
        /// <summary>
        /// Identifiant technique du compte
        /// </summary>
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Identifiant technique de l'opération de relevé bancaire
        /// </summary>
        public Guid? OperationId { get; set; }

        /// <summary>
        /// Identifiant technique de l'exercice
        /// </summary>
        public Guid? ExerciceId { get; set; }
    }
}
