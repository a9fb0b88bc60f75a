/*
 * Turns control-file branch objects into the flat interop payloads used for edition and for the
 * spreadsheet workbook: period dates, visa data, comments, criteria and flags. It also decides
 * which branches a filter shows, and whether they are indented. Further methods compute the rights
 * on comments and document links, check whether a "non applicable" visa may be set, and choose the
 * resource name of the status icon. The class keeps no state. Every method works only on its
 * arguments, so calls can come in any order. The builders share ObtenirInfoVisaPourClasseurInterop
 * and FormaterDatePourInfoClasseurInterop, so every visa date and period date leaves as a ddMMyyyy
 * string, or as an empty string when the date is a placeholder.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using RGold=Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using System.Globalization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
	/// <summary>
	/// Règles statiques gérant la feuille de travail consulation des dossiers de contrôle
	/// </summary>
	public static class ConsultationDossierControlUIRules
	{

        #region ValoriserInfosEditionDossierInterop

        /// <summary>
        /// Valorise les infos pour le dossier d'edition
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="paramFeuilTrv"></param>
        /// <returns></returns>
        public static InfosEditionDossierInterop ValoriserInfosEditionDossierInterop(DossierControleBrancheUI branche, DossierControleBrancheUI chapitre, DossierControleBrancheUI cycle,
                                                                                    Guid dossierId, FeuilleTravail paramFeuilTrv, PeriodeTravail periodeWP, Periode periodeP, string dateDebutP
                                                                                    , PeriodeTravail periodeWPMoins1, Periode periodePMoins1, string dateDebutPMoins1
                                                                                    , PeriodeTravail periodeWPMoins2, Periode periodePMoins2, string dateDebutPMoins2
                                                                                    ,bool estFTGrilleSaisie, FeuilTrvActionDefaut actionARealiser)
        {
            // DossierId and EstModifiable are always set. Every other field is filled only when
            // its argument is non-null, so a null branch, chapter, cycle or period leaves those
            // fields at their defaults on the returned object.
            InfosEditionDossierInterop infoEdtion = new InfosEditionDossierInterop
                                                                {
                                                                    DossierId = dossierId,
                                                                    EstModifiable = estFTGrilleSaisie
                                                                };
            // Only the branch itself supplies a label, Base64 criteria, form identification, the
            // reviewer visa and the comment. Chapter and cycle add only their display code and
            // their visas below.
            if (branche != null)
            {
                // Label and display code come straight from the branch, with no formatting.
                infoEdtion.LibelleBranche = branche.Libelle;
                // CodeBranche becomes the display code here; the chapter and cycle blocks do the
                // same with their own codes.
                infoEdtion.CodeAffichageBranche = branche.CodeBranche;

                // Starts as the empty string, so Criteres is never null on the payload, even when
                // the worksheet stores no criteria bytes.
                string criteres = string.Empty;
                // Each link (worksheet, criteria object, byte array) may be absent, so each one is
                // tested. HasElement also rejects an empty array, so zero bytes yield the empty
                // string rather than an empty Base64 result.
                if (branche.FeuilTrv != null && branche.FeuilTrv.Criteres != null && branche.FeuilTrv.Criteres.Criteres != null
                    && branche.FeuilTrv.Criteres.Criteres.HasElement())
                {
                    // Base64 makes the raw criteria bytes transportable as text; for example, the
                    // three bytes 1, 2, 3 become "AQID".
                    criteres = System.Convert.ToBase64String(branche.FeuilTrv.Criteres.Criteres);
                }
                // Written whether or not bytes were found, so the field is the empty string when
                // the worksheet has no criteria.
                infoEdtion.Criteres = criteres;
             
                //Critères
                if (paramFeuilTrv != null && paramFeuilTrv.ListeVersion.Count > 0 && paramFeuilTrv.ListeVersion[0].InfoEdition!=null)
                {
                    // When the parameter worksheet has a first version carrying InfoEdition, that
                    // version wins. The form code is upper-cased, and the edition type and
                    // property enums are lower-cased, all with the current UI culture. Only
                    // ListeVersion[0] is read; later versions are ignored.
                    infoEdtion.CFormeCode = paramFeuilTrv.ListeVersion[0].InfoEdition.Forme.CodeForme.ToUpper(CultureInfo.CurrentUICulture);
                    // The edition type is an enum rendered with ToString and then lower-cased, so
                    // the interop receives the enum member name in lower case.
                    infoEdtion.CFormeTypEdi = paramFeuilTrv.ListeVersion[0].InfoEdition.TypeEdition.ToString().ToLower(CultureInfo.CurrentUICulture);
                    // The property type is turned into text the same way as the edition type: enum
                    // name, then lower case.
                    infoEdtion.CFormePropriete = paramFeuilTrv.ListeVersion[0].InfoEdition.Forme.TypePropriete.ToString().ToLower(CultureInfo.CurrentUICulture);
                }
                else
                {
                    // Fallback when no parameter version with edition info exists. The three form
                    // values stored on the branch's own criteria are copied without any case
                    // change. This path reads branche.FeuilTrv.Criteres without testing it, so it
                    // expects the branch worksheet and its criteria to be present.
                    infoEdtion.CFormeCode = branche.FeuilTrv.Criteres.CFormeCode;
                    // The edition type stored on the branch criteria is already a string, so it is
                    // passed on as stored.
                    infoEdtion.CFormeTypEdi = branche.FeuilTrv.Criteres.CFormeTypeEdition;
                    // The property is likewise a stored string and goes out unchanged.
                    infoEdtion.CFormePropriete = branche.FeuilTrv.Criteres.CFormePropriete;                    
                }

                //Visa
                infoEdtion.VisaBranche = ObtenirInfoVisaPourClasseurInterop(branche, false);

                //Commentaire
                if (branche.Commentaire != null)
                {
                    // A comment may be stored as RTF or as plain text. RTF is flattened through
                    // RTFHelper so the edition receives readable text, and plain text is copied
                    // unchanged. A null Commentaire object leaves the field unset.
                    if (RTFHelper.IsRtf(branche.Commentaire.Commentaire))
                    {
                        // RTFToText strips the RTF markup and keeps only the text.
                        infoEdtion.Commentaire = RTFHelper.RTFToText(branche.Commentaire.Commentaire);
                    }
                    else
                    {
                        // Non-RTF text needs no conversion and is copied as is.
                        infoEdtion.Commentaire = branche.Commentaire.Commentaire;
                    }
                }
            }

            // A chapter contributes its display code, its reviewer visa (false) and its supervisor
            // visa (true). The branch block above sets only the reviewer visa.
            if (chapitre != null)
            {
                //prog
                infoEdtion.CodeAffichageChapitre = chapitre.CodeBranche;

                //Visa
                infoEdtion.VisaChapitre = ObtenirInfoVisaPourClasseurInterop(chapitre, false);
                // Passing true makes the helper read EtatSuperVisa and the supervisor visa's date
                // and user instead of the reviewer's.
                infoEdtion.SupervisaChapitre = ObtenirInfoVisaPourClasseurInterop(chapitre, true);
            }
            // The cycle follows the same pattern as the chapter: display code, reviewer visa and
            // supervisor visa.
            if (cycle != null)
            {
                //prog
                infoEdtion.CodeAffichageCycle = cycle.CodeBranche;

                //Visa
                infoEdtion.VisaCycle = ObtenirInfoVisaPourClasseurInterop(cycle, false);
                // The supervisor visa of the cycle is read through the same helper with true.
                infoEdtion.SupervisaCycle = ObtenirInfoVisaPourClasseurInterop(cycle, true);
            }

            // The P, P-1 and P-2 blocks share one rule. A work period whose PeriodeId is null or
            // empty supplies its own start and end dates. Otherwise the caller's start string is
            // used and the end date comes from the Periode, and the slot is flagged as a
            // situation.
            if (periodeP != null)
            {
                // The period id is recorded whenever the Periode exists, whichever branch of the
                // date rule is taken next.
                infoEdtion.PeriodePId = periodeP.Id;
                // DateDebut.Value and DateFin.Value are read without HasValue checks, so a work
                // period with no PeriodeId is expected to carry both dates.
                if (periodeWP != null && periodeWP.PeriodeId.IsNullOrEmpty())
                {
                    // Formatting goes through FormaterDatePourInfoClasseurInterop, so a
                    // placeholder date becomes an empty string.
                    infoEdtion.DateDebutP = FormaterDatePourInfoClasseurInterop(periodeWP.DateDebut.Value);
                    // The end date of the work period is formatted the same way as its start.
                    infoEdtion.DateFinP = FormaterDatePourInfoClasseurInterop(periodeWP.DateFin.Value);
                }
                else
                {
                    // The start date string from the caller is copied verbatim and is not passed
                    // through FormaterDatePourInfoClasseurInterop, unlike the end date on the next
                    // line.
                    infoEdtion.DateDebutP = dateDebutP;
                    // The end date falls back to the Periode's own DtFin and is formatted.
                    infoEdtion.DateFinP = FormaterDatePourInfoClasseurInterop(periodeP.DtFin);
                    // Set only on this path, so a work period with its own dates leaves
                    // EstSituationP at its default.
                    infoEdtion.EstSituationP = true;
                }                
            }

            // Same rule as for P, applied to the P-1 slot and its own arguments.
            if (periodePMoins1 != null)
            {
                // The P-1 period id is recorded before the date rule is applied.
                infoEdtion.PeriodePMoins1Id = periodePMoins1.Id;
                // The same Value reads apply: a P-1 work period with no PeriodeId must carry both
                // dates.
                if (periodeWPMoins1 != null && periodeWPMoins1.PeriodeId.IsNullOrEmpty())
                {
                    // P-1 start date from the work period, formatted.
                    infoEdtion.DateDebutPMoins1 = FormaterDatePourInfoClasseurInterop(periodeWPMoins1.DateDebut.Value);
                    // P-1 end date from the work period, formatted.
                    infoEdtion.DateFinPMoins1 = FormaterDatePourInfoClasseurInterop(periodeWPMoins1.DateFin.Value);
                }
                else
                {
                    // The caller's P-1 start string is passed through unformatted.
                    infoEdtion.DateDebutPMoins1 = dateDebutPMoins1;
                    // The P-1 end date comes from the Periode's DtFin.
                    infoEdtion.DateFinPMoins1 = FormaterDatePourInfoClasseurInterop(periodePMoins1.DtFin);
                    // P-1 is flagged as a situation only on this path.
                    infoEdtion.EstSituationPMoins1 = true;
                }                
            }

            // Same rule again for P-2 with its own arguments.
            if (periodePMoins2 != null)
            {
                // The P-2 period id is recorded before the date rule is applied.
                infoEdtion.PeriodePMoins2Id = periodePMoins2.Id;
                // A P-2 work period without PeriodeId must carry both dates.
                if (periodeWPMoins2 != null && periodeWPMoins2.PeriodeId.IsNullOrEmpty())
                {
                    // P-2 start date from the work period, formatted.
                    infoEdtion.DateDebutPMoins2 = FormaterDatePourInfoClasseurInterop(periodeWPMoins2.DateDebut.Value);
                    // P-2 end date from the work period, formatted.
                    infoEdtion.DateFinPMoins2 = FormaterDatePourInfoClasseurInterop(periodeWPMoins2.DateFin.Value);
                }
                else
                {
                    // The caller's P-2 start string is passed through unformatted.
                    infoEdtion.DateDebutPMoins2 = dateDebutPMoins2;
                    // The P-2 end date comes from the Periode's DtFin.
                    infoEdtion.DateFinPMoins2 = FormaterDatePourInfoClasseurInterop(periodePMoins2.DtFin);
                    // P-2 is flagged as a situation only on this path.
                    infoEdtion.EstSituationPMoins2 = true;
                }
            }
            // The action enum is sent as its numeric value, so the interop side receives an
            // integer id rather than a name.
            infoEdtion.TypeActionId = actionARealiser.GetNumericValue();
            // Returns the payload; it is never null, even when every optional argument is null.
            return infoEdtion;
        }

        #endregion

        #region ValoriserInfosClasseurDossierInterop

        /// <summary>
        /// Methode permettant de valoriser les informations pour l'interop sur le classeur 
        /// </summary>
        /// <param name="brancheFT">Branche feuille de travail </param>
        /// <param name="contenuClasseur">Le contenu du classeur</param>
        /// <param name="infoPeriode">Les informations de période</param>
        /// <param name="codeCycle"></param>
        /// <param name="premierCommentaire"></param>
        /// <param name="paramFeuilTrv"></param>
        /// <param name="estModifiable"></param>
        /// <param name="estActifGenerationAutoEcri"></param>
        /// <returns></returns>
        public static InfosClasseurDossierInterop ValoriserInfosClasseurDossierInterop(DossierControleBrancheUI brancheFT
                                                                         , string contenuClasseur
                                                                         , InfoPeriodeClasseurInterop infoPeriode
                                                                         , string codeCycle
                                                                         , string premierCommentaire
                                                                         , Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail paramFeuilTrv
                                                                        ,bool estModifiable
                                                                        ,bool estActifGenerationAutoEcri)
        {
            // ConstruireInfosClasseurDossierInterop returns null for a null brancheFT, and the
            // next line writes to the result unconditionally. This method therefore expects a
            // non-null branch. The visa helper also dereferences it.
            InfosClasseurDossierInterop infoEdtion = ConstruireInfosClasseurDossierInterop(brancheFT, contenuClasseur, estModifiable);
            // The period block is attached by reference as built by the caller, for example
            // through ValoriserInfoCalculDicoParPeriode.
            infoEdtion.InfoPeriode  = infoPeriode;

            //Visa
            infoEdtion.Visa = ObtenirInfoVisaPourClasseurInterop(brancheFT, false);

            // The cycle code is copied as given, with no check or formatting.
            infoEdtion.CodeCycle = codeCycle;

            // Same RTF handling as for the edition comment: RTF is flattened to plain text,
            // anything else is copied unchanged.
            if (RTFHelper.IsRtf(premierCommentaire))
            {
                // RTFToText keeps only the text of the RTF comment.
                infoEdtion.PremierCommentaire = RTFHelper.RTFToText(premierCommentaire);
            }
            else
            {
                // Plain text is kept exactly as given.
                infoEdtion.PremierCommentaire = premierCommentaire;
            }

            // Dictionnaires is always a non-null container holding a list. It stays empty when the
            // worksheet, its spreadsheet or the code list is missing, so consumers never see null
            // here.
            infoEdtion.Dictionnaires = new StringInteropCollectionContainer();
            // The list is allocated before the test below, so an empty list and a missing code
            // list look the same to the consumer.
            infoEdtion.Dictionnaires.Items = new List<StringInterop>();
            // Each link from branch to code list is tested, because any of them may be absent.
            if (brancheFT != null && brancheFT.FeuilTrv != null && brancheFT.FeuilTrv.Tableur != null && brancheFT.FeuilTrv.Tableur.listeCodesDico != null)
            {
                // One StringInterop per dictionary code, in list order. Duplicate codes are kept
                // as separate entries.
                foreach (string item in brancheFT.FeuilTrv.Tableur.listeCodesDico)
                {
                    // Only Valeur is filled; each code string becomes the value of its own entry.
                    infoEdtion.Dictionnaires.Items.Add(
                    new StringInterop
                     {
                         Valeur = item,
                     });
                }
            }

            //Criteres
            if (paramFeuilTrv != null && paramFeuilTrv.ListeVersion.Count > 0 && paramFeuilTrv.ListeVersion[0].InfoTableur!=null)
            {
                // The protection and add-sheet/add-row permissions come from the first parameter
                // version's InfoTableur when it exists. Later versions are not consulted.
                infoEdtion.EstProtege = paramFeuilTrv.ListeVersion[0].InfoTableur.EstProtege;
                // Permission to add sheets, taken from the same first version.
                infoEdtion.EstAjoutFeuilleAutorise = paramFeuilTrv.ListeVersion[0].InfoTableur.EstAutoriseAjoutFeuille;
                // Permission to add rows, taken from the same first version.
                infoEdtion.EstAjoutLigneAutorise = paramFeuilTrv.ListeVersion[0].InfoTableur.EstAutoriseAjoutLigne;
            }
            else
            {
                // Defaults when no parameter spreadsheet info exists: the workbook is not
                // protected, and adding sheets and rows is allowed.
                infoEdtion.EstProtege = false;
                // Adding sheets defaults to allowed.
                infoEdtion.EstAjoutFeuilleAutorise = true;
                // Adding rows defaults to allowed.
                infoEdtion.EstAjoutLigneAutorise = true;
            }

            // The auto-entry generation flag is copied last, straight from the argument.
            infoEdtion.EstActifGenereEcriAuto = estActifGenerationAutoEcri;
            // Returns the filled payload.
            return infoEdtion;
        }

        /// <summary>
        /// Méthode permettant de construire partiellement un objet InfosClasseurDossierInterop pré-remplir avec les 
        /// informations de la branche feuille de travail, le contenu du classeur ainsi que l'information estModifiable
        /// </summary>
        /// <param name="brancheFT">Branche feuille de travail </param>
        /// <param name="contenuClasseur">Le contenu du classeur</param>
        /// <param name="estModifiable">Indication de modifiabilité des données</param>
        /// <returns>Une information d'interop vide remplie seulement avec les coordonnées du classeur</returns>
        public static InfosClasseurDossierInterop ConstruireInfosClasseurDossierInterop(DossierControleBrancheUI brancheFT, string contenuClasseur, bool estModifiable)
        {
            // Stays null when brancheFT is null. Callers that write into the result must test for
            // that.
            InfosClasseurDossierInterop resultat = null;

            // Everything below, including the workbook content, is set only for a non-null branch.
            if (brancheFT != null)
            {
                // A fresh payload is created for each call.
                resultat = new InfosClasseurDossierInterop();
                // Modifiability comes from the argument, not from the branch.
                resultat.EstModifiable = estModifiable;

                // Code and label are set even when the branch has no worksheet, so a
                // worksheet-less branch still gets identified.
                resultat.CodeAffichageBranche = brancheFT.CodeBranche;
                // The label comes straight from the branch.
                resultat.LibelleBranche = brancheFT.Libelle;
                // Ids and automatic flags exist only on the worksheet, so they stay at their
                // defaults without one.
                if (brancheFT.FeuilTrv != null)
                {
                    // Domain id from the worksheet.
                    resultat.DomaineId = brancheFT.FeuilTrv.DomaineId;
                    // File id from the worksheet.
                    resultat.DossierId = brancheFT.FeuilTrv.DossierId;
                    // Branch id from the worksheet.
                    resultat.BrancheId = brancheFT.FeuilTrv.BrancheId;
                    // The functional id comes from the branch itself, not from the worksheet, and
                    // is sent as its string form.
                    resultat.IdFonctionnelBranche = brancheFT.IdFonctionnel.ToString();                                        
                    // Auto-refresh flag from the worksheet.
                    resultat.EstActifActuAuto = brancheFT.FeuilTrv.EstActifActuAuto;
                    // Flag for importing the balance after refresh, from the worksheet.
                    resultat.EstActifImportBalApresActu = brancheFT.FeuilTrv.EstActifImportBalanceApresActu;
                    // Flag for importing the balance before refresh, from the worksheet.
                    resultat.EstActifImportBalAvantActu = brancheFT.FeuilTrv.EstActifImportBalanceAvantActu;
                    // Automatic general-ledger import flag, from the worksheet.
                    resultat.EstActifImportGLAuto = brancheFT.FeuilTrv.EstActifImportGLAuto;
                    // Non-printable flag, from the worksheet.
                    resultat.EstNonImprimable = brancheFT.FeuilTrv.EstNonImprimable;                                        
                    // Worksheet code, copied as stored.
                    resultat.CodeFeuilTrv = brancheFT.FeuilTrv.CodeFeuilTrv;
                    // The per-exercise flag is read from the branch, not from the worksheet.
                    resultat.EstSpecifiqueExercice = brancheFT.EstSpecifiqueExo;

                    // Entry ids are collected only for a worksheet that has a spreadsheet.
                    if (brancheFT.FeuilTrv.Tableur != null)
                    {
                        resultat.DomaineId = brancheFT.FeuilTrv.DomaineId;
                        resultat.DossierId = brancheFT.FeuilTrv.DossierId;
                        resultat.BrancheId = brancheFT.FeuilTrv.BrancheId;

                        // InfosEcriture is created only when the worksheet has both a spreadsheet
                        // and a non-null entry list. Otherwise it keeps its default, so consumers
                        // must allow for it being unset.
                        if (brancheFT.FeuilTrv.ListeFeuilTrvEcriture != null)
                        {
                            // A new container with an empty list is created, so an empty entry
                            // list produces an empty but present InfosEcriture.
                            resultat.InfosEcriture = new InfosEcritureDossierInterop();
                            resultat.InfosEcriture.Items = new List<EcritureIdInterop>();
                            // One EcritureIdInterop per linked entry, in list order. Only the
                            // entry id is carried.
                            foreach (ProgTrvPerioBrancheFeuilTrvEcriture item in brancheFT.FeuilTrv.ListeFeuilTrvEcriture)
                            {
                                // Each item contributes only its EcritureId.
                                resultat.InfosEcriture.Items.Add(
                                    new EcritureIdInterop
                                        {
                                            Id = item.EcritureId                                            
                                        });
                            }
                        }
                    }
                }

                // The workbook content is attached for any non-null branch, even one without a
                // worksheet.
                resultat.Classeur = contenuClasseur;
            }

            // Null when brancheFT was null, otherwise the filled object.
            return resultat;
        }

        #endregion
        #region ObtenirInfoVisaPourClasseurInterop

        /// <summary>
        /// Calculer l'info Visa pour le classeur
        /// </summary>
        /// <param name="branche"></param>
        /// <param name="estVisaSuperviseur"></param>
        /// <returns></returns>
        public static VisaInterop ObtenirInfoVisaPourClasseurInterop(DossierControleBrancheUI branche, bool estVisaSuperviseur)
        {
            // A new VisaInterop is returned on every call. Date and user are filled only when the
            // chosen visa is Vise.
            VisaInterop infoVisa = new VisaInterop();
            // true reads the supervisor visa triple (state, date, user); false reads the reviewer
            // triple.
            if (estVisaSuperviseur)
            {

                // Only EtatVisa.Vise counts as visaed. Null, NonVise, NonApplicable or EnAnomalie
                // give EstVise false, and the date and user stay unset.
                if (branche.EtatSuperVisa == EtatVisa.Vise || branche.EtatSuperVisa == EtatVisa.Vise)
                {
                    // Vise state: the visa is reported as set.
                    infoVisa.EstVise = true;
                }
                else
                {
                    // Any other state, null included: the visa is reported as not set.
                    infoVisa.EstVise = false;
                }

                // Date and user are copied only for a visa that is set.
                if (infoVisa.EstVise)
                {
                    // GetValueOrDefault turns a missing date into year 1, month 1, day 1.
                    // FormaterDatePourInfoClasseurInterop maps that to an empty string, so a Vise
                    // state without a date still gets an empty date field.
                    infoVisa.DateVisa = FormaterDatePourInfoClasseurInterop(branche.DatePoseSuperVisa.GetValueOrDefault());
                    // The user who set the supervisor visa, copied as stored.
                    infoVisa.Utilisateur = branche.UtilisateurPoseSuperVisa;
                }
            }
            else
            {

                // Same rule for the reviewer visa: only Vise sets EstVise.
                if (branche.EtatVisa == EtatVisa.Vise || branche.EtatVisa == EtatVisa.Vise)
                {
                    // Reviewer visa in Vise state: reported as set.
                    infoVisa.EstVise = true;
                }
                else
                {
                    // Any other reviewer state: reported as not set.
                    infoVisa.EstVise = false;
                }

                // Reviewer date and user are filled only when set.
                if (infoVisa.EstVise)
                {
                    // A missing reviewer date likewise becomes an empty string through the year-1
                    // placeholder.
                    infoVisa.DateVisa = FormaterDatePourInfoClasseurInterop(branche.DatePoseVisa.GetValueOrDefault());
                    // The user who set the reviewer visa.
                    infoVisa.Utilisateur = branche.UtilisateurPoseVisa;
                }
            }
            // Returns the visa data. The branch argument is dereferenced on both paths, so it must
            // not be null.
            return infoVisa;
        }

        #endregion


        #region ListeProgTrvPerioBrancheIntervCptVersListeIntervalleDetail

        /// <summary>
        /// Conversion de la liste des ProgTrvPerioBrancheIntervCpt en liste d'InterDetail nécessaire pour l'update
        /// </summary>
        /// <param name="listeProgTrvPerioBrancheIntervCpt">liste d'entité par </param>
        /// <returns>liste d'IntervalleDetail</returns>
        public static List<IntervalleDetail> ListeProgTrvPerioBrancheIntervCptVersListeIntervalleDetail(List<ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt)
        {
            // A new list is returned. Entries keep the input order, and an empty input gives an
            // empty list. A null input fails at the foreach.
            List<IntervalleDetail> resultat = new List<IntervalleDetail>();

            // One output item per entity, with no filtering and no deduplication.
            foreach (ProgTrvPerioBrancheIntervCpt itemEntite in listeProgTrvPerioBrancheIntervCpt)
            {
                // Only three fields are mapped: Ordre, CptDebut to CompteDebut, and CptFin to
                // CompteFin. Other entity data is dropped.
                IntervalleDetail intervalleDetail = new IntervalleDetail
                                              {
                                                  Ordre = itemEntite.Ordre,
                                                  CompteDebut = itemEntite.CptDebut,
                                                  CompteFin = itemEntite.CptFin
                                              };
                // Items are appended, so the output order matches the input order.
                resultat.Add(intervalleDetail);
            }

            // The list holds exactly as many items as the input.
            return resultat;
        }

        #endregion

        #region ConstruireInfosCommunesQuestionEtDossierControle

        /// <summary>
        /// Construire un InfosCommunesQuestionEtDossierControle à partir d'un BrancheSpecifiqueDossierUI
        /// </summary>
        /// <param name="question"></param>
        /// <returns></returns>
        public static InfosCommunesQuestionEtDossierControle ConstruireInfosCommunesQuestionEtDossierControle(BrancheSpecifiqueDossierUI question)
        {
            // Each call draws a new Guid key, so two calls for the same question yield objects
            // with different keys. Code, label and the per-exercise flag are copied from the
            // question.
            return new InfosCommunesQuestionEtDossierControle
            {
                Key = Guid.NewGuid(),
                Code = question.Code,
                EstSpecifiqueExo = question.EstSpecifiqueExo,
                Libelle = question.Libelle
            };
        }

        #endregion

        #region ObtenirPremierCommentaireEnFonctionContrat

        /// <summary>
        /// Obtenir le premier premier commentaire en fonction du type de commentaire
        /// </summary>
        /// <param name="listeCommentaire"></param>
        /// <param name="estPrestataire"></param>
        /// <returns></returns>
        public static string ObtenirPremierCommentaireEnFonctionContrat(List<ProgTrvPerioBrancheCommentaire> listeCommentaire, bool estPrestataire)
        {
            // The empty string is the result for an empty list or when no comment matches the
            // contract type.
            string premierCommentaire = string.Empty;

            // Returns the first match in list order. It picks a client comment for a non-provider
            // and a non-client comment for a provider. Example: with [client "A", non-client "B"],
            // a provider gets "B" and a non-provider gets "A".
            foreach (ProgTrvPerioBrancheCommentaire item in listeCommentaire)
            {
                // Client comment and non-provider caller: this comment is the result.
                if (item.EstCommentaireClient && !estPrestataire)
                {
                    // Returns at the first match; later comments are not read.
                    return item.Commentaire;
                }
                // The single & evaluates both operands. Both are plain boolean reads, so the
                // result is the same as with &&.
                if (!item.EstCommentaireClient & estPrestataire)
                {
                    // Non-client comment and provider caller: this comment is the result.
                    return item.Commentaire;
                }
            }

            // Reached only when no comment matched.
            return premierCommentaire;
        }

        #endregion

        #region MAJInfosCommunesFeuilTrvVersDossierControle

        /// <summary>
        /// Maj les informations communes sur un item du dossier de controle
        /// </summary>
        /// <param name="feuilTrv"></param>
        /// <param name="libelle"></param>
        /// <param name="estSpecifiqueExo"></param>
        /// <param name="infosCommunes"></param>
        public static void MajInfosCommunesFeuilTrvVersDossierControle(ProgTrvPerioBrancheFeuilTrv feuilTrv, string libelle
                                                            , bool estSpecifiqueExo
                                                            , out InfosCommunesFeuilTrvEtDossierControle infosCommunes)
        {
            // The out parameter is always assigned a new object, so the caller's previous value is
            // replaced.
            infosCommunes = new InfosCommunesFeuilTrvEtDossierControle();
            // Each call draws a new Guid key.
            infosCommunes.Key = Guid.NewGuid();
            // The display code comes from the worksheet's own code. Label and per-exercise flag
            // come from the arguments, and the worksheet itself is stored on the object.
            infosCommunes.CodeAffichage = feuilTrv.CodeFeuilTrv;
            infosCommunes.Libelle = libelle;
            infosCommunes.EstSpecifiqueExo = estSpecifiqueExo;
            // The worksheet is attached to the returned object.
            infosCommunes.FeuilTrv = feuilTrv;
        }

        #endregion

        /// <summary>
        /// Valoriser l'infoc alculdico
        /// </summary>
        /// <param name="infoPeriode"></param>
        /// <param name="typePeriodeW"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="periode"></param>
        public static void ValoriserInfoCalculDicoParPeriode(InfoPeriodeClasseurInterop infoPeriode, TypePeriodeTravail typePeriodeW, DateTime dateDebut, DateTime dateFin, Periode periode)
        {
            // Fills the id, situation flag, start date and end date of exactly one slot of
            // infoPeriode. The slot is picked by the work period type. Other slots are untouched,
            // and a type not listed leaves infoPeriode unchanged.
            switch (typePeriodeW)
            {
                // P+1 slot.
                case TypePeriodeTravail.PPlus1:
                    // P+1 id and situation flag come from the Periode.
                    infoPeriode.PeriodePPlus1Id = periode.Id;
                    infoPeriode.EstSituationPPlus1= periode.EstSituation;
                    // P+1 dates come from the arguments and go through the shared formatter.
                    infoPeriode.DateDebutPPlus1 = FormaterDatePourInfoClasseurInterop(dateDebut);
                    infoPeriode.DateFinPPlus1= FormaterDatePourInfoClasseurInterop(dateFin);
                    break;
                // P slot.
                case TypePeriodeTravail.P:
                    // P id and situation flag come from the Periode.
                    infoPeriode.PeriodePId = periode.Id;
                    infoPeriode.EstSituationP = periode.EstSituation;
                    // P dates come from the arguments, formatted.
                    infoPeriode.DateDebutP = FormaterDatePourInfoClasseurInterop(dateDebut);
                    infoPeriode.DateFinP = FormaterDatePourInfoClasseurInterop(dateFin);
                    break;
                // P-1 slot.
                case TypePeriodeTravail.PMoins1:
                    // P-1 id and situation flag come from the Periode.
                    infoPeriode.PeriodePMoins1Id = periode.Id;
                    infoPeriode.EstSituationPMoins1 = periode.EstSituation;
                    // P-1 dates come from the arguments, formatted.
                    infoPeriode.DateDebutPMoins1 = FormaterDatePourInfoClasseurInterop(dateDebut);
                    infoPeriode.DateFinPMoins1 = FormaterDatePourInfoClasseurInterop(dateFin);
                    break;
                // P-2 slot.
                case TypePeriodeTravail.PMoins2:
                    // For P-2 the id is stored through ToString, while the other slots assign Id
                    // directly.
                    infoPeriode.PeriodePMoins2Id = periode.Id.ToString();
                    // P-2 situation flag from the Periode.
                    infoPeriode.EstSituationPMoins2 = periode.EstSituation;
                    // P-2 dates come from the arguments, formatted.
                    infoPeriode.DateDebutPMoins2 = FormaterDatePourInfoClasseurInterop(dateDebut);
                    infoPeriode.DateFinPMoins2 = FormaterDatePourInfoClasseurInterop(dateFin);
                    break;
                // Other types: nothing is written.
                default:
                    break;
            }

        }

        /// <summary>
        /// Formater la date pour le transport vers InfoPeriode
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string FormaterDatePourInfoClasseurInterop(DateTime date)
        {
            // Year 1, month 1, day 1 (the DateTime default) and the first day of 1900 both count
            // as "no date" and give an empty string. Callers can pass GetValueOrDefault results
            // without a check.
            if (DateTime.Equals(date, new DateTime(1, 1, 1)) || DateTime.Equals(date, new DateTime(1900, 1, 1)))
            {
                // Placeholder date: empty string.
                return String.Empty;
            }

            // Day, month and four-digit year are each zero-padded with no separator. Any date from
            // year 1 to 9999 therefore gives exactly eight digits.
            return date.ToString("ddMMyyyy", CultureInfo.CurrentCulture);
        }

        #region InitialiserDossierControleBrancheFeuilTrvUI

        /// <summary>
        /// Initialiser les propriétés DossierControleBrancheFeuilTrvUI pour la palnification
        /// </summary>
        /// <param name="feuilTrv"></param>
        public static void InitialiserDossierControleBrancheFeuilTrvUI(DossierControleBrancheFeuilTrvUI feuilTrv)
        {
            // Both sub-objects are replaced with new empty instances, so any criteria or
            // spreadsheet already on the worksheet are discarded.
            feuilTrv.Criteres = new ProgTrvPerioBrancheFeuilTrvCriteres();
            // The new spreadsheet object replaces the existing one.
            feuilTrv.Tableur = new ProgTrvPerioBrancheFeuilTrvTableur();
        }

        #endregion

        #region PossedeBrancheVisee

        /// <summary>
        /// Possède Branches Visées
        /// </summary>
        /// <param name="branches"></param>
        /// <returns></returns>
        public static bool PossedeBrancheVisee(List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.DossierControleBrancheUI> branches)
        {
            // A branch counts as visaed when either its reviewer visa or its supervisor visa is
            // Vise. A null state is replaced by the enum default before the comparison.
            List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.DossierControleBrancheUI> branchesVisees = branches.Where(
                branche => (branche.EtatVisa.GetValueOrDefault() == EtatVisa.Vise ||
                            branche.EtatSuperVisa.GetValueOrDefault() == EtatVisa.Vise)).ToList();

            // Returns true when no branch in the list is visaed, and false as soon as one is. An
            // empty list gives true.
            return 0 == branchesVisees.Count;
        }

        #endregion

        /// <summary>
        /// Changer l'id foncitonnel des Branches de la liste des Branches
        /// </summary>
        /// <param name="nouvelIdFonctionnel">le idFonctionel du parent</param>
        /// <param name="branches"></param>
        public static Guid ChangerIdFonctionnelPrecedentListeBranches(Guid? nouvelIdFonctionnel, List<DossierControleBrancheUI> branches)
        {
            // Guid.Empty marks that no id has been taken yet.
            Guid iDFonctionnalBrancheParent = Guid.Empty;

            // Each branch is visited, so the loop always goes to the end of the list.
            foreach (var item in branches)
            {
                //prend le premier de la liste
                if (Lanlavik.GuidHelper.IsEqual(iDFonctionnalBrancheParent, Guid.Empty))
                {
                    // Keeps the IdFonctionnel of the first branch. If that id is Guid.Empty, the
                    // next branch's id is tried, so the result is the first non-empty id in the
                    // list.
                    iDFonctionnalBrancheParent = item.IdFonctionnel;
                }
                // Every branch receives the new previous id, including null, regardless of which
                // id was kept above.
                item.IdFonctionnelPrecedent = nouvelIdFonctionnel;
            }

            // Guid.Empty for an empty list or when every branch id is empty.
            return iDFonctionnalBrancheParent;
        }

        #region ControlerPeriodeDisponible

        /// <summary>
        /// Méthode permettant de vérifier si la période est disponible 
        /// </summary>
        /// <param name="contextePeriodeBranche"></param>
        /// <returns></returns>
        public static bool ControlerPeriodeDisponible(ContextePerioBrancheManager contextePeriodeBranche)
        {
            // Open only when the period is neither closed nor visaed and exercise P is in the
            // Ouvert state. ExerciceP is read without a null test, so the context must carry it.
            return !contextePeriodeBranche.EstPeriodeCloturee && !contextePeriodeBranche.EstPeriodeVisee && contextePeriodeBranche.ExerciceP.EtatExerciceId == EtatExercice.Ouvert;
        }

        #endregion

        #region ÉTAT VISA

        /// <summary>
        /// Méthode permettant de vérifer si une branche est visée 
        /// </summary>
        /// <param name="branche">la branche en question</param>
        /// <returns>vrai ou faux</returns>
        public static bool ControlerEtatVisaDossierControleBrancheUI(DossierControleBrancheUI branche)
        {
            // True when either the reviewer or the supervisor visa is Vise. A null state on either
            // side is not Vise.
            return branche.EtatVisa == EtatVisa.Vise || branche.EtatSuperVisa == EtatVisa.Vise;
        }
        #endregion

        #region EstCommentaireNullOrEmpty

        /// <summary>
        /// Méthode permettant de vérifer si un commentaire est null ou Vide
        /// </summary>
        /// <param name="commentaire"></param>
        /// <returns>vrai ou Faux</returns>
        public static bool EstCommentaireNullOrEmpty(ProgTrvPerioBrancheCommentaire commentaire)
        {
            // True for a null comment, or for one whose text is empty after RTF conversion. An RTF
            // document with no text counts as empty.
            if ((commentaire != null && RTFHelper.RTFToText(commentaire.Commentaire).IsNullOrEmpty()) || commentaire == null)
            {
                // No comment, or an empty one: reported as empty.
                return true;
            }

            // The comment has text after conversion.
            return false;
        }

        #endregion

        #region EstCommentaireVideAvecPteRenseigne

        /// <summary>
        /// Méthode permettant de vérifer si un commentaire est vide
        /// avec au moins une de ses propriétés (point en suspens, important, note de synthèse, report, exclusion) renseignée
        /// </summary>
        /// <param name="commentaire"></param>
        /// <returns>vrai ou Faux</returns>
        public static bool EstCommentaireVideAvecPteRenseigne(ProgTrvPerioBrancheCommentaireView commentaire)
        {
            // Only comments with order number 0 or 1 are examined; a null number counts as 0.
            // Every other number returns false.
            if (commentaire.NoOrdre.GetValueOrDefault() == 0 || commentaire.NoOrdre.GetValueOrDefault() == 1)
            {
                // The text must be empty after RTF conversion, and at least one qualifier must be
                // set. Example: empty text with EstImportant true gives true; empty text with no
                // qualifier gives false; any text gives false.
                if (RTFHelper.RTFToText(commentaire.Commentaire).IsNullOrEmpty())
                {
                    // A suspense type of any value counts. For the boolean flags only true counts;
                    // null or false do not.
                    return commentaire.TypePointEnSuspens.HasValue
                        || commentaire.EstImportant == true
                        || commentaire.EstNoteSynthese == true
                        || commentaire.EstReportN1 == true
                        || commentaire.EstExcluEditionDossierAnnuel == true;
                }
            }

            // Reached for other order numbers or for a non-empty comment.
            return false;
        }

        #endregion

        #region Affichage Branches

        /// <summary>
        ///  Méthode permettant de vérifer si une branche doit être affichée
        /// </summary>
        /// <param name="entityView"></param>
        /// <param name="critereFiltre"></param>
        /// <param name="estParentVise"></param>
        /// <param name="estParentCtrlCoherence"></param>
        /// <param name="estBrancheParenteVisible"></param>
        /// <returns></returns>
        public static bool EstBrancheAAfficher(DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre, bool estParentVise, bool estParentCtrlCoherence, bool estBrancheParenteVisible)
        {

            // All three filters must pass: coherence control, then visa, then comment criteria.
            // Evaluation stops at the first filter that rejects the branch.
            if (EstCtrlCoherenceFiltre(entityView, critereFiltre, estParentCtrlCoherence, estBrancheParenteVisible)
                && EstVisaFiltre(entityView, critereFiltre, estParentVise)
                && EstCritereCommentaireFiltre(entityView, critereFiltre))
            {
                // All filters pass: the branch is shown.
                return true;
            }
            // At least one filter rejected the branch.
            return false;
        }

        /// <summary>
        /// Commentaire is dereferenced without a test, so every view is expected to carry a comment
        /// object, even an empty one.
        /// </summary>
        private static bool EstCritereCommentaireFiltre(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // When at least one comment criterion is selected and the branch has no comment text,
            // it is hidden before any criterion is tried.
            if (null == entityView.Commentaire.Commentaire && critereFiltre.CriteresCommentaire.Count > 0)
            {
                // Comment criteria are active but the branch has no text: hidden.
                return false;
            }

            // No criterion selected means the branch passes. Otherwise matching any one selected
            // criterion is enough. Example: with {Importants, Reportables} selected, a comment
            // with EstImportant true and EstReportN1 false passes.
            if (critereFiltre.CriteresCommentaire.Count == 0 ||
                EstCritereCommentaireFiltreSuspensTous(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreSuspensNonResolus(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreSuspensNonResolusClient(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreSuspensNonResolusSuperviseur(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreSuspensNonResolusARevoir(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreSuspensResolus(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreImportants(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreNoteSynthese(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreReportables(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreExcluDA(entityView, critereFiltre) ||
                EstCritereCommentaireFiltreNonQualifies(entityView, critereFiltre))
            {
                // No criterion, or at least one matched.
                return true;
            }

            // Criteria are selected and none matched.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensResolus(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Resolved suspense: the comment has a suspense type and EstResolu is true. A null
            // EstResolu counts as unresolved.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensResolus))
            {
                // Without a suspense type the comment is not a suspense point, so it cannot match.
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    // EstResolu true: the suspense point is resolved and matches.
                    return entityView.Commentaire.EstResolu.GetValueOrDefault(false);
                }
            }
            // Criterion not selected, or no suspense type.
            return false;
        }

        private static bool EstCritereCommentaireFiltreNonQualifies(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Non qualified means none of the four flags is true and there is no suspense type. A
            // comment whose flags are all null therefore matches.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.NonQualifies))
            {
                // Each flag counts only when true; null is treated as false.
                if ((false == entityView.Commentaire.EstImportant.GetValueOrDefault(false))
                    && (false == entityView.Commentaire.EstExcluEditionDossierAnnuel.GetValueOrDefault(false))
                    && (false == entityView.Commentaire.EstReportN1.GetValueOrDefault(false))
                    && (false == entityView.Commentaire.EstNoteSynthese.GetValueOrDefault(false))
                    && (false == entityView.Commentaire.TypePointEnSuspens.HasValue))
                {
                    // No qualifier set: the comment matches.
                    return true;
                }
            }
            // Criterion not selected, or at least one qualifier is set.
            return false;
        }

        private static bool EstCritereCommentaireFiltreExcluDA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Excluded from the annual file: matches only when the flag is true.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.ExcluDA))
            {
                // A null flag does not match.
                return entityView.Commentaire.EstExcluEditionDossierAnnuel.GetValueOrDefault(false);
            }
            // Criterion not selected.
            return false;
        }

        private static bool EstCritereCommentaireFiltreReportables(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Carried forward to N+1: matches only when EstReportN1 is true.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.Reportables))
            {
                // A null flag does not match.
                return entityView.Commentaire.EstReportN1.GetValueOrDefault(false);
            }
            // Criterion not selected.
            return false;
        }

        private static bool EstCritereCommentaireFiltreNoteSynthese(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Synthesis note: matches only when EstNoteSynthese is true.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.NoteSynthese))
            {
                // A null flag does not match.
                return entityView.Commentaire.EstNoteSynthese.GetValueOrDefault(false);
            }
            // Criterion not selected.
            return false;
        }

        private static bool EstCritereCommentaireFiltreImportants(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Important: matches only when EstImportant is true.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.Importants))
            {
                // A null flag does not match.
                return entityView.Commentaire.EstImportant.GetValueOrDefault(false);
            }
            // Criterion not selected.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensNonResolusARevoir(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Open suspense of type ARevoir: the type must be ARevoir and EstResolu not true. A
            // null EstResolu counts as open.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusARevoir))
            {
                // No suspense type: no match.
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    // Only the ARevoir type is considered by this criterion.
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.ARevoir)
                    {
                        // ARevoir and not resolved: the comment matches.
                        return (false == entityView.Commentaire.EstResolu.GetValueOrDefault(false));
                    }
                }
            }
            // Criterion not selected, no suspense type, another type, or resolved.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensNonResolusSuperviseur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Open suspense of type Superviseur: same test as the other typed criteria, for this
            // type.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusSuperviseur))
            {
                // No suspense type: no match.
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    // Only the Superviseur type is considered by this criterion.
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.Superviseur)
                    {
                        // Superviseur and not resolved: the comment matches.
                        return (false == entityView.Commentaire.EstResolu.GetValueOrDefault(false));
                    }
                }
            }
            // Criterion not selected, no suspense type, another type, or resolved.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensNonResolusClient(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Open suspense of type Client: same test, for this type.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolusClient))
            {
                // No suspense type: no match.
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    // Only the Client type is considered by this criterion.
                    if (entityView.Commentaire.TypePointEnSuspens.Value == TypePointEnSuspens.Client)
                    {
                        // Client and not resolved: the comment matches.
                        return (false == entityView.Commentaire.EstResolu.GetValueOrDefault(false));
                    }
                }
            }
            // Criterion not selected, no suspense type, another type, or resolved.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensNonResolus(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Any open suspense: the comment has a suspense type of any kind and EstResolu is not
            // true.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensNonResolus))
            {
                // No suspense type: no match.
                if (entityView.Commentaire.TypePointEnSuspens.HasValue)
                {
                    // Not resolved, whatever the type: the comment matches.
                    return (false == entityView.Commentaire.EstResolu.GetValueOrDefault(false));
                }
            }
            // Criterion not selected, no suspense type, or resolved.
            return false;
        }

        private static bool EstCritereCommentaireFiltreSuspensTous(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre)
        {
            // Every suspense point, resolved or not: only the presence of a type is tested.
            if (critereFiltre.CriteresCommentaire.Contains(CriteresCommentaireRevision.SuspensTous))
            {
                // The comment matches when it has a suspense type.
                return entityView.Commentaire.TypePointEnSuspens.HasValue;
            }
            // Criterion not selected.
            return false;
        }

        private static bool EstVisaFiltre(DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre, bool estParentVise)
        {
            // Starts false, so a visa filter value not handled below hides the branch.
            bool estVisaFiltre = false;
            // The cases depend on the visa filter chosen by the user.
            switch (critereFiltre.EtatBrancheVisa)
            {
                // All visas: every branch passes.
                case EtatBrancheVisa.TousVisas:
                    // Pass.
                    estVisaFiltre = true;
                    break;
                // Non-visaed filter.
                case EtatBrancheVisa.NonVise:
                    // The NonVise filter always keeps cycles, chapters and coherence-control
                    // branches. Other branches are kept when their visa is null, NonVise or
                    // EnAnomalie and the parent is not visaed. Example: a leaf in NonApplicable
                    // state, or under a visaed parent, is hidden.
                    if (EstBrancheCycleOuChapitre(entityView)
                        || (entityView.EstActifCtrlCoherence.GetValueOrDefault(false))
                        || ((!entityView.EtatVisa.HasValue || entityView.EtatVisa == EtatVisa.NonVise || entityView.EtatVisa == EtatVisa.EnAnomalie)
                            && !estParentVise))
                    {
                        // The branch passes the non-visaed filter.
                        estVisaFiltre = true;
                    }
                    // End of the non-visaed case.
                    break;
                // Visaed filter.
                case EtatBrancheVisa.Vise:
                    // By operator precedence this reads "(has a visa and it is Vise or
                    // NonApplicable) or parent visaed". A non-visaed leaf under a visaed parent is
                    // therefore kept. Cycles, chapters and coherence-control branches are always
                    // kept.
                    if (EstBrancheCycleOuChapitre(entityView)
                        || (entityView.EstActifCtrlCoherence.GetValueOrDefault(false))
                        || (entityView.EtatVisa.HasValue && (entityView.EtatVisa == EtatVisa.Vise || entityView.EtatVisa == EtatVisa.NonApplicable) || estParentVise))
                    {
                        // The branch passes the visaed filter.
                        estVisaFiltre = true;
                    }
                    // End of the visaed case.
                    break;
                // Unhandled filter value.
                default:
                    // The result stays false.
                    break;
            }
            // Result of the chosen case.
            return estVisaFiltre;
        }

        private static bool EstCtrlCoherenceFiltre(DossierControleBrancheUIView entityView, CriteresDossierControleView critereFiltre, bool estParentCtrlCoherence, bool estBrancheParenteVisible)
        {
            // Starts true: only branches judged to be under coherence control can be hidden by
            // this filter.
            bool estCtrlCoherenceFiltre = true;
            //hormis selection 'Tout type' : brancheType soit specifique soit generique
            //filtre tout seul pour branche de type Chapitre
            //filtre padre visible + branche de type aide de saisie
            bool isActifCtrlCoherence = entityView.EstActifCtrlCoherence.GetValueOrDefault();

            // Under a Controle parent, the parent's coherence flag replaces the branch's own flag,
            // so the children follow their control.
            if (entityView.BrancheParenteType == ProgTrvBrancheType.Controle)
            {
                // The branch takes the parent's coherence flag.
                isActifCtrlCoherence = estParentCtrlCoherence;
            }


            // The level-4 test runs first, then the level-3 test. Either one failing hides the
            // branch.
            if (isActifCtrlCoherence)
            {
                // A null "controls without anomaly" filter counts as false. Both helpers receive
                // the same value.
                if (!EstCtrlCoherenceFiltreBrancheNiveau4(critereFiltre.ControlesSansAnomalie.GetValueOrDefault(), entityView.BrancheParenteType, estBrancheParenteVisible))
                    estCtrlCoherenceFiltre = false;
                else if (!EstCtrlCoherenceFiltreBrancheNiveau3(critereFiltre.ControlesSansAnomalie.GetValueOrDefault(), entityView.BrancheParenteType, entityView.EtatVisa))
                    estCtrlCoherenceFiltre = false;
            }
            // False only when a coherence-controlled branch failed one of the tests.
            return estCtrlCoherenceFiltre;
        }

        private static bool EstCtrlCoherenceFiltreBrancheNiveau4(bool estFiltreCtrlSsAnomalie, ProgTrvBrancheType brancheParenteType, bool estBrancheParenteVisible)
        {
            // Hidden only under a Controle parent when the "without anomaly" filter is off and the
            // parent itself is not visible.
            if (brancheParenteType == ProgTrvBrancheType.Controle && !estFiltreCtrlSsAnomalie && !estBrancheParenteVisible)
            {
                // Under an invisible control parent with the filter off: hidden.
                return false;
            }

            // Any other combination passes.
            return true;
        }

        private static bool EstCtrlCoherenceFiltreBrancheNiveau3(bool estFiltreCtrlSsAnomalie, ProgTrvBrancheType brancheParenteType, EtatVisa? etatVisa)
        {
            // Under a Chapitre parent with the "without anomaly" filter off, branches with no
            // visa, Vise or NonVise are hidden. EnAnomalie, EnSuspens and NonApplicable stay
            // visible.
            if (brancheParenteType == ProgTrvBrancheType.Chapitre && !estFiltreCtrlSsAnomalie)
            {
                if (!etatVisa.HasValue
                    || (etatVisa.HasValue && (etatVisa == EtatVisa.Vise || etatVisa == EtatVisa.NonVise)))
                {
                    // No visa state, or Vise, or NonVise: hidden.
                    return false;
                }
            }

            // Other parent types, the filter on, or another visa state: passes.
            return true;
        }

        private static bool EstBrancheCycleOuChapitre(DossierControleBrancheUIView entityView)
        {
            // Only Chapitre and Cycle count; every other type returns false.
            if (entityView.BrancheType == ProgTrvBrancheType.Chapitre || entityView.BrancheType == ProgTrvBrancheType.Cycle)
            {
                // Chapter or cycle.
                return true;
            }
            // Any other type.
            return false;
        }

        /// <summary> Méthode permettant de vérifer si une une branche doit être indentée ou non
        /// <para>Règle métier n°4.D Modalité d'affichage (finalité)</para>
        ///
        /// </summary>
        /// <param name="branche"></param>
        /// <param name="brancheParent"></param>
        /// <remarks>
        /// #tâche 19114
        /// </remarks>
        public static bool BrancheAIndenter(DossierControleBrancheUIView branche, DossierControleBrancheUI brancheParent)
        {
            // Indented only when the branch has a parent id, neither it nor its parent is a
            // chapter, and the parent is visible under the filter. brancheParent is read last, so
            // it is reached only when the first three tests pass.
            return !branche.IdFonctionnelParent.IsNullOrEmpty()
                   && branche.BrancheType != ProgTrvBrancheType.Chapitre
                   && branche.BrancheParenteType != ProgTrvBrancheType.Chapitre
                   && brancheParent.EstVisibleFiltre;
        }

        #endregion

        #region CreerEntityKey

        /// <summary>
        /// Méthode permettant de créer la clef pour retrouver un objet de type DossierControleBrancheUI à partir de l'idFonctionnel et ordre
        /// </summary>
        /// <returns>La clef d'entity</returns>
        public static EntityKey CreerEntityKey(Guid? idFonctionnel, int ordre)
        {
            // The key names the DossierControleBrancheUI type and the two values IdFonctionnel and
            // Ordre. Lookups built elsewhere must use the same names.
            EntityKey key = new EntityKey(typeof(DossierControleBrancheUI));
            // The functional id is added as given, including null.
            key.AddValue("IdFonctionnel", idFonctionnel);
            // The order number completes the key.
            key.AddValue("Ordre", ordre);

            // Returns the key with its two values.
            return key;
        }

        #endregion

        #region FormaterInfobulleChampDateCommentaire

        /// <summary>
        ///  Formater l'info bulle d'un commentaire.
        /// </summary>
        /// <param name="commentaire"></param>
        /// <returns>le texte de l'info bulle dans BusinessResult.</returns>
        public static BusinessResult<string> FormaterInfobulleChampDateCommentaire(ProgTrvPerioBrancheCommentaireView commentaire)
        {
            // The result never carries errors; only Value is set.
            BusinessResult<string> resultat = new BusinessResult<string>();

            // Both lines start with a localized label. The creation label is followed by two tabs,
            // the modification label by one.
            string ligneCreation = String.Format(CultureInfo.CurrentUICulture, "{0} \t\t", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.CreeLe"));
            // Modification label with one tab.
            string ligneModif = String.Format(CultureInfo.CurrentUICulture, "{0} \t", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.DerniereModifLe"));
            // A null comment leaves only the two labels, still joined by a newline.
            if (null != commentaire)
            {
                // Date and user are appended only when a user name is present. The text reads
                // "date, localized word, user", with the date in the current culture's short
                // format.
                if (commentaire.UtilisateurCreationCommentaire.IsNotNullOrEmpty())
                {
                    // Creation date, localized connecting word, then the author's name.
                    ligneCreation += String.Format(CultureInfo.CurrentUICulture, "{0} {1} {2}",
                            commentaire.DtCreation.ToShortDateString(),
                            ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.Par"),
                            commentaire.UtilisateurCreationCommentaire);
                }
                // Same rule for the last modification.
                if (commentaire.UtilisateurModifCommentaire.IsNotNullOrEmpty())
                {
                    // Modification date, localized connecting word, then the modifier's name.
                    ligneModif += String.Format(CultureInfo.CurrentUICulture, "{0} {1} {2}",
                            commentaire.DtModif.ToShortDateString(),
                            ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.Par"),
                            commentaire.UtilisateurModifCommentaire);
                }
            }

            // The creation line comes first, then Environment.NewLine, then the modification line.
            resultat.Value = String.Format(CultureInfo.CurrentUICulture, "{0}{1}{2}", ligneCreation, Environment.NewLine, ligneModif);

            // Returns the tooltip text.
            return resultat;
        }

        #endregion

        #region ObtenirDroitsCommentaire

        /// <summary>
        /// Méthode déterminant les droits RW ou R sur les associations aux documents de la branche
        /// <para>Règle métier 9.C Association de documents</para>
        /// </summary>
        /// <param name="branche"></param>
        /// <returns>droit sur les associations</returns>
        public static RightType ObtenirDroitAssociationDocument(DossierControleBrancheUIView branche)
        {
            // Read-only for a null branch or when either the cycle or chapter functional id is
            // missing. Update otherwise.
            if (null == branche || branche.IdFonctionnelCycle.IsNullOrEmpty() || branche.IdFonctionnelChapitre.IsNullOrEmpty())
            {
                // No branch, or incomplete parentage: read only.
                return RightType.ReadOnly;

            }
            else
            {
                // Cycle and chapter both known: links are editable.
                return RightType.Update;
            }
        }

        /// <summary>
        /// Méthode déterminant les droits RW ou R sur le commentaire d'une branche prog de travail
        /// <para>Règle métier 16 : dénommée « Contrôle du droit de modifier un commentaire de Contrôle de Cohérence ou d’Analyse »</para>
        /// <para>algo : 
        ///                    si Branche est de type Controle ou de type AideSaisie alors Read seulement (requis pour réafficher infos quand modif à l'intérieur du composant).
        ///                    si Branche du type Cycle  ou Chapitre et :
        ///                            Reviser : ReadWrite.
        ///                            Superviser et que cycle ou chapitre supervisé ou pas supervisé : ReadWrite
        ///                            Superviser+ReadSeulement et que cycle ou chapitre supervisé : ReadWrite
        ///                            Superviser+ReadSeulement et que cycle ou chapitre pas supervisé  : ReadSeulement
        ///  </para>
        /// </summary>
        /// <param name="branche"></param>
        /// <returns>droit sur le commentaire</returns>
        public static RightType ObtenirDroitModifCommentaire(DossierControleBrancheUIView branche, RightType? droitSupervision, bool possedeParentSupervise)
        {
            // Hidden when the cycle or chapter id is missing, before any supervision test.
            if (branche.IdFonctionnelCycle.IsNullOrEmpty() || branche.IdFonctionnelChapitre.IsNullOrEmpty())
            {
                // Incomplete parentage: the comment is hidden.
                return RightType.Hidden;

            }

            // Supervision rules apply only when the chapter's supervision flag is set and true. A
            // null or false flag drops to the parent test at the end.
            if (branche.ChapitreEstSupervision.HasValue)
            {
                if (branche.ChapitreEstSupervision.Value)
                {
                    // The user counts as a supervisor only when the supervision right equals
                    // Update. A null right is replaced by the enum default before the comparison.
                    bool profilSuperviseur = droitSupervision.GetValueOrDefault() == RightType.Update;
                    // A comment marked as supervision can be edited only by a supervisor; others
                    // get read only.
                    if (branche.Commentaire.EstSupervision.GetValueOrDefault())
                    {
                        // Supervisor: Update; anyone else: read only.
                        return profilSuperviseur ? RightType.Update : RightType.ReadOnly;
                    }
                    // Otherwise a supervisor, or anyone when no parent is supervised, may edit.
                    // Example: comment not marked, right ReadOnly and a supervised parent gives
                    // ReadOnly.
                    if (profilSuperviseur || !possedeParentSupervise)
                    {
                        // Supervisor, or no supervised parent: editable.
                        return RightType.Update;
                    }
                    // Not a supervisor under a supervised parent: read only.
                    return RightType.ReadOnly;

                }
            }
            // Outside a supervised chapter, a supervised parent alone makes the comment read-only;
            // without one it is editable.
            if (possedeParentSupervise) return RightType.ReadOnly;
            // No supervision constraint: editable.
            return RightType.Update;
        }

        public static BusinessResult<bool> EstVisaManuelModificationAutoriseFiltreEvolue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.DossierControleBrancheUI branche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche brancheParametre, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations.ContextePerioBrancheManager contextePerioBrancheManager
            , IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IFournisseurDictionnaire fournisseurDictionnaire, Dossier dossier)
        {
            // Starts true; only a successful condition evaluation can change the value. Messages
            // from a failed evaluation are kept.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = true;
            // A branch already visaed skips the condition, so the answer is true with no messages.
            bool estEtatVisaVise = branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.Vise;
            // Checks run only when the branch is not already visaed.
            if (resultat.Value && !estEtatVisaVise)
            {
                // The condition is evaluated only when the manual-visa condition is active and has
                // an assistant. Each link of the parameter chain is tested, and a missing one
                // leaves the answer true.
                if (brancheParametre != null && brancheParametre.CaracteristiquesBranche != null
                    && brancheParametre.CaracteristiquesBranche.Proprietes != null && brancheParametre.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel
                    && brancheParametre.CaracteristiquesBranche.ConditionVisaManuel != null
                    && brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.Condition != null
                    && brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.Condition.PossedeAssistant)
                {
                    // The condition is evaluated for exercise P of the context, with the value,
                    // filter and dictionary providers and the application's running mode.
                    BusinessResult<bool> resultEvaluerCondition = RevisionsRules.EvaluerConditionFiltreEvolue(
                        brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.Condition
                        , contextePerioBrancheManager.ExerciceP
                        , fournisseurValDico
                        , fournisseurFiltreEvolueCompta
                        , fournisseurDictionnaire
                        , dossier
                        , Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement);

                    // Messages are merged in every case. The value is replaced only on success, so
                    // a failed evaluation keeps true while carrying its errors.
                    resultat.Merge(resultEvaluerCondition);
                    if (resultEvaluerCondition.IsSuccess)
                        resultat.Value = resultEvaluerCondition.Value;
                }
            }
            // Returns the answer with any merged messages.
            return resultat;
        }
        #endregion

        #region DonnerRessource

        /// <summary> Methode qui permet d'ajouter une ID à une ressource
        /// </summary>
        /// <param name="ressourceId">le nom de la ressource</param>
        /// <returns>la ressource avec la bonne id</returns>
        public static string DonnerRessource(string ressourceId)
        {
            // Prefixes the id with the form's resource namespace; for example "Par" gives the same
            // key the tooltip method reads.
            return "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm." + ressourceId;
        }
        #endregion

        #region DonnerRessource

        /// <summary> est-ce que l'utilisateur a le droit de poser un visa non applicable ?
        /// </summary> 
        /// <param name="branche">DossierControleBrancheUI</param>
        /// <param name="estDispenseCommentaireNonApplicable">dispense de commentaire pour un visa non applicable</param>
        /// <returns></returns>
        public static BusinessResult<bool> EstVisaNonApplicableAutorise(DossierControleBrancheUI branche, bool estDispenseCommentaireNonApplicable)
        {
            // Starts true. Each refusal below sets false, and most add a warning naming the
            // resource text.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = true;

            //si la branche était déjà en Visé N/A, alors le dossier a été intialisé par le moteur
            if (!branche.EtatVisaInitial.HasValue || branche.EtatVisaInitial.Value != EtatVisa.NonApplicable)
            {
                // All checks are skipped when the initial state is already NonApplicable, so the
                // result stays true with no warnings. Otherwise cycles and chapters are refused
                // without any warning.
                if (branche.BrancheType == ProgTrvBrancheType.Cycle
                    || branche.BrancheType == ProgTrvBrancheType.Chapitre)
                {
                    // Cycle or chapter: refused silently.
                    resultat.Value = false;
                }
                else
                {
                    // si l'état visa est Bloquant ou s'il y a des enfants contenant des points en suspens , 
                    // alors l'utilisateur ne pas poser un visa N/A !!
                    if ((branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.EnAnomalie) || branche.NbEnfantEnSuspens != 0)
                    {
                        // A branch in anomaly, or with any child holding a suspense point, is
                        // refused with the "not resolved" message.
                        resultat.Value = false;
                        // Warning with the "not resolved" resource.
                        resultat.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgPoseVisaInterditNonResolu"));
                    }
                    else
                    {
                        // Checked only after the suspense test: a blocking child in anomaly also
                        // refuses, with its own message.
                        if (branche.NbEnfantBloquantEnAnomalie != 0)
                        {
                            // Refused because of a blocking child in anomaly.
                            resultat.Value = false;
                            // Warning with the "blocking in anomaly" resource.
                            resultat.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgPoseNonApplicableInterditBloquantEnAnomalie"));
                        }
                        else
                        {
                            // A coherence-controlled branch whose initial state was Vise is
                            // refused and returns at once.
                            if (branche.EstActifCtrlCoherence)
                            {
                                // Applies only when an initial state exists.
                                if (branche.EtatVisaInitial.HasValue)
                                {
                                    // Only an initial Vise state triggers the refusal.
                                    if (branche.EtatVisaInitial.Value == EtatVisa.Vise)
                                    {
                                        // Warning with the "not allowed" resource.
                                        resultat.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgPoseVisaInterditNonAutorise"));
                                        // Refused.
                                        resultat.Value = false;
                                        // Returns before the comment test.
                                        return resultat;
                                    }
                                }
                            }

                            // Unless dispensed, the branch must have a comment. The test uses the
                            // PossedeCommentaire flag, not the text.
                            if (!estDispenseCommentaireNonApplicable)
                            {
                                // No comment flagged on the branch.
                                if (!branche.PossedeCommentaire)
                                {
                                    // Warning with the "comment required" resource.
                                    resultat.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgVisaNonApplicableInterdit"));
                                    // Refused.
                                    resultat.Value = false;
                                    // Returns at once.
                                    return resultat;
                                }
                            }
                        } 
                    }
                }
            }

            // True when no test refused. Refusals here are warnings, not errors.
            return resultat;
        }

        /// <summary> est-ce que l'utilisateur a le droit de poser un visa non applicable ?
        /// </summary> 
        /// <param name="branche">DossierControleBrancheUI</param>
        /// <param name="estDispenseCommentaireNonApplicable">dispense de commentaire pour un visa non applicable</param>
        /// <returns></returns>

        public static BusinessResult<bool> EvaluerEstVisaNonApplicableAutorise(DossierControleBrancheUI branche, bool estDispenseCommentaireNonApplicable)
        {
            // Starts true. Only Controle and AideSaisie branches are tested; every other type
            // returns true with no message.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = true;

            // si la branche est de type Branche Controle ou SousTache alors on ne peut pas poser un visa à N/A
            if (branche.BrancheType == ProgTrvBrancheType.Controle
                || branche.BrancheType == ProgTrvBrancheType.AideSaisie)
            {
                // si l'état visa est Bloquant ou s'il y a des enfants contenant des points en suspens , 
                // alors l'utilisateur ne pas poser un visa N/A !!
                if ((branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.EnAnomalie) || branche.NbEnfantEnSuspens != 0)
                {
                    // Anomaly, or children with suspense points, refuses. Unlike
                    // EstVisaNonApplicableAutorise, this method reports errors, not warnings.
                    resultat.Value = false;
                    // Error with the "not resolved" resource.
                    resultat.AddError(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgPoseVisaInterditNonResolu"));
                    // Returns before the comment test.
                    return resultat;
                }

                // Unless dispensed, a comment with text is required.
                if (!estDispenseCommentaireNonApplicable)
                {
                    // A null comment, or text that is empty after RTF conversion, refuses. This
                    // reads the text itself, where the other method reads PossedeCommentaire.
                    if (
                    (branche.Commentaire == null)
                        || (branche.Commentaire != null && RTFHelper.RTFToText(branche.Commentaire.Commentaire).IsNullOrEmpty()))
                    {
                        // Error with the "comment required" resource.
                        resultat.AddError(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, DonnerRessource("MsgVisaNonApplicableInterdit"));
                        // Refused.
                        resultat.Value = false;
                        // Returns at once.
                        return resultat;

                    }
                }
            }

            // True unless one of the checks refused.
            return resultat;
        }

        #endregion

        #region DonneLibellevisa

        /// <summary> Permet de formatter plusieurs chaines de caractères composant un infobulle 
        /// </summary>
        /// <param name="branche">la branche en question.</param>
        /// <param name="brancheSupervisa">la branche du superviseur en question.</param>
        /// <returns>me texte formatter.</returns>
        public static string DonneLibelleInfobulleVisa(DossierControleBrancheUIView branche, DossierControleBrancheUIView brancheSupervisa)
        {
            // The reviewer line comes from branche and the supervisor line from brancheSupervisa.
            // Both must be non-null.
            string ligneExportVisaR = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.RevisionsRules.FormaterLigneVisa(
               branche.EtatVisa, branche.DatePoseVisa, branche.UtilisateurPoseVisa, branche.DateRetraitVisa, branche.UtilisateurRetraitVisa);

            // The supervisor line reads the supervisor fields of the second branch.
            string ligneExportVisaS = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.RevisionsRules.FormaterLigneSupervisa(
                brancheSupervisa.EtatSuperVisa, brancheSupervisa.DatePoseSuperVisa, brancheSupervisa.UtilisateurPoseSuperVisa, brancheSupervisa.DateRetraitSuperVisa, brancheSupervisa.UtilisateurRetraitSuperVisa);

            // Reviewer line, Environment.NewLine, then the supervisor line.
            return String.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", ligneExportVisaR, Environment.NewLine, ligneExportVisaS);
        }

        #endregion

        #region ImageStatut

        /// <summary>
        /// Méthode permettant de donner le resource de l'image du statut de la branche selon ses visas et contrôles.
        /// </summary>
        /// <param name="branche">la branche en question.</param>
        /// <returns>la ressource.</returns>
        public static string ImageStatutBranche(DossierControleBrancheUIView branche, ProgTrvBranche brancheParametre)
        {
            // The tests run in order and the first match wins. A non-cycle, non-chapter branch in
            // anomaly gets the red icon before anything else.
            if (branche.EtatVisa.HasValue)
            {
                // The red icon applies only to the anomaly state.
                if (branche.EtatVisa.Value == EtatVisa.EnAnomalie)
                {
                    if (branche.BrancheType != ProgTrvBrancheType.Chapitre &&
                        branche.BrancheType != ProgTrvBrancheType.Cycle)
                    {
                        // Anomaly on a leaf branch.
                        return "IconeJalonRouge";
                    }
                }
            }

            // The block below runs when either visa state is set. With neither set, only the
            // padlock test at the end can pick an icon.
            if (branche.EtatVisa.HasValue || branche.EtatSuperVisa.HasValue)
            {

                // For cycles and chapters, the supervisor visa takes priority.
                if (branche.BrancheType == ProgTrvBrancheType.Chapitre ||
                    branche.BrancheType == ProgTrvBrancheType.Cycle)
                {
                    // A supervisor state must exist.
                    if (branche.EtatSuperVisa.HasValue)
                    {
                        // Only a Vise supervisor state picks an icon here.
                        if (branche.EtatSuperVisa.Value == EtatVisa.Vise)
                        {
                            // The reviewer state decides between the two supervisor icons.
                            if (branche.EtatVisa.HasValue)
                            {
                                // Reviewer visa Vise as well.
                                if (branche.EtatVisa.Value == EtatVisa.Vise)
                                {
                                    // Both visas Vise: combined icon.
                                    return "IconeViserSuperviser";
                                }
                            }

                            // Supervisor Vise, reviewer not Vise: supervisor icon.
                            return "IconeSuperviser";
                        }
                    }
                }

                // Any branch whose reviewer visa is Vise gets an icon here: automatic when the
                // visa came from Revision, otherwise the other icon.
                if (branche.EtatVisa.HasValue)
                {
                    // Only the Vise state picks an icon here.
                    if (branche.EtatVisa.Value == EtatVisa.Vise)
                    {
                        // Where the visa came from decides which of the two icons is used.
                        if (branche.OrigineVisa.HasValue)
                        {
                            // Revision origin.
                            if (branche.OrigineVisa.Value == OrigineVisa.Revision)
                            {
                                // Visa set from Revision.
                                return "IconeVisaAutomatique";
                            }
                        }

                        // Vise with no origin, or another origin.
                        return "IconeHorsIsarevise";
                    }
                }

                // NonApplicable is shown only for leaf branches; cycles and chapters fall through.
                if (branche.EtatVisa.HasValue)
                {
                    // Only the NonApplicable state is shown here.
                    if (branche.EtatVisa.Value == EtatVisa.NonApplicable)
                    {
                        if (branche.BrancheType != ProgTrvBrancheType.Chapitre
                            && branche.BrancheType != ProgTrvBrancheType.Cycle)
                        {
                            // Non-applicable leaf.
                            return "IconeNonAutoriser";
                        }
                    }
                }

                // EstActifCtrlCoherence.Value is read without a HasValue test, so the view must
                // carry this flag whenever a visa state is set.
                if (!branche.EstActifCtrlCoherence.Value)
                {
                    // False when any link of the parameter chain is missing.
                    bool activeCondVisaAuto = (brancheParametre != null && brancheParametre.CaracteristiquesBranche != null
                    && brancheParametre.CaracteristiquesBranche.Proprietes != null)
                    ? brancheParametre.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto
                    : false;
                    // NonVise with an active auto-visa condition and manual visa forbidden gives
                    // the open padlock. EstActifVisaManuelInterdit.Value is read without a
                    // HasValue test.
                    if (branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.NonVise && activeCondVisaAuto && branche.EstActifVisaManuelInterdit.Value)
                    {
                        // Open padlock.
                        return "IconeCadenasOuvert";
                    }
                }
                else
                {
                    // Coherence-controlled branch.
                    if (branche.EtatVisa.HasValue)
                    {
                        // EnSuspens gets an anomaly icon.
                        if (branche.EtatVisa.Value == EtatVisa.EnSuspens)
                        {
                            // A blocking control gets its own icon.
                            if (branche.EstCtrlBloquant.HasValue)
                            {
                                // Blocking control.
                                if (branche.EstCtrlBloquant.Value)
                                {
                                    // Blocking anomaly.
                                    return "IconeControleAnomalieBloquant";
                                }
                            }

                            // Non-blocking, or blocking flag null: ordinary anomaly.
                            return "IconeAnomalie";
                        }
                    }


                    if (branche.EtatVisa.HasValue)
                    {
                        // Vise on a coherence-controlled branch.
                        if (branche.EtatVisa.Value == EtatVisa.Vise)
                        {
                            // Control checked.
                            return "IconeControleVerifie";
                        }
                    }
                }
            }
            else if (!branche.EtatVisa.HasValue)
            {
                // No visa state at all: the padlock depends only on the parameter branch.
                bool activeCondVisaAuto = (brancheParametre != null && brancheParametre.CaracteristiquesBranche != null
                   && brancheParametre.CaracteristiquesBranche.Proprietes != null) ? brancheParametre.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto : false;

                // The padlock needs both the auto-visa condition and manual visa forbidden in the
                // parameters.
                if (activeCondVisaAuto && brancheParametre.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit)
                {
                    // Open padlock.
                    return "IconeCadenasOuvert";
                }
            }

            // The empty string means no icon.
            return "";
        }

        #endregion

        #region Création Feuille de travail

        #region VerifierTypeBrancheAccepteAjoutFeuilTrv

        /// <summary>
        /// Méthode permettant de vérifier si le type de branche accepter l'ajout d'une  feuille de travail
        /// </summary>
        /// <returns>Boolean indiquant si le type branche accepte l'ajout d'une  feuille de travail </returns>
        public static bool VerifierTypeBrancheAccepteAjoutFeuilTrv(DossierControleBrancheUIView branche)
        {
            // Only Chapitre, Controle and AideSaisie accept a new worksheet; Cycle and every other
            // type do not.
            return branche.BrancheType == ProgTrvBrancheType.Chapitre || branche.BrancheType == ProgTrvBrancheType.Controle || branche.BrancheType == ProgTrvBrancheType.AideSaisie;
        }

        #endregion

        #region ProgTrvBranchePossedAideOuCommentaireAuto

        /// <summary>
        /// Méthode permettant de vérifier si le type de branche possède une aide ou commentaire auto
        /// </summary>
        /// <returns>Boolean indiquant si le type branche possède une aide ou commentaire auto</returns>
        public static bool ProgTrvBranchePossedAideOuCommentaireAuto(ProgTrvBranche branche)
        {
            // False for a null branch or missing characteristics. A coherence-controlled branch
            // tests its automatic comment, any other branch its help text.
            if (branche != null && branche.CaracteristiquesBranche !=null && branche.CaracteristiquesBranche.Proprietes!=null)
            {
                // Starts empty; replaced by the converted text of one of the two sources.
                String aideOuCommentaireAuto = String.Empty;

                // Coherence control: the automatic comment is the source.
                if (branche.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence)
                {
                    // Automatic comment, flattened if RTF.
                    aideOuCommentaireAuto = ConvertirAideOuCommentaireAutoEnString(branche.CaracteristiquesBranche.Proprietes.CommentaireAuto);
                }
                else
                {
                    // Otherwise the help text, flattened if RTF.
                    aideOuCommentaireAuto = ConvertirAideOuCommentaireAutoEnString(branche.CaracteristiquesBranche.Aide);
                }

                // Whitespace-only text counts as absent, so an RTF document with only blank text
                // gives false.
                return !String.IsNullOrWhiteSpace(aideOuCommentaireAuto);

            }

            // Branch or properties missing.
            return false;
        }

        private static string ConvertirAideOuCommentaireAutoEnString(string aideOuCommAuto)
        {
            // RTF input is flattened to its text; anything else is returned unchanged.
            if (RTFHelper.IsRtf(aideOuCommAuto))
            {
                // Converted text.
                return RTFHelper.RTFToText(aideOuCommAuto);
            }

            // Text returned unchanged.
            return aideOuCommAuto;
        }

        #endregion

        #region EstFeuilTrvEditionValide

        /// <summary>
        /// Méthode vérifiant que la feuille de travail d'édition est valide
        /// </summary>
        /// <param name="feuilleTravail">La feuille de travail</param>
        /// <returns></returns>
        public static BusinessResult EstFeuilTrvEditionValide(ProgTrvPerioBrancheFeuilTrv feuilleTravail)
        {
            // An empty result means valid. Only worksheets of type Edition are checked, so every
            // other type is valid.
            BusinessResult resultat = new BusinessResult();
            // Only the Edition type is checked.
            if (feuilleTravail.TypeFeuille == TypeFeuilTrv.Edition)
            {
                // Missing criteria, or an empty form code, property or edition type, adds a single
                // error with the "incomplete identification" resource key.
                if(feuilleTravail.Criteres == null 
                    || String.IsNullOrEmpty(feuilleTravail.Criteres.CFormeCode) 
                    || String.IsNullOrEmpty(feuilleTravail.Criteres.CFormePropriete) 
                    || String.IsNullOrEmpty(feuilleTravail.Criteres.CFormeTypeEdition))
                {
                    // Error carrying the resource key of the message.
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.IdentificationFeuilTrvEditionIncomplete");
                }
            }

            // Returns the result, which holds errors only for an incomplete Edition worksheet.
            return resultat;
        }

        #endregion

        #endregion
	}
}
