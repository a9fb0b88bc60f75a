/*
 * Opens an acompte tree in four steps: load it for the user's allowed perimeters, keep any opening
 * branch already chosen, build the value provider on first use, then check that the tree can be
 * used in the current context. Every step merges into one BusinessResult, so the first failure
 * skips the checks that follow. InitialiserContexte builds the provider and applies the period.
 * ObtenirDatePeriode decides whether the acompte date or only the tree periodicity sets that
 * period.
 */
using System;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.ArbreProcess
{
    public class ArbreProcessAcompteProxyManager : ArbreProcessComptaProxyManager<ArbreProcessAcompteProxyManager, ContexteArbreAcompte>
    {
        public override void OuvrirArbre(ContexteArbreAcompte contexte, string identifiantMenu)
        {
            // If the context check fails, the method returns without a wait cursor or any message.
            if (!ApplicationParametreeUIContext.CheckContext())
            {
                return;
            }

            BusinessResult br = new BusinessResult();
            try
            {
                Wait.EnableWaitStatus();
                BusinessResult<Arbre> brRecup = FournisseurParametrageClient.Instance.ObtenirArbrePourUtilisation(contexte.Parametre.ArbreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.EstDossierDeTest);
                br.Merge(brRecup);
                if (br.IsSuccess)
                {
                    // The override below is written onto the object returned by DeepCopy, not onto
                    // brRecup.Value.
                    Arbre arbre = Lanlavik.Data.CloneableManager.DeepCopy<Arbre>(brRecup.Value);
                    // Carries over the opening branch from the tree loaded earlier. On a first
                    // open Parametre.Arbre is null, so the null-conditionals skip this.
                    if (contexte.Parametre.Arbre?.ParametreAffichage?.BrancheOuvertureId != null)
                    {
                        arbre.ParametreAffichage.BrancheOuvertureId = contexte.Parametre.Arbre.ParametreAffichage.BrancheOuvertureId;
                    }

                    contexte.Parametre.Arbre = arbre;

                    // The provider is built only when none exists, so later openings reuse the
                    // existing context.
                    if (contexte.Parametre.FournisseurValeur == null)
                    {
                        br.Merge(InitialiserContexte(contexte));
                    }

                    if (br.IsSuccess)
                    {
                        // Find returns the first work period of type TraitementClient, or null
                        // when the list has none.
                        br.Merge(ArbreProcessRules.VerifierArbreUtilisableContexteCourant(contexte.Parametre.Arbre, contexte.Parametre.FournisseurValeur.Contexte, contexte.Parametre.FournisseurValeur, contexte.Parametre.ListePeriodeTravail.Find(p => p.TypePeriodeTravail.Equals(TypePeriodeTravail.TraitementClient)), contexte.TypedContexteBranche.Parametre.TypeEcriture, contexte.TypedContexteBranche.Parametre.EstEcritureExtraComptable));
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
                // This runs in the finally block after the wait status is cleared. On success it
                // calls the one-argument OuvrirArbre; otherwise it shows every merged violation.
                if (br.IsSuccess)
                {
                    this.OuvrirArbre(contexte);
                }
                else
                {
                    BrameRioUIBusinessResultHelper.ShowViolations(br);
                }
            }
        }

        private BusinessResult InitialiserContexte(ContexteArbreAcompte contexte)
        {
            // Each new provider gets its own new ObjectContext.
            ObjectContext objectContext = new ObjectContext(null);
            BusinessResult<ContextePourFormuleOuValeur> br = ContextePourFormuleOuValeurUIRules.InitialiserContexte(objectContext, contexte.TypedContexteBranche.Parametre.TypeEcriture, contexte.TypedContexteBranche.Parametre.EstEcritureExtraComptable, contexte.Parametre.ListePeriodeTravail);
            if (br.IsSuccess)
            {
                contexte.Parametre.FournisseurValeur = new FournisseurValeursArbre(br.Value, objectContext);

                // Applies the acompte date as both ends of the period.
                br.Merge(ContextePourFormuleOuValeurUIRules.AppliquerPeriodeSurContexte(contexte.Parametre.FournisseurValeur.Contexte, contexte.TypedContexteBranche.Parametre.Acompte.DateAcompte, contexte.TypedContexteBranche.Parametre.Acompte.DateAcompte, contexte.Parametre.Arbre.Periodicite, contexte.Parametre.FournisseurValeur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours));
                // This call must come after the provider is assigned, because ObtenirDatePeriode
                // reads contexte.Parametre.FournisseurValeur.
                DateTime? datePeriode = ObtenirDatePeriode(contexte);
                // A null date means the instance is inactive or its check failed. The
                // periodicity-only overload is then applied on top of the date-based one.
                if (br.IsSuccess && datePeriode == null)
                {
                    br.Merge(ContextePourFormuleOuValeurUIRules.AppliquerPeriodeSurContexte(contexte.Parametre.FournisseurValeur.Contexte, contexte.Parametre.Arbre.Periodicite, contexte.Parametre.FournisseurValeur.FournisseurPeriode.ObtenirPeriodeInstanceEnCours));
                }                
                
                if (br.IsSuccess)
                {
                    // UtiliserValeurs is set only when every previous step succeeded. On failure
                    // the provider stays assigned anyway.
                    contexte.Parametre.UtiliserValeurs = UtiliserValeursDetailClient.Creer(contexte.Parametre.FournisseurValeur);
                }
            }

            return br;
        }

        protected override DateTime? ObtenirDatePeriode(ContexteArbreAcompte contexte)
        {
            DateTime? datePeriode = null;
            // Returns the acompte date only when the check succeeds and reports true; otherwise it
            // returns null.
            BusinessResult<bool> brInstanceActif = ArbreProcessDeclarationProxyManager.VerifierInstanceClasseMetier(contexte.TypedContexteBranche.Parametre.Acompte.Id, contexte.Parametre.FournisseurValeur);
            if (!brInstanceActif.IsSuccess)
            {
                // The violations are shown here because the method returns only a date and cannot
                // pass the result back.
                BrameRioUIBusinessResultHelper.ShowViolations(brInstanceActif);
            }
            else
            {
                if (brInstanceActif.Value)
                {
                    datePeriode = contexte.TypedContexteBranche.Parametre.Acompte.DateAcompte;
                }
            }
            return datePeriode;
        }
    }
}
