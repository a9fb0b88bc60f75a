/*
 * Provides a lookup of piece labels (plain strings) for autocompletion while entering accounting
 * entries. The labels come from the automatic-label data provider for the dossier, loading context
 * and category held in LibellePieceLookupParam. Search and Filter turn off error messages. When
 * the typed text matches the start of no stored label, Search returns null and hands the text back
 * as autocompletion, so free text is kept. UnknownValueToNewValue then keeps that text unchanged
 * as the new value.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    public class LibellePieceLookupModule : Lanlavik.Windows.Lookups.UIValueLookupModule<LibellePieceLookupModule, string, LibellePieceLookupParam>, ILibellePieceLookupModule
    {
        protected override IEnumerable<string> LoadValues()
        {
            return this.ChargerLibellesPieces();
        }

        /// <summary>
        /// Text matching no known label becomes the value as typed, with no trimming or case
        /// change.
        /// </summary>
        protected override string UnknownValueToNewValue(string text)
        {
            return text;
        }

        protected override Windows.Data.EntityViewBase<Windows.Lookups.ValueEntity<string>> Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            options.WithErrorMessage = false;
            string txtRecherche = param.Criteria.ToString();

            if (!string.IsNullOrEmpty(txtRecherche))
            {
                // The labels are reloaded from the provider on every search with non-empty text,
                // not taken from a cache.
                var valeursRechercheInsensible = ChargerLibellesPieces();

                // An empty label list falls through to the base search below.
                if (valeursRechercheInsensible.HasElement())
                {
                    foreach (var item in valeursRechercheInsensible)
                    {
                        // The comparison ignores case: with labels {"Loyer", "Achat"}, typing "lo"
                        // matches "Loyer" and the base search runs, while typing "xyz" matches
                        // nothing and reaches the null return.
                        if (item.StartsWith(txtRecherche, StringComparison.CurrentCultureIgnoreCase))
                            return base.Search(param, options, out autocompletion);
                    }

                    // The typed text is echoed as the autocompletion and no view is returned, so
                    // the base search and its error handling do not run.
                    autocompletion = txtRecherche;
                    return null;
                }
            }

            return base.Search(param, options, out autocompletion);
        }

        protected override IEnumerable<Windows.Data.EntityViewBase<Windows.Lookups.ValueEntity<string>>> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            options.WithErrorMessage = false;

            return base.Filter(param, options, out autocompletion);
        }

        /// <summary>
        /// Contient la liste des libelles selectionnés lors de la fermeture du control.
        /// Permet d'ecarter la complexité de "SelectedValue" pour le chargement du libellé sur les 
        /// formulaires de saisie.
        /// </summary>
        public IEnumerable<string> SelectionCourante
        {
            // Exposes the base class's selected keys, which for this lookup are the label strings
            // themselves.
            get { return base.SelectedKeys; }
        }

        /// <summary>
        /// Chargement des libelles de pièces pour autocomplétion.
        /// </summary>
        /// <returns>liste de chaines de caractères, correspondant aux libellés disponibles.</returns>
        private IEnumerable<string> ChargerLibellesPieces()
        {
            // Without a dossier identifier the provider is not called and an empty list is
            // returned.
            if (!GuidHelper.IsNullOrEmpty(Params.Entity.DossierId))
            {
                // When the parameter gives no loading context, the manual piece-entry context is
                // used.
                ContexteLibelleAuto contexteQuery = ContexteLibelleAuto.SaisiePieceManuelle;

                if (Params.Entity.ContexteChargement.HasValue)
                {
                    contexteQuery = Params.Entity.ContexteChargement.Value;
                }

                var libellesPieces = this.InstanceFor(LibelleAutomatiqueDataProvider.Description).ChargerLibellesPieces(
                    ClientContext.Current.DomainId, Params.Entity.DossierId, contexteQuery, Params.Entity.CategorieRecherche);
                
                // A failed business result also ends in the empty list below.
                if (CheckBusinessResult(libellesPieces))
                {
                    // Entries that are null, empty or whitespace only are removed from the
                    // provider's set before it is returned.
                    if(libellesPieces.Value != null)
                        libellesPieces.Value.RemoveWhere(l => string.IsNullOrEmpty(l) || string.IsNullOrWhiteSpace(l));

                    return libellesPieces.Value;
                }
            }

            return new List<string>();
        }
    }

    /// <summary>
    /// Parameter entity for the lookup, read through Params.Entity to choose the dossier, the
    /// context and the optional search category.
    /// </summary>
    public class LibellePieceLookupParam
    {
        public System.Guid DossierId { get; set; }
        public ContexteLibelleAuto? ContexteChargement { get; set; }
        public Guid? CategorieRecherche { get; set; }
    }
}
