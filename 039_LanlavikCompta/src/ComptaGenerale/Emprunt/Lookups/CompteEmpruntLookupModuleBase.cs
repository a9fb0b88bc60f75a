using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// La classe de référence pour la gestion de la lookup Comptes des emprunts.
    /// </summary>
    /// <typeparam name="TSelf">Le type concret de cette classe.</typeparam>
    /// <typeparam name="TKey">Le type représentant une clé de l'entité gérée par cette classe.</typeparam>
    public abstract class CompteEmpruntLookupModuleBase<TSelf, TKey> : UICustomLookupModule<TSelf, CompteEmprunt, TKey, CompteEmpruntLookupParams>
        where TSelf : CompteEmpruntLookupModuleBase<TSelf, TKey>, new()
    {
        #region Attributs

        /// <summary>
        /// Variable pour stocker une instance de compte d'emprunt en cas d'erreur.
        /// </summary>
        private CompteEmprunt _compteErreur;

        #endregion

        #region Propriétés

        /// <summary>
        /// Cette propriété contient une variable pour stocker une instance de compte d'emprunt en cas d'erreur
        /// pour réutiliser cette instance dans la suite du traitement.
        /// </summary>
        protected CompteEmprunt CompteErreur
        {
            get { return _compteErreur; }
            set { _compteErreur = value; }
        }

        /// <summary>
        /// Obtient l'instance configurée du DataProvider pour les compte des emprunts.
        /// </summary>
        /// <devdoc>
        /// A utiliser pour effectuer les opérations de lecture / écriture des comptes d'emprunts.
        /// </devdoc>
        protected CompteEmpruntDataProvider DataProvider
        {
            get
            {
                return InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description);
            }
        }

        #endregion

        #region Methodes protegees

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.LoadEntities
        /// </summary>
        protected override IEnumerable<CompteEmprunt> LoadEntities()
        {
            // The error account from a previous creation attempt is dropped on every reload, so
            // KeyToEntity cannot return an account that no longer matches the list.
            _compteErreur = null;

            BusinessResult wsResult;
            IEnumerable<CompteEmprunt> results = DataProvider.GetEntities(out wsResult);

            // Exclure les comptes dont le compte commence par les radicaux non tenu en comptabilité
            if (CheckBusinessResult(wsResult) && Params.Entity.ExclureComptesNonControle)
            {
                // Prefix filtering runs only when the service call succeeded and the caller asked
                // to exclude uncontrolled accounts.
                String[] listeRadicauxNonControles = ManagerPreferenceEmprunt.ObtenirRadicauxNonControles();

                // A null prefix list means no filtering, and the full result is kept.
                if (listeRadicauxNonControles != null)
                {
                    // An account is dropped when its number starts with any non-empty prefix,
                    // ignoring case. With the prefixes "6" and "", the account "601000" is removed
                    // and "401000" is kept. Empty prefixes are skipped because every string starts
                    // with "".
                    results = results.Where(c => !(from r in listeRadicauxNonControles
                                                   where !String.IsNullOrEmpty(r)
                                                   && c.CaracteristiqueCompteEmprunt.Compte.StartsWith(r, StringComparison.OrdinalIgnoreCase)
                                                   select r).Any());
                }
            }

            // The list is materialised before sorting because TrierListeComptes sorts a List in
            // place, and the deferred Where would otherwise run again on each enumeration.
            List<CompteEmprunt> listeComptes = results.ToList();
            CompteEmpruntRules.TrierListeComptes(listeComptes);

            return listeComptes;
        }

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.ViewToText
        /// </summary>
        protected override string ViewToText(EntityViewBase<CompteEmprunt> view)
        {
            // The text shown in the lookup is the account number, which is also what the user
            // types.
            return view.Entity.CaracteristiqueCompteEmprunt.Compte;
        }

        /// <summary>
        /// Méthode permettant de gérer la création d'une instance de compte d'emprunt en fonction du paramétrage de l'utilisateur.
        /// </summary>
        /// <param name="text">Le texte représentant le compte d'emprunt.</param>
        /// <returns>L'instance du compte d'emprunt créé. Null sinon.</returns>
        protected CompteEmprunt GererCreationCompteEmpruntSiBesoin(string text)
        {
            BusinessResult unResult = null;
            // The previous error account is cleared first, so a failed or skipped attempt never
            // leaves a stale placeholder behind.
            _compteErreur = null;

            // Récupération de la liste des radicaux non contrôlés depuis la préférence emprunt
            String[] listeRadicauxNonControles = ManagerPreferenceEmprunt.ObtenirRadicauxNonControles();

            // Création d'un nouveau compte d'emprunt en fonction du paramétrage de l'utilisateur
            if (Params != null
                && Params.Entity != null
                && !String.IsNullOrEmpty(text)
                && Params.Entity.GererCreationCompteEmprunt)
            {
                // The financial year is loaded from the folder and year code in the parameters.
                // Without a loaded year, no account is initialised and the method returns null.
                BusinessResult<Exercice> exercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                    .ChargerExerciceParCode(Params.Entity.EntreeComptaUIContext.DossierId, Params.Entity.CodeExercice);

                if (CheckBusinessResult(exercice) && exercice.Value != null)
                {
                    CompteEmprunt compteEmpruntDef = DataProvider.InitialiserCompteEmpruntAPartirNumero(
                        text, Params.Entity.EntreeComptaUIContext.IdDomaine,
                        Params.Entity.EntreeComptaUIContext.DossierId,
                        exercice.Value.Id, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                        listeRadicauxNonControles, ref unResult);

                    // Business violations are raised to the UI and stop creation, so no
                    // placeholder is built.
                    if (BusinessResultHelperCompta.HasViolations(unResult))
                    {
                        ThrowBusinessResult(unResult);
                        return null;
                    }
                    // Si il n'y a pas d'erreur et que le residu n'a pas de rafin, on affiche l'etat de confirmation
                    else if (compteEmpruntDef == null)
                    {
                        // No account could be initialised without violations, so a placeholder
                        // carrying the typed number and a fresh Id is kept. KeyToEntity can then
                        // resolve it by that Id, and SaveNewEntity recognises it and skips saving
                        // it.
                        _compteErreur = new CompteEmprunt();
                        _compteErreur.Id = Guid.NewGuid();
                        _compteErreur.CaracteristiqueCompteEmprunt = new CaracteristiqueCompteEmprunt();
                        _compteErreur.CaracteristiqueCompteEmprunt.Compte = text;
                        compteEmpruntDef = _compteErreur;
                    }

                    return compteEmpruntDef;
                }
            }

            // The method returns null when creation is not enabled, when the text is empty, or
            // when the year could not be loaded.
            return null;
        }

        /// <summary>
        /// Méthode permettant de sauvegarder un compte d'emprunt initialisé.
        /// </summary>
        /// <param name="newEntity"></param>
        protected override void SaveNewEntity(CompteEmprunt newEntity)
        {
            // The placeholder account is never sent to the service. It is compared by reference,
            // so it is skipped only if it is the exact instance built above.
            if (newEntity == _compteErreur)
            {
                return;
            }

            // From here on, the placeholder no longer applies to the entity being saved.
            _compteErreur = null;

            // Création du compte d'emprunt
            if (Params != null
                && Params.Entity != null
                && Params.Entity.GererCreationCompteEmprunt)
            {
                if (newEntity == null)
                {
                    // A null entity is rejected only when creation is enabled. Otherwise a null
                    // entity is silently ignored.
                    throw new ArgumentNullException("newEntity");
                }

                BusinessResult wsResult;
                ICompteEmpruntService serviceClient = ServiceProviderHelper<ICompteEmpruntService>.Instance;
                serviceClient.EnregistrerCompteEmprunt(
                    newEntity, EnumCriteresEtendueCompteEmprunt.Aucun, out wsResult);

                if (BusinessResultHelperCompta.HasViolations(wsResult))
                {
                    ThrowBusinessResult(wsResult);
                    // On violations, the cache is deliberately left unchanged.
                    return;
                }

                // Invalidation du cache puisque l'on vient de créer un compte emprunt
                CompteEmpruntDataProvider.InvaliderCache();
            }
        }
        #endregion
    }
}
