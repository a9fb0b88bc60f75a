/*
 * Links an accounting file to a CynebexFact company when needed, then either integrates an
 * available export or returns a single sign-on URL. The two public workflows,
 * RecevoirEcrituresCynebexFact and ObtenirUrlCynebexFactSSOPourUtilisateur, first call the link
 * check. The check asks the provider for an existing company id and starts association only when
 * that id is empty. Association fetches credentials and the company list, repeating while that
 * attempt carries the ErreursCynebexFact_IdentifiantsIncorrects violation. It then confirms one
 * company, or has one picked from several, and stores the link. No state is kept between calls:
 * everything flows through the provider interfaces and the returned results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Orchestrates linking an accounting file to an CynebexFact company; every step merges into one
    /// BusinessResult and later steps run only while it is still a success.
    /// </summary>
    public static class CynebexFactManager
    {
        public static BusinessResult VerifierLiaisonEntrepriseCynebexFactEtInitialiserSiBesoin(IFournisseurCynebexFactRecuperationIdEntreprise fournisseur, Guid idDossierCompta)
        {
            var brResult = new BusinessResult();

            var brEntrepriseCynebexFactAssociee = fournisseur.DonnerEntrepriseCynebexFactIdLie(idDossierCompta);
            brResult.Merge(brEntrepriseCynebexFactAssociee);

            // An empty linked id on a successful lookup is what triggers association; an id that
            // is already set skips it.
            if (brResult.IsSuccess && brEntrepriseCynebexFactAssociee.Value.IsNullOrEmpty())
            {
                brResult.Merge(AssocierDossierComptaAEntrepriseCynebexFact(fournisseur, idDossierCompta));
                // This runs after every association attempt, and whatever violations the result
                // already holds are included. It only changes something when DroitFonctionnalite
                // violations are present, replacing them with one error that carries the resource
                // message.
                ModifierViolationsSpecifiques(brResult, COBusinessErrorKinds.DroitFonctionnalite, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.CynebexFact.CynebexFact.MsgErreurClientExternePINonConnectee"));
            }

            return brResult;
        }

        public static BusinessResult RecevoirEcrituresCynebexFact(IFournisseurCynebexFactReceptionEcritures fournisseur, Guid idDossierCompta)
        {
            var brResult = new BusinessResult();
            // The reception provider is passed where the company-lookup interface is expected, so
            // it must also implement that interface.
            brResult.Merge(VerifierLiaisonEntrepriseCynebexFactEtInitialiserSiBesoin(fournisseur, idDossierCompta));

            if (brResult.IsSuccess)
            {
                var brParametresExport = fournisseur.ObtenirParametresExportCynebexFact();
                brResult.Merge(brParametresExport);

                if (brResult.IsSuccess)
                {
                    var brDescriptionExport = fournisseur.ObtenirDescriptionExportDisponibleCynebexFact(idDossierCompta, brParametresExport.Value);
                    brResult.Merge(brDescriptionExport);

                    // A refused confirmation makes the result fail, so the integration step below
                    // is skipped.
                    if (brResult.IsSuccess)
                        brResult.Merge(fournisseur.ConfirmerIntegrationExportCynebexFact(brDescriptionExport.Value));

                    if (brResult.IsSuccess)
                    {
                        var brIdRapport = fournisseur.IntegrerExportCynebexFact(idDossierCompta, brDescriptionExport.Value.Id);
                        brResult.Merge(brIdRapport);

                        // The report is shown whenever an id came back, even if integration added
                        // errors, because this tests the id rather than IsSuccess.
                        if (!GuidHelper.IsNullOrEmpty(brIdRapport.Value))
                            brResult.Merge(fournisseur.AfficherRapportTraitement(brIdRapport.Value));
                    }
                }
            }

            return brResult;
        }
        
        public static BusinessResult<string> ObtenirUrlCynebexFactSSOPourUtilisateur(IFournisseurCynebexFactObtenirLienSSO fournisseur, Guid idDossierCompta, Guid utilisateurId)
        {
            var brResult = new BusinessResult<string>();
            brResult.Merge(VerifierLiaisonEntrepriseCynebexFactEtInitialiserSiBesoin(fournisseur, idDossierCompta));

            if (brResult.IsSuccess)
            {
                var brUrlCynebexFact = fournisseur.ObtenirUrlCynebexFactSSOPourUtilisateur(idDossierCompta, utilisateurId);
                // Only reached once the link check succeeded, so the URL is never requested for an
                // unlinked file.
                brResult.MergeAll(brUrlCynebexFact);
            }

            return brResult;
        }

        /// <summary>
        /// If no violation of the given kind exists, the result is left untouched. Otherwise each
        /// one is removed and a single replacement is added; for example, two matching violations
        /// become one. Error level adds an error, and any other level adds a warning.
        /// </summary>
        public static void ModifierViolationsSpecifiques(BusinessResult brAModifier, Int32 errorKindAModifier, BusinessViolationLevel levelAUtiliser, String messageAUtiliser)
        {
            var brViolationsAModifier = brAModifier.AllViolations(errorKindAModifier);
            if (!brViolationsAModifier.IsNullOrEmpty())
            {
                brViolationsAModifier.ForEach(v => brAModifier.Violations.Remove(v));
                if(levelAUtiliser == BusinessViolationLevel.Error)
                    brAModifier.AddError(errorKindAModifier, messageAUtiliser);
                else
                    brAModifier.AddWarning(errorKindAModifier, messageAUtiliser);
            }
        }

        private static BusinessResult<String> AssocierDossierComptaAEntrepriseCynebexFact(IFournisseurCynebexFactRecuperationIdEntreprise fournisseur, Guid idDossierCompta)
        {
            var brResult = new BusinessResult<String>();
            // Pre-seeded with an empty company so the multi-company branch can assign IdEntreprise
            // without a null check.
            BusinessResult<EntrepriseCynebexFact> brEntrepriseCynebexFact = new BusinessResult<EntrepriseCynebexFact>()
            {
                Value = new EntrepriseCynebexFact()
            };            

            var brRecupListeEntreprise = RecupererListeEntrepriseViaAuthentificationTantQueErreurAuthentification(fournisseur);
            brResult.Merge(brRecupListeEntreprise);

            // An empty company list leaves the result without a value and without a link.
            if (brResult.IsSuccess && brRecupListeEntreprise.Value.IsNotNullOrEmpty())
            {
                if (brRecupListeEntreprise.Value.Count > 1)
                {
                    var brEntreprisesSelectionnee = ConfirmerLiaisonDossierComptaAvecEntrepriseMultipleCynebexFact(fournisseur, brRecupListeEntreprise.Value);
                    brResult.Merge(brEntreprisesSelectionnee);
                    // If the selection is empty, IdEntreprise keeps its default and the check
                    // below skips linking.
                    if (brEntreprisesSelectionnee.Value.IsNotNullOrEmpty())
                        brEntrepriseCynebexFact.Value.IdEntreprise = brEntreprisesSelectionnee.Value;
                }
                else
                {
                    // With exactly one company, it is taken directly and only confirmed by its
                    // name.
                    brEntrepriseCynebexFact.Value = brRecupListeEntreprise.Value[0];
                    var brLiaisonEntrepriseUnique = ConfirmerLiaisonDossierComptaAvecEntrepriseUniqueCynebexFact(fournisseur, brEntrepriseCynebexFact.Value);
                    brResult.Merge(brLiaisonEntrepriseUnique);
                }

                brResult.Merge(brEntrepriseCynebexFact);

                // The link is stored only when every step so far succeeded and a company id was
                // obtained.
                if (brResult.IsSuccess && brEntrepriseCynebexFact.Value.IdEntreprise.IsNotNullOrEmpty())
                {
                    var brConfirmationLiaison = fournisseur.LierDossierComptaAEntrepriseCynebexFact(idDossierCompta, brEntrepriseCynebexFact.Value.IdEntreprise);
                    brResult.Merge(brConfirmationLiaison);
                    // Value is set only after the provider has stored the link, so callers never
                    // see an id that was not linked.
                    if (brResult.IsSuccess)
                        brResult.Value = brEntrepriseCynebexFact.Value.IdEntreprise;
                }
            }

            return brResult;
        }

        private static BusinessResult<List<EntrepriseCynebexFact>> RecupererListeEntrepriseViaAuthentificationTantQueErreurAuthentification(IFournisseurCynebexFactRecuperationIdEntreprise fournisseur)
        {
            var brResult = new BusinessResult<List<EntrepriseCynebexFact>>();
            String loginSaisiPrecedemment = null;
            BusinessResult<Tuple<String, List<EntrepriseCynebexFact>>> brRecupListeEntreprise;

            // Each retry passes back the login from the previous attempt. The loop has no attempt
            // limit and ends only when an attempt no longer carries that violation.
            while ((brRecupListeEntreprise = RecupererListeEntrepriseViaAuthentification(loginSaisiPrecedemment, fournisseur)).HasViolations(COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_IdentifiantsIncorrects))
                loginSaisiPrecedemment = brRecupListeEntreprise.Value.Item1;

            brResult.Merge(brRecupListeEntreprise);
            // Value stays null when the credentials step failed, hence the null-conditional.
            brResult.Value = brRecupListeEntreprise.Value?.Item2;

            return brResult;
        }

        private static BusinessResult<Tuple<String, List<EntrepriseCynebexFact>>> RecupererListeEntrepriseViaAuthentification(String loginSaisiPrecedemment, IFournisseurCynebexFactRecuperationIdEntreprise fournisseur)
        {
            var brResult = new BusinessResult<Tuple<String, List<EntrepriseCynebexFact>>>();

            var brIdentifiantUtilisateurCynebexFact = fournisseur.DonnerIdentifiantsUtilisateurCynebexFact(loginSaisiPrecedemment);
            brResult.Merge(brIdentifiantUtilisateurCynebexFact);

            if (brResult.IsSuccess)
            {
                // The tuple is built even if the list fetch failed, so the entered login is still
                // available to the retry loop.
                BusinessResult<List<EntrepriseCynebexFact>> brListeEntrepriseCynebexFact = fournisseur.ObtenirListeEntrepriseCynebexFact(brIdentifiantUtilisateurCynebexFact.Value);
                brResult.Merge(brListeEntrepriseCynebexFact);
                brResult.Value = new Tuple<String, List<EntrepriseCynebexFact>>(brIdentifiantUtilisateurCynebexFact.Value.Login, brListeEntrepriseCynebexFact.Value);
            }

            return brResult;
        }

        private static BusinessResult ConfirmerLiaisonDossierComptaAvecEntrepriseUniqueCynebexFact(IFournisseurCynebexFactRecuperationIdEntreprise fournisseur, EntrepriseCynebexFact entrepriseCynebexFact)
        {
            // Confirmation for the single-company case relies only on the company name.
            return fournisseur.ConfirmerLiaisonCynebexFact(entrepriseCynebexFact.NomEntreprise);
        }

        private static BusinessResult<String> ConfirmerLiaisonDossierComptaAvecEntrepriseMultipleCynebexFact(IFournisseurCynebexFactRecuperationIdEntreprise fournisseur, List<EntrepriseCynebexFact> listeEntreprise)
        {
            // The provider returns the id of the chosen company, or an empty value if none was
            // chosen.
            return fournisseur.ConfirmerLiaisonCynebexFactAvecListe(listeEntreprise);
        }
    }
}
