/*
 * Checks each VAT code row of a provider import and deletes the rows that fail. Controler first
 * loads every VAT operation type and nature through Fournisseur, and stops before touching any row
 * if either load fails. It then walks the rows from last to first. For each row it checks the date
 * range, the operation type against the natures filtered by VAT type and the type code
 * combination, and fills a missing tax point. Next come the modification or creation checks for
 * each fiscal-year entry (TVAExo). A rejected row has its messages suffixed with its VAT code and
 * is passed to two virtual hooks, then deleted before AcceptChanges commits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Uses the generic definition base rather than a format-specific one, and needs a Fournisseur
    /// because every row check reads data through it.
    /// </summary>
    public class ControleurTVA : ControleurEchangePrestBase<DefinitionEchangePrestBase>
    {
        public ControleurTVA(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur) : base(definition, fournisseur) { }
        #region Surcharges

        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            //Resultat de la methode
            BusinessResult res = new BusinessResult();
            //Resultat provisoire
            BusinessResult resRejetLigne;

            // Used only for the entity name of the VAT rows in the container.
            var constante = new EchangeTVA();

            //Liste des types d'opéeartions de TVA
            BusinessResult<List<TypeOperationTVA>> resListOpTVA = Fournisseur.DonnerListeTypeOperationsTVA();
            // An error loading the reference lists ends the control at once, so no row is checked
            // or deleted.
            res.Merge(resListOpTVA);
            if (!res.IsSuccess)
            {
                return res;
            }

            List<TypeOperationTVA> listeTousTypesOperations = !resListOpTVA.Value.IsNullOrEmpty() ? resListOpTVA.Value : new List<TypeOperationTVA>();

            //Liste des natures d'opéeartions de TVA
            BusinessResult<List<NatureOperationTVA>> resListNatureTVA = Fournisseur.DonnerListeNatureOperationTVA();
            res.Merge(resListNatureTVA);
            if (!res.IsSuccess)
            {
                return res;
            }
            // An empty nature list is swapped for a new empty list, leaving later lookups over it
            // with nothing to match.
            var listeNatureOperations = resListNatureTVA.Value.IsEmpty() ? new List<NatureOperationTVA>() : resListNatureTVA.Value;

            TVA tva;
            var lignes = container[constante.NomEntite];
            // Iterates from the last index down so that deleting the current row does not move the
            // rows still to be read.
            for (int i = container.RowCount(constante.NomEntite) - 1; i >= 0; i--)
            {
                var ligneCourante = lignes.ElementAt(i);
                resRejetLigne = new BusinessResult();

                //Récuperation des champs de la table d'export
                tva = ligneCourante.Field<TVA>(CstEchangePrest.ENTITE);

                #region Controle des types des objets

                // The start date must come before the end date. A failure here skips every later
                // check, and the row goes straight to rejection.
                resRejetLigne.Merge(ParametrageTVARules.EstDateDebutInfDateFin(tva.DateDebut, tva.DateFin));

                #endregion

                // The filter receives the VAT type as the invariant-culture text of its enum's
                // numeric value; for example, a numeric value of 2 is passed as "2".
                if (resRejetLigne.IsSuccess)
                {
                    //Filtre liste nature opérations par rapport type TVA
                    var listeNatureFiltreeParTypeTVA = ParametrageTVARules.FiltrerListeNatureOperationSelonTypeDeTVA(listeTousTypesOperations,
                                                                                                                         listeNatureOperations,
                                                                                                                         EnumHelper.GetNumericValue(tva.TypeCodeTVA).ToString(CultureInfo.InvariantCulture));
                    // A missing or blank operation type code skips this check; otherwise the code
                    // must equal the Code of an entry in the filtered list.
                    if (tva.TypeOperationTVA != null && !string.IsNullOrWhiteSpace(tva.TypeOperationTVA.Code))
                    {
                        //On vérifie que le type d'opération est trouvé
                        if (!listeNatureFiltreeParTypeTVA.Exists(t => string.Equals(t.Code, tva.TypeOperationTVA.Code)))
                        {
                            // The error carries the VAT code so the report names the rejected row.
                            resRejetLigne.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.TypeOperationInvalide", tva.Code);
                        }
                    }

                    if (resRejetLigne.IsSuccess)
                    {
                        //Controle sur la combinaison TypeCodeTVA/TypeOpTVA/CompteTvaId
                        resRejetLigne.Merge(ParametrageTVARules.ControlerTypeCodeTVA(tva, listeNatureOperations));
                        // Tax point calculation runs only when the TypeCodeTVA, operation type and
                        // VAT account combination is accepted.
                        if (resRejetLigne.IsSuccess)
                        {
                            //Calcul du fait générateur de TVA
                            if (!tva.FaitGenerateurTVA.HasValue)
                            {
                                // Tax point is computed only when the import left it empty. The
                                // debit-option flag stays false when no nature matches the
                                // operation type's nature code.
                                var natureOperationCourante = listeNatureOperations.FirstOrDefault(c => string.Equals(c.Code, tva.TypeOperationTVA.CodeNatureOperationTVA));
                                var estConcerneParOptDebit = false;
                                if (natureOperationCourante != null)
                                {
                                    estConcerneParOptDebit = natureOperationCourante.EstConcerneParOptDebit;
                                }

                                // The preference and tax-point results are merged into res rather
                                // than into the row result, so their errors are reported but do
                                // not by themselves cause the row to be deleted.
                                BusinessResult<CO_PrefTVA> preferenceTVA = Fournisseur.DonnerPreferenceTVA(tva.DossierId);
                                res.Merge(preferenceTVA);
                                if (preferenceTVA.IsSuccess)
                                {
                                    // An unset encashment preference counts as false. The nature's
                                    // list of dossier types is passed only when a nature matched;
                                    // otherwise null is passed.
                                    var resFG = ParametrageTVARules.CalculerFaitGenerateurTVA(tva, preferenceTVA.Value.TVAVenteEncaissement.GetValueOrDefault(), tva.TypeOperationTVA.NecessiteCodeAutoLiquidation, string.Empty, false, estConcerneParOptDebit, natureOperationCourante != null && natureOperationCourante.ListNatureOperationTypeDossierFaitTVA != null ? natureOperationCourante.ListNatureOperationTypeDossierFaitTVA : null);
                                    res.Merge(resFG);
                                    // A null result leaves the default FaitGenerateurTVA value.
                                    tva.FaitGenerateurTVA = resFG != null ? resFG.Value : default(FaitGenerateurTVA);
                                }
                            }
                        }

                        // Reached even when the combination check failed. The branches below then
                        // stop at their own IsSuccess tests, but the étalon lookup for additions
                        // still runs.
                        if (!ligneCourante.Field<bool>(CstEchangePrest.ESTAJOUT))
                        {
                            //Modification
                            var retourTVA = Fournisseur.DonnerTVA(tva.DossierId, tva.Code);
                            // A VAT code that is not found in storage (null Value) gets no further
                            // modification checks.
                            resRejetLigne.Merge(retourTVA);
                            if (resRejetLigne.IsSuccess && retourTVA.Value != null)
                            {
                                // A changed VAT type only adds a warning, so the row goes on to
                                // the fiscal-year checks.
                                resRejetLigne.Merge(VerifieChgtTypeTVA(tva, retourTVA.Value));

                                if (resRejetLigne.IsSuccess)
                                {
                                    // Each imported fiscal-year entry is checked against the
                                    // stored VAT. The loop stops at the first failing entry, so
                                    // later entries' errors are not reported.
                                    foreach (TVAExo tvaExo in tva.ListeTvaExo)
                                    {
                                        resRejetLigne.Merge(ControlerTVAExo(retourTVA.Value, tva, tvaExo));

                                        // Vis-à-vis de la maquette legacy on arrête les contrôles dès lors que l’un d’eux est faux
                                        if (!resRejetLigne.IsSuccess)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Vérification droit création depuis étalon
                            resRejetLigne.Merge(VerifierDroitCreationDepuisEtalon(tva.DossierId, tva.Code));

                            //Ajout
                            if (resRejetLigne.IsSuccess)
                            {
                                // Runs only when the étalon check allows the new VAT code; the
                                // loop again stops at the first failing entry.
                                foreach (TVAExo tvaExo in tva.ListeTvaExo)
                                {
                                    resRejetLigne.Merge(ControlerCreationTVAExo(tva, tvaExo));

                                    // Vis-à-vis de la maquette legacy on arrête les contrôles dès lors que l’un d’eux est faux
                                    if (!resRejetLigne.IsSuccess)
                                    {
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }

                // Problème sur la ligne
                if (resRejetLigne.HasViolations())
                {
                    // Warnings alone, such as a changed VAT type, still get the VAT code appended
                    // to their message but keep the row; only errors lead to deletion.
                    resRejetLigne.CompleteMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.CodeTVA", tva.Code));

                    // The two hooks run before Delete while the row is still present; they do
                    // nothing here and are meant for derived classes to override.
                    if (!resRejetLigne.IsSuccess)
                    {
                        //Mise à jour liste des ID des TVA impactées par autoliqudation pour mise à jour du dictionnaire
                        MAJDicoTVAAutoliquidation(tva.Id);
                        AjouterLigneErreurDansDiffuseur(container, tva.Code);
                        ligneCourante.Delete();
                    }
                }

                //On merge le résultat
                res.Merge(resRejetLigne);

            }
            // Commits all deletions for the VAT entity after the loop.
            container.AcceptChanges(constante.NomEntite);
            return res;
        }

        private BusinessResult VerifierDroitCreationDepuisEtalon(Guid dossierId, string codeTVA)
        {
            BusinessResult res = new BusinessResult();
            // Récupération de la TVA étalon
            BusinessResult<TVAEtalon> resultTVAEtalon = Fournisseur.FournisseurDonneesParametrageTVA().ObtenirTVAEtalon(dossierId, codeTVA);
            // A failed étalon lookup is passed on as it is, with no permission check.
            res.Merge(resultTVAEtalon);
            // A missing étalon triggers the dossier's permission check; when an étalon exists,
            // creation is allowed without that check.
            if (resultTVAEtalon.IsSuccess && resultTVAEtalon.Value == null)
            {
                // S'il n'y a pas d'étalon on vérifie l'autorisation de saisir une nouvelle TVA
                BusinessResult<Dossier> resultDossier = Fournisseur.FournisseurDonneesParametrageTVA().ChargerDossierCourant(dossierId);
                res.Merge(resultDossier);
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    // Absent étalon permissions count as a refusal, the same as a permission that
                    // forbids creating VAT codes.
                    if (resultDossier.Value.AutorisationsEtalon == null || !resultDossier.Value.AutorisationsEtalon.AutoriseCreationCodeTva)
                    {
                        res.AddError(BusinessErrorKindsCompta.ParametrageTVA.ErreurNouvelleTVAInterdite, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationTVAInterditeEtalon");
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Shared fiscal-year checks: VAT consistency, the account lying within the VAT account
        /// interval for that year, and the VAT account itself. All three run and all their results
        /// are merged.
        /// </summary>
        private BusinessResult ControlerCreationModificationTVAExo(TVA tva, TVAExo tvaExo)
        {
            BusinessResult resRejetLigne = new BusinessResult();
            resRejetLigne.Merge(ParametrageTVARules.ControlerTVA(tva, tvaExo));
            resRejetLigne.Merge(ParametrageTVARules.EstCompteDansIntervalleTVA(tva.DossierId, tvaExo.ExerciceId, tvaExo.CompteId, Fournisseur.FournisseurDonneesParametrageTVA()));
            resRejetLigne.Merge(ParametrageTVARules.ControlerCompteTVA(tvaExo));

            return resRejetLigne;
        }

        /// <summary>
        /// Creation adds nothing beyond the shared checks.
        /// </summary>
        private BusinessResult ControlerCreationTVAExo(TVA tva, TVAExo tvaExo)
        {
            BusinessResult resRejetLigne = new BusinessResult();
            resRejetLigne.Merge(ControlerCreationModificationTVAExo(tva, tvaExo));

            return resRejetLigne;
        }

        /// <summary>
        /// tvaEnBase is the stored VAT; tva and tvaExo come from the imported row.
        /// </summary>
        private BusinessResult ControlerTVAExo(TVA tvaEnBase, TVA tva, TVAExo tvaExo)
        {
            BusinessResult resRejetLigne = new BusinessResult();
            resRejetLigne.Merge(ParametrageTVARules.ControlerTVA(tva, tvaExo));
            //Creation compte exo
            resRejetLigne.Merge(ControlerCreationModificationTVAExo(tva, tvaExo));
            //Si compte exo deja existant, on vérifie si modification du code TVA est possible.
            if (tvaEnBase.ListeTvaExo.Exists(t => GuidHelper.IsEqual(t.ExerciceId, tvaExo.ExerciceId))
                && !tvaEnBase.ListeTvaExo.Exists(t => GuidHelper.IsEqual(t.CompteId, tvaExo.CompteId)
                                                      && GuidHelper.IsEqual(t.ExerciceId, tvaExo.ExerciceId)))
            {
                // Applies when the stored VAT already has an entry for this year but none for the
                // imported account. With stored (year A, account X), an import of (A, Y) runs this
                // check, while an import of (B, Y) skips it.
                resRejetLigne.Merge(ParametrageTVARules.EstModifiableCodeTVA(tva, tva.DossierId, tvaExo.ExerciceId, Fournisseur.FournisseurDonneesParametrageTVA()));
            }

            //Modification TVAExo
            TVAExo tvaExoEnBase = tvaEnBase.ListeTvaExo.Find(t => GuidHelper.IsEqual(t.ExerciceId, tvaExo.ExerciceId));
            // Find takes the first stored entry of the same year. If its account differs, the
            // change is refused when that entry already has movements.
            if (tvaExoEnBase != null && !GuidHelper.IsEqual(tvaExoEnBase.CompteId, tvaExo.CompteId))
            {
                // vérifier s'il y a des mouvements pour le compte exo en question
                resRejetLigne.Merge(ExisteMouvementPourCodeTVA(tvaExoEnBase, tva.Code));
            }
            return resRejetLigne;
        }

        /// <summary>
        /// Called for each rejected row with its VAT code; the base version does nothing.
        /// </summary>
        protected virtual void AjouterLigneErreurDansDiffuseur(IDataTransferContainer conteneur, string code) { }

        /// <summary>
        /// Called with the id of each rejected VAT; the base version does nothing.
        /// </summary>
        protected virtual void MAJDicoTVAAutoliquidation(Guid tvaId) { }

        #endregion

        #region méthodes privées   

        private static BusinessResult VerifieChgtTypeTVA(TVA tvaOrigine, TVA tvaModifiee)
        {
            BusinessResult resRejetLigne = new BusinessResult();
            //On recherche si TVA existante ou non
            if (tvaOrigine.TypeCodeTVA != tvaModifiee.TypeCodeTVA)
            {
                // The warning names the code and the resource strings of both the old and the new
                // type.
                resRejetLigne.AddWarning(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ChangementTypeCodeTVA",
                                     tvaModifiee.Code, EnumHelper.GetResourceString(tvaOrigine.TypeCodeTVA), EnumHelper.GetResourceString(tvaModifiee.TypeCodeTVA));
            }
            return resRejetLigne;
        }

        private BusinessResult ExisteMouvementPourCodeTVA(TVAExo tvaExo, string codeTVA)
        {
            BusinessResult res = new BusinessResult();

            // Uses the dossier of the controller's definition rather than the VAT's own DossierId.
            BusinessResult<bool> retourExisteMouvementPourCodeTVA = Fournisseur.ExisteMouvementPourCodeTVAExo(Definition.DossierId, tvaExo);
            res.Merge(retourExisteMouvementPourCodeTVA);
            // An error is added only when the lookup succeeds and reports movements; a failed
            // lookup passes on its own errors.
            if (retourExisteMouvementPourCodeTVA.IsSuccess && retourExisteMouvementPourCodeTVA.Value)
            {
                res.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ModifCptExoImpossible", codeTVA);
            }

            return res;
        }
        #endregion
    }
}
