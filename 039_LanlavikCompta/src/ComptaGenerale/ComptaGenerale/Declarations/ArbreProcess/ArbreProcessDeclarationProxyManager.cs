/*
 * Opens a declaration process tree once it has been prepared and validated. The tree is fetched
 * for the allowed perimeters, the active perimeter and the test-dossier flag, then deep-copied.
 * The branch to open that the caller already chose is kept, and the value provider is built if it
 * does not exist yet. The tree is then checked against the current context. Each step merges into
 * one result, and a later step runs only while that result succeeds. The static check tells
 * whether a declaration id maps to exactly one business-class instance. ObtenirDatePeriode uses
 * that answer to decide whether the declaration date becomes the period date, and
 * InitialiserContexte then decides whether a second, dateless period application is needed.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

using Lanlavik.ComponentModel;
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.ArbreProcess
{
    /// <summary>
    /// Proxy Manager Declaration
    /// </summary>
    public class ArbreProcessDeclarationProxyManager : ArbreProcessComptaProxyManager<ArbreProcessDeclarationProxyManager, ContexteArbreDeclaration>
    {
        /// <summary>
        /// Ouvrir arbre
        /// </summary>
        /// <param name="contexte">contexte</param>
        /// <param name="identifiantMenu">identifiant du menu</param>
        public override void OuvrirArbre(ContexteArbreDeclaration contexte, string identifiantMenu)
        {
            // If the application context check fails, the method returns at once: no wait status,
            // no tree and no violations are shown from here.
            if (!ApplicationParametreeUIContext.CheckContext())
                return;

            var businessResult = new BusinessResult();
            try
            {
                Wait.EnableWaitStatus();

                // The tree is looked up for use under the current perimeter rights and
                // test-dossier state taken from the default context.
                BusinessResult<Arbre> arbreRecupere = FournisseurParametrageClient.Instance.ObtenirArbrePourUtilisation(
                    contexte.Parametre.ArbreId,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                    ApplicationParametreeUIContext.DefaultContext.EstDossierDeTest
                );
                businessResult.Merge(arbreRecupere);

                if (businessResult.IsSuccess)
                {
                    // The copy gets the override below and becomes the contexte's tree, so the
                    // fetched object itself is not modified.
                    Arbre arbreCopie = CloneableManager.DeepCopy(arbreRecupere.Value);
                    // The null-conditional chain reads the tree already held by the contexte. If
                    // that tree exists and has a branch id to open, the id carries over; otherwise
                    // the fetched tree's value stays.
                    if (contexte.Parametre?.Arbre?.ParametreAffichage?.BrancheOuvertureId != null)
                        arbreCopie.ParametreAffichage.BrancheOuvertureId = contexte.Parametre.Arbre.ParametreAffichage.BrancheOuvertureId;
                    contexte.Parametre.Arbre = arbreCopie;
                    // The provider is built only once. Reopening a contexte that already has a
                    // provider reuses it and skips InitialiserContexte.
                    if (contexte.Parametre.FournisseurValeur == null)
                    {
                        businessResult.Merge(InitialiserContexte(contexte));
                    }
                    // This guard matters: when InitialiserContexte fails, FournisseurValeur is
                    // still null, and the call below would dereference it.
                    if (businessResult.IsSuccess)
                    {
                        // List.Find returns null when no working period is of the
                        // GestionPeriodique type, so null is passed in that case.
                        // ListePeriodeTravail itself must not be null.
                        businessResult.Merge(ArbreProcessRules.VerifierArbreUtilisableContexteCourant(
                             contexte.Parametre.Arbre,
                             contexte.Parametre.FournisseurValeur.Contexte,
                             contexte.Parametre.FournisseurValeur,
                             contexte.Parametre.ListePeriodeTravail.Find(p => p.TypePeriodeTravail.Equals(Periodes.Enumerations.TypePeriodeTravail.GestionPeriodique)),
                             contexte.TypedContexteBranche.Parametre.TypeEcriture,
                             contexte.TypedContexteBranche.Parametre.EstEcritureExtraComptable));
                    }
                }
            }
            finally
            {
                // The finally block always ends the wait status. It then either opens the tree
                // through the single-argument overload or shows the merged violations.
                Wait.DisableWaitStatus();
                if (businessResult.IsSuccess)
                {
                    OuvrirArbre(contexte);
                }
                else
                {
                    BrameRioUIBusinessResultHelper.ShowViolations(businessResult);
                }
            }
        }

        #region Méthode Statiques
        /// <summary>
        /// Vérifier instance classe métier
        /// </summary>
        /// <param name="instanceExterneId">instance externe id</param>
        /// <param name="fournisseur">fournisseur</param>
        /// <returns>retour métier</returns>
        public static BusinessResult<bool> VerifierInstanceClasseMetier(Guid instanceExterneId, FournisseurValeursArbre fournisseur)
        {
            // Value is set to true in only one place below, so every other path leaves whatever
            // the new result holds.
            var businessResult = new BusinessResult<bool>();
            
            // The single declaration id is wrapped in a one-element list to fit the provider's
            // list-based lookup.
            var instanceclassemetieridResult = fournisseur.ObtenirListeInstanceClasseMetierPeriodeInstanceIdPourListeInstanceExterneId(new List<Guid>() { instanceExterneId });
            businessResult.Merge(instanceclassemetieridResult);
            // An empty or null id list skips the second lookup and leaves Value unset.
            if (businessResult.IsSuccess && instanceclassemetieridResult.Value.IsNotNullOrEmpty())
            {
                var instanceClasseMetier = fournisseur.ObtenirListeInstanceClasseMetier(instanceclassemetieridResult.Value);
                businessResult.Merge(instanceClasseMetier);
                // Exactly one instance is required; for example, two matching instances leave
                // Value unset, as zero does.
                if (businessResult.IsSuccess && instanceClasseMetier.Value.IsNotNullOrEmpty() && instanceClasseMetier.Value.Count == 1)
                {
                    businessResult.Value = true;
                }
            }

            // Errors from either lookup are merged in, so the caller sees IsSuccess false in that
            // case.
            return businessResult;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Initialiser contexte
        /// </summary>
        /// <param name="contexte">contexte</param>
        /// <returns>retour métier</returns>
        private BusinessResult InitialiserContexte(ContexteArbreDeclaration contexte)
        {
            // The same object provider feeds both the context initialisation and the
            // FournisseurValeursArbre built from it.
            IObjectProvider objectProvider = new ObjectContext(null);
            BusinessResult<ContextePourFormuleOuValeur> contextePourFormuleOuValeurResult = ContextePourFormuleOuValeurUIRules.InitialiserContexte
                (objectProvider, contexte.TypedContexteBranche.Parametre.TypeEcriture,
                contexte.TypedContexteBranche.Parametre.EstEcritureExtraComptable, contexte.Parametre.ListePeriodeTravail);
            if (contextePourFormuleOuValeurResult.IsSuccess)
            {
                // The provider must be assigned before ObtenirDatePeriode runs, because that
                // method passes contexte.Parametre.FournisseurValeur to
                // VerifierInstanceClasseMetier.
                contexte.Parametre.FournisseurValeur = new FournisseurValeursArbre(contextePourFormuleOuValeurResult.Value, objectProvider);

                // The declaration date is used as both the start and the end of the period,
                // combined with the tree's periodicity and the provider's current period instance.
                contextePourFormuleOuValeurResult.Merge(ContextePourFormuleOuValeurUIRules.
                   AppliquerPeriodeSurContexte(contexte.Parametre.FournisseurValeur.Contexte,
                   contexte.TypedContexteBranche.Parametre.DateDeclaration, contexte.TypedContexteBranche.Parametre.DateDeclaration,
                   contexte.Parametre.Arbre.Periodicite,
                   contexte.Parametre.FournisseurValeur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours)
                   );

                // A null date means there was no single business-class instance, or the lookup
                // failed and its violations were already displayed.
                DateTime? datePeriode = ObtenirDatePeriode(contexte);
                // With no date, the period is applied a second time using only the periodicity and
                // the current period instance.
                if (contextePourFormuleOuValeurResult.IsSuccess && !datePeriode.HasValue)
                {
                    contextePourFormuleOuValeurResult.Merge(ContextePourFormuleOuValeurUIRules.
                    AppliquerPeriodeSurContexte(contexte.Parametre.FournisseurValeur.Contexte,
                    contexte.Parametre.Arbre.Periodicite,
                    contexte.Parametre.FournisseurValeur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours)
                    );
                }

                if (contextePourFormuleOuValeurResult.IsSuccess)
                {
                    // UtiliserValeurs is created only when every step succeeded;
                    // ContexteArbreDeclaration.Check requires it to be non-null.
                    contexte.Parametre.UtiliserValeurs = UtiliserValeursDetailClient.Creer(contexte.Parametre.FournisseurValeur);
                }
            }
            // The merged result is returned. On failure FournisseurValeur may be set while
            // UtiliserValeurs is not, and the caller's IsSuccess check stops further use.
            return contextePourFormuleOuValeurResult;
        }

        /// <summary>
        /// Obtient la date
        /// </summary>
        /// <param name="contexte">contexte</param>
        /// <returns>retourne la date de la période</returns>
        protected override DateTime? ObtenirDatePeriode(ContexteArbreDeclaration contexte)
        {
            DateTime? retour = null;
            // The declaration id is the external instance id being checked.
            var instanceClasseMetier = VerifierInstanceClasseMetier(contexte.TypedContexteBranche.Parametre.DeclarationId, contexte.Parametre.FournisseurValeur);
            // On lookup failure the violations are shown right here and the method returns null,
            // not an error.
            if (!instanceClasseMetier.IsSuccess)
            {
                BrameRioUIBusinessResultHelper.ShowViolations(instanceClasseMetier);
            }
            else if (instanceClasseMetier.Value)
            {
                // The declaration date is used only when exactly one instance matched.
                retour = contexte.TypedContexteBranche.Parametre.DateDeclaration;
            }
            return retour;
        }
        #endregion
    }
}
