/*
 * Checks whether an account may take an entry line or a new sub-account, using the reference
 * ("étalon") account and dossier data loaded through IFournisseurDonneesEcriture. Most checks add
 * each provider result to a running BusinessResult with Merge, and run their next step only while
 * that result still reports success. Account numbers are first padded on the right to
 * CompteRules.TailleNumeroCompteEtalon so they can be compared with étalon numbers. The class also
 * holds entry helpers: the sign of a movement quantity from intervals 112 and 113, joining entries
 * loaded in successive batches, the streaming threshold, and copying dossier preferences into
 * entry-input parameters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        /// <summary>
        /// The checks apply only when three things hold: an étalon account is found for the padded
        /// number, its dossier étalon has AutoriseCtrlSaisieCpt set, and the lookup succeeds. In
        /// every other case the result carries no error of its own. Errors quote the number as the
        /// caller typed it, not the padded one.
        /// </summary>
        public virtual BusinessResult ControlerNumeroCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId, string numeroCompte,
                                                            short tailleNoCompte, decimal? montantDebit, decimal? montantCredit, IFournisseurDonneesEcriture fournisseur)
        {
            var resultatVerif = new BusinessResult();

            //Complétion du n° de compte si nécessaire
            string numeroCompteComplete = CompteRules.CompleterCompte(numeroCompte, CaractereCompletionCompte.Droite, CompteRules.TailleNumeroCompteEtalon);

            //Charger les infos étalon du compte
            var lresultResult = fournisseur.ChargerCompteEtalon(dossierId, numeroCompteComplete, tailleNoCompte);
            // After this Merge, IsSuccess reflects the lookup, so a failed load skips every later
            // check.
            resultatVerif.Merge(lresultResult);
            // If the provider returns an étalon whose Compte differs from the padded number
            // (compared ignoring case), nothing is checked and the account passes.
            if (resultatVerif.IsSuccess && lresultResult.Value != null && string.Equals(numeroCompteComplete, lresultResult.Value.Compte, System.StringComparison.OrdinalIgnoreCase))
            {
                //Vérifier les autorisations
                var etalonResult = fournisseur.ChargerDossierEtalon(lresultResult.Value.DossierEtalonId, lresultResult.Value.DomaineEtalonId);
                resultatVerif.Merge(etalonResult);
                if (resultatVerif.IsSuccess && etalonResult.Value != null && etalonResult.Value.Proprietes != null)
                {
                    // The control flag belongs to the dossier étalon. When it is off, no
                    // account-level permission is checked at all.
                    if (etalonResult.Value.Proprietes.AutoriseCtrlSaisieCpt)
                    {
                        // Missing étalon details count as forbidden, the same as an explicit
                        // refusal.
                        if (lresultResult.Value.CompteInfosEtalon == null || !lresultResult.Value.CompteInfosEtalon.EstAutoriseSaisieEcri)
                        {
                            //ko, erreur
                            resultatVerif.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisie", numeroCompte);
                        }
                        else
                        {
                            // Both checks run and both are merged, so one call can report a
                            // direction error and a journal error together.
                            resultatVerif.Merge(VerifieMouvementAutorise(lresultResult.Value.CompteInfosEtalon, montantDebit, montantCredit, numeroCompte));
                            resultatVerif.Merge(ControlerJournalCptEtalon(dossierId, exerciceId, journalId, numeroCompte, fournisseur, lresultResult.Value));
                        }
                    }
                }
            }

            return resultatVerif;
        }

        /// <summary>
        /// Loads the account by id, pads its number and looks up its étalon. An error is added only
        /// when two things hold: the étalon forbids creating a sub-account for that number, and the
        /// dossier étalon also says input should then be blocked.
        /// </summary>
        public virtual BusinessResult ControlerNumeroSousCompte(Guid dossierId, Guid exerciceId, Guid compteId, short tailleNoCompte, IFournisseurDonneesEcriture fournisseur)
        {
            var resultatVerif = new BusinessResult();

            //Récupérer le compte
            var resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisieAffectation);
            resultatVerif.Merge(resultCompte);
            // This tests the account load alone, not the accumulated result, before the account's
            // number is used.
            if (resultCompte.IsSuccess && resultCompte.Value != null)
            {
                //Complétion du n° de compte si nécessaire
                string numeroCompte = CompteRules.CompleterCompte(resultCompte.Value.CompteInfosBase.Compte, CaractereCompletionCompte.Droite, CompteRules.TailleNumeroCompteEtalon);

                //Charger les infos étalon du compte
                var resultEtalon = fournisseur.ChargerCompteEtalon(dossierId, numeroCompte, tailleNoCompte);
                resultatVerif.Merge(resultEtalon);
                if (resultatVerif.IsSuccess && resultEtalon.Value != null)
                {
                    //Vérifier
                    if (!CompteRules.EstPossibleCreerSousCompte(numeroCompte, new List<CompteEtalon> {resultEtalon.Value}))
                    {
                        // Creation being impossible is not enough for an error. The dossier
                        // étalon's blocking flag decides.
                        var resultInterdit = EstSaisieInterditePourCompteNonAutorise(resultEtalon.Value, fournisseur);
                        resultatVerif.Merge(resultInterdit);
                        // Requires both a successful dossier load and a true flag, so a failed
                        // load reports only the load error.
                        if (resultatVerif.IsSuccess && resultInterdit.Value)
                        {
                            resultatVerif.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon,
                                "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseEtalon", resultCompte.Value.CompteInfosBase.Compte);
                        }
                    }
                }
            }
            return resultatVerif;
        }

        /// <summary>
        /// Returns false whenever it cannot read the flag: a null étalon, a failed dossier load, or
        /// a dossier without Proprietes. A failed load still leaves its errors in the result.
        /// </summary>
        private BusinessResult<bool> EstSaisieInterditePourCompteNonAutorise(CompteEtalon cptEtalon, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<bool> {Value = false};
            if (cptEtalon != null)
            {
                var etalonResult = fournisseur.ChargerDossierEtalon(cptEtalon.DossierEtalonId, cptEtalon.DomaineEtalonId);
                resultat.Merge(etalonResult);
                if (resultat.IsSuccess)
                {
                    if (etalonResult.Value?.Proprietes != null)
                    {
                        resultat.Value = etalonResult.Value.Proprietes.CpteblocageSaisieSiCreationImpossible;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// The direction comes from DonnerSensMouvement. Only Debit is checked against the debit
        /// permission; any other direction is checked against the credit permission.
        /// compteInfosEtalon is dereferenced without a check, so callers must pass a non-null
        /// value, as ControlerNumeroCompte does.
        /// </summary>
        public static BusinessResult VerifieMouvementAutorise(CompteInfosEtalon compteInfosEtalon, decimal? montantDebit, decimal? montantCredit, string numeroCompte)
        {
            //Vérifier autorisation à certaines sens de mouvement (débit ou crédit) pour le n° de compte
            var resultAutorisation = new BusinessResult();
            if (EcritureRules.DonnerSensMouvement(montantDebit, montantCredit) == SensMontant.Debit)
            {
                //Passage d'un débit
                if (!compteInfosEtalon.EstAutoriseSaisieEcriDebit)
                {
                    resultAutorisation.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisieDebit", numeroCompte);
                }
            }
            else
            {
                //Passage d'un credit
                if (!compteInfosEtalon.EstAutoriseSaisieEcriCredit)
                {
                    resultAutorisation.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseSaisieCredit", numeroCompte);
                }
            }
            return resultAutorisation;
        }

        /// <summary>
        /// Runs only when the entry parameters enable ControlerCreationSousCompte. It loads the
        /// account by id and passes its number to the private overload, which also requires a
        /// dossier étalon.
        /// </summary>
        public virtual BusinessResult ControlerCreationSousCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, IFournisseurDonneesEcriture fournisseur)
        {
            var resResult = new BusinessResult();

            //Paramètre de saisie d'écritures
            var paramResult = fournisseur.DonnerParamEcriture();
            resResult.Merge(paramResult);
            // A missing parameter object counts the same as the flag being off: no check and no
            // error.
            if (resResult.IsSuccess && paramResult.Value != null && paramResult.Value.ControlerCreationSousCompte)
            {
                //Récupérer le compte
                var resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisieAffectation);
                resResult.Merge(resultCompte);
                if (resultCompte.IsSuccess && resultCompte.Value != null)
                {
                    //Vérifier s'il est possible de créer le sous-compte
                    resResult.Merge(ControlerCreationSousCompte(dossierId, resultCompte.Value.CompteInfosBase.Compte, fournisseur));
                }
            }
            return resResult;
        }

        /// <summary>
        /// Same gate as the id-based check, but the account is given as a number. It is tested
        /// against the full étalon account list without any dossier étalon list. A refusal is
        /// reported with ComptesErrorsCodes.CreationSousCompteNonAutorisee rather than the étalon
        /// message key.
        /// </summary>
        public static BusinessResult ControlerCreationSousCompteDepuisNumero(Guid dossierId, string compte, IFournisseurDonneesEcriture fournisseur)
        {
            var resResult = new BusinessResult();

            //Paramètre de saisie d'écritures
            var paramResult = fournisseur.DonnerParamEcriture();
            resResult.Merge(paramResult);
            if (resResult.IsSuccess && paramResult.Value != null && paramResult.Value.ControlerCreationSousCompte)
            {
                //Complétion du n° de compte si nécessaire
                string numeroCompte = CompteRules.CompleterCompte(compte, CaractereCompletionCompte.Droite, CompteRules.TailleNumeroCompteEtalon);

                //Vérifier s'il est possible de créer le sous-compte
                var resultListeEtalon = fournisseur.ChargerListeCompteEtalon(dossierId);
                resResult.Merge(resultListeEtalon);
                if (resResult.IsSuccess)
                {
                    // An empty étalon list never produces an error, because there is nothing to
                    // compare the number with.
                    if (!resultListeEtalon.Value.IsNullOrEmpty() && !CompteRules.EstPossibleCreerSousCompte(numeroCompte, resultListeEtalon.Value.ToList()))
                    {
                        resResult.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon,
                            ComptesErrorsCodes.CreationSousCompteNonAutorisee, compte);
                    }
                }
            }
            return resResult;
        }

        /// <summary>
        /// Checks only when at least one dossier étalon exists. The dossier list is passed along
        /// with the account list, so the rule can take the dossiers into account. The error quotes
        /// the number as given, not the padded one.
        /// </summary>
        private static BusinessResult ControlerCreationSousCompte(System.Guid dossierId, string compte, IFournisseurDonneesEcriture fournisseur)
        {
            var resResult = new BusinessResult();
            string numeroCompte = CompteRules.CompleterCompte(compte, CaractereCompletionCompte.Droite, CompteRules.TailleNumeroCompteEtalon);

            //Vérifier s'il existe un dossier étalon
            var listDossierResult = fournisseur.ChargerListeDossierEtalon(dossierId);
            resResult.Merge(listDossierResult);
            if (resResult.IsSuccess && !listDossierResult.Value.IsNullOrEmpty())
            {
                //Vérifier s'il est possible de créer le sous-compte
                var resultListeEtalon = fournisseur.ChargerListeCompteEtalon(dossierId);
                resResult.Merge(resultListeEtalon);
                if (resResult.IsSuccess)
                {
                    if (!resultListeEtalon.Value.IsNullOrEmpty() && !CompteRules.EstPossibleCreerSousCompte(numeroCompte, resultListeEtalon.Value.ToList(), listDossierResult.Value))
                    {
                        resResult.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon,
                            "ComptaGenerale.Ecritures.EcrituresErrors.ComptePasAutoriseEtalon", compte);
                    }
                }
            }
            return resResult;
        }

        /// <summary>
        /// Import parameter callers get 0. Every other module gets NbLigneTransfert.
        /// </summary>
        public static int DonnerLimiteNbLigne(ModuleAppelant appelant)
        {
            switch (appelant)
            {
                case ModuleAppelant.ParametreImport:
                    return 0;
                default:
                    return NbLigneTransfert;
            }
        }

        /// <summary>
        /// Tests the Mouvements bit with a mask, so it also works on combined flag values. For
        /// example, a level that includes Mouvements with an EcritureId but an empty MouvementId
        /// gives false. Without that bit, only EcritureId must be present.
        /// </summary>
        public static bool EstContexteRepriseAlimente(EcritureContexteReprise contexte, NiveauContenuEcriture niveauContenuEcriture)
        {
            if ((niveauContenuEcriture & NiveauContenuEcriture.Mouvements) == NiveauContenuEcriture.Mouvements)
            {
                return !contexte.EcritureId.IsNullOrEmpty() && !contexte.MouvementId.IsNullOrEmpty();
            }
            else
            {
                return !contexte.EcritureId.IsNullOrEmpty();
            }
        }

        /// <summary>
        /// Adds a batch of loaded entries to the list built so far, and mutates both lists. If the
        /// batch starts with the same entry Id as the list's last entry, that entry was split
        /// across batches. Its movements are appended to the existing entry and it is removed from
        /// the batch. For example, [E1, E2(m1,m2)] plus the batch [E2(m3), E3] gives [E1,
        /// E2(m1,m2,m3), E3].
        /// </summary>
        [SuppressMessage("", "S1067:Expressions should not be too complex", Justification = "Already msCorlib rule")]
        public static void CompleterListeEcriture(List<Ecriture> listEcritureACompleter, List<Ecriture> listEcritureRecupere)
        {
            if (listEcritureRecupere != null && listEcritureRecupere.HasElement())
            {
                var firstEcritureRecupere = listEcritureRecupere.First();
                if (listEcritureACompleter.HasElement())
                {
                    //Récupère le dernier élément pour vérifier s'il s'agit d'une mêmer écriture
                    var lastEcritureCreee = listEcritureACompleter.Last();
                    // Entries are matched by Id value, because each batch holds different entry
                    // objects.
                    if (Equals(firstEcritureRecupere.Id, lastEcritureCreee.Id))
                    {
                        if (lastEcritureCreee.ListeMouvement.HasElement())
                        {
                            //Vérifie l'intégrité de la liste
                            var firstMouvement = firstEcritureRecupere.ListeMouvement.First();
                            var lastMvtEcri = lastEcritureCreee.ListeMouvement.Last();
                            // If the same movement object is already last in the list, the batch
                            // is being added a second time. Appending it again would duplicate
                            // movements, so the method throws instead.
                            if (ReferenceEquals(firstMouvement, lastMvtEcri))
                            {
                                //Le premier mouvement de l'écriture récupérer est le même que le dernier mouvement d'écriture complété actuellement
                                throw new System.InvalidOperationException("A problem is occured during the load of the movements");
                            }
                        }
                        if (firstEcritureRecupere.ListeMouvement != null)
                        {
                            lastEcritureCreee.ListeMouvement.AddRange(firstEcritureRecupere.ListeMouvement);
                        }

                        //Retire l'écriture déjà présente dans la liste
                        listEcritureRecupere.Remove(firstEcritureRecupere);
                    }
                }

                listEcritureACompleter.AddRange(listEcritureRecupere);
            }
        }

        /// <summary>
        /// True only for the lettering calculation, engine and revaluation modules. Every other
        /// module gives false.
        /// </summary>
        public static bool EstModuleEnvoiMessageCptDevise(ModuleAppelant moduleAppelant)
        {
            switch (moduleAppelant)
            {
                case ModuleAppelant.CalculLettrage:
                case ModuleAppelant.Moteur:
                case ModuleAppelant.Revalorisation:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the account and the two account intervals, then uses the static overload for the
        /// sign rule. Both interval loads run even if the first fails, so all errors are collected.
        /// The value stays null when any load fails or no quantity is given.
        /// </summary>
        public virtual BusinessResult<decimal?> DeterminerQuantiteMvt(decimal? quantite, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, short tailleNoCompte,
                                                                      decimal? montantDebit, decimal? montantCredit, IFournisseurDonneesEcriture fournisseur)
        {
            var resultat = new BusinessResult<decimal?> {Value = null};

            var resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisieAffectation);
            resultat.Merge(resultCompte);
            if (resultCompte.IsSuccess && resultCompte.Value != null)
            {
                // Interval 112 lists the accounts whose quantity turns negative on a debit, and
                // interval 113 those whose quantity turns negative on a credit.
                var liste112Result = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_112_CptesQteNegativeSiDebit);
                resultat.Merge(liste112Result);

                var liste113Result = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_113_CptesQteNegativeSiCredit);
                resultat.Merge(liste113Result);

                if (liste112Result.IsSuccess && liste112Result.Value != null && liste113Result.IsSuccess && liste113Result.Value != null)
                {
                    var resultQte = DeterminerQuantiteMvt(quantite, resultCompte.Value, montantDebit, montantCredit, liste112Result.Value, liste113Result.Value);
                    resultat.Merge(resultQte);
                    if (resultQte.IsSuccess && resultQte.Value != null)
                    {
                        resultat.Value = resultQte.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// The sign is set from the absolute value. Presence is tested with non-null, not non-zero,
        /// so a debit of 0 still counts as a debit.
        /// </summary>
        public static BusinessResult<decimal?> DeterminerQuantiteMvt(decimal? quantite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, decimal? montantDebit,
                                                                     decimal? montantCredit, IntervalleCompte liste112, IntervalleCompte liste113)
        {
            var result = new BusinessResult<decimal?> {Value = null};

            if (quantite != null)
            {
                result.Value = System.Math.Abs(quantite.Value);
                // Interval 112 is tested first, so an account in both intervals follows the debit
                // rule.
                if (IntervalleRules.EstDansIntervalle(compte, liste112))
                {
                    if (montantDebit != null)
                    {
                        result.Value = -result.Value;
                    }
                }
                else if (IntervalleRules.EstDansIntervalle(compte, liste113))
                {
                    if (montantCredit != null)
                    {
                        result.Value = -result.Value;
                    }
                }
                else
                {
                    // An account in neither interval is treated like interval 112: a debit makes
                    // the quantity negative.
                    if (montantDebit != null)
                    {
                        result.Value = -result.Value;
                    }
                }

                // A negative amount reverses the sign once more. For example, quantity 5 on an
                // account in neither interval gives -5 with debit 100, but 5 with debit -100. The
                // same quantity on an interval 113 account gives -5 with credit 20.
                if (result.Value != null && (montantDebit != null && montantDebit < 0 || montantCredit != null && montantCredit < 0))
                {
                    result.Value = -result.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts added, modified and deleted movements, treating a null list as 0. The result is
        /// true once the total reaches NbLigneTransfert. For example, 3 added, null modified and 2
        /// deleted gives 5, which is compared with NbLigneTransfert.
        /// </summary>
        public static bool NecessiteStreaming(List<Mouvement> listMvtAJoutes, List<Mouvement> listMvtModifies, List<Mouvement> listMvtSupprimes, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement)
        {
            var nbAjout = (listMvtAJoutes == null) ? 0 : listMvtAJoutes.Count;
            var nbModif = (listMvtModifies == null) ? 0 : listMvtModifies.Count;
            var nbSuppr = (listMvtSupprimes == null) ? 0 : listMvtSupprimes.Count;

            var nbMouvement = nbAjout + nbModif + nbSuppr;

            return (nbMouvement >= NbLigneTransfert);
        }

        /// <summary>
        /// Copies each nullable preference into the input parameters. A null boolean becomes false,
        /// and a null display mode becomes SaisieMasquee.
        /// </summary>
        public virtual void TransformerPrefEcritureVersParamSaisie(CO_PrefEcritureDossier prefEcri, ParamSaisieEcritures paramSaisie)
        {
            paramSaisie.ControlerUniciteNoPiece = prefEcri.ControleUniciteNumPiece == null ? false : prefEcri.ControleUniciteNumPiece.Value;
            paramSaisie.LibelleMouvement = prefEcri.LibelleMouvement == null ? false : prefEcri.LibelleMouvement.Value;
            // A null cursor preference becomes the ModeCurseurEcri member with value 0.
            paramSaisie.RetourCurseurEcriSuivante = (ModeCurseurEcri) (prefEcri.RetourCurseurEcrSuivante == null ? 0 : prefEcri.RetourCurseurEcrSuivante.Value);
            paramSaisie.SaisieLibellePiece = prefEcri.LibellePiece == null ? false : prefEcri.LibellePiece.Value;
            paramSaisie.AffichageNumeroFacture = prefEcri.NumeroFacture == null ? false : prefEcri.NumeroFacture.Value;
            paramSaisie.SaisieDateFacture = prefEcri.DateFacture == null ? false : prefEcri.DateFacture.Value;
            paramSaisie.AffichageCodeTVA = prefEcri.CodeTva == null ? false : prefEcri.CodeTva.Value;

            paramSaisie.AffichageDate1 = prefEcri.Date1 == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.Date1.Value;
            paramSaisie.AffichageDate2 = prefEcri.Date2 == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.Date2.Value;
            paramSaisie.AffichageNumero = prefEcri.Numero == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.Numero.Value;
            paramSaisie.AffichageQuantite1 = prefEcri.Quantite1 == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.Quantite1.Value;
            paramSaisie.AffichageQuantite2 = prefEcri.Quantite2 == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.Quantite2.Value;

            paramSaisie.AccesQualifiantMouvement = prefEcri.QualifiantMouvement == null ? false : prefEcri.QualifiantMouvement.Value;
            // Some fields, such as this one and the account lists, are assigned with no default,
            // so a null preference stays null in the parameters.
            paramSaisie.CompteExploitantDefaut = prefEcri.CompteExploitantDefaut;
            paramSaisie.RetraitVisaModifEcrGest = prefEcri.RetraitVisaModifEcrGest == null ? false : prefEcri.RetraitVisaModifEcrGest.Value;
            paramSaisie.ComptesConcernes = prefEcri.ComptesConcernes;
            paramSaisie.TypeSaisieAutoriseRegltLettrage = prefEcri.TypeSaisieAutoriseRegltLettrage;
            paramSaisie.DatesEcheances = prefEcri.SaisieDatesEcheances == null ? false : prefEcri.SaisieDatesEcheances.Value;

            paramSaisie.EcheancesFournisseurs = prefEcri.EcheancesFournisseurs == null ? false : prefEcri.EcheancesFournisseurs.Value;
            paramSaisie.EcheancesClients = prefEcri.EcheancesClients == null ? false : prefEcri.EcheancesClients.Value;
            paramSaisie.ListeNumerosCompteClients = prefEcri.ComptesClients;
            paramSaisie.ListeNumerosCompteFournisseurs = prefEcri.ComptesFournisseurs;
            paramSaisie.AffichageModeReglement = prefEcri.ModeReglement == null ? false : prefEcri.ModeReglement.Value;
            paramSaisie.SaisieEcheancesEntete = prefEcri.DateEcheance == null ? false : prefEcri.DateEcheance.Value;
            paramSaisie.GestionTVANiveauReleveBancaire = prefEcri.GestionTVAReleve == null ? false : prefEcri.GestionTVAReleve.Value;
            paramSaisie.AffichageTypeDocument = prefEcri.TypeDocument == null ? false : prefEcri.TypeDocument.Value;
            paramSaisie.AffichageListeLibelleMvt = prefEcri.AfficheListeLibMvtCompte == null ? false : prefEcri.AfficheListeLibMvtCompte.Value;

            // Analytic activity display follows the same rule as the other display modes: hidden
            // unless a preference is set.
            paramSaisie.AffichageActiviteAnalytique = prefEcri.ActiviteAnalytique == null ? ModePermanenceEcri.SaisieMasquee : prefEcri.ActiviteAnalytique.Value;
            paramSaisie.AffecterRgltEnCoursSaisie = prefEcri.AffecterRgltEnCoursSaisie == null ? false : prefEcri.AffecterRgltEnCoursSaisie.Value;
            paramSaisie.ModificationTauxChangeAutorise = prefEcri.ModificationTauxChange == null ? false : prefEcri.ModificationTauxChange.Value;
            paramSaisie.SaisieEnDevise = prefEcri.SaisirEnDevise == null ? false : prefEcri.SaisirEnDevise.Value;
            paramSaisie.CreationAutoCptTiers = prefEcri.CreationAutoCptTiersCodeAlpha == null ? false : prefEcri.CreationAutoCptTiersCodeAlpha.Value;
        }
    }
}
