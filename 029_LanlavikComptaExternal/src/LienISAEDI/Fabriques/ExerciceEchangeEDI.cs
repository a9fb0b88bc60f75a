/*
 * Builds a BellatroExerciceV2 for one Exercice of a dossier. It copies the exercice dates, derives
 * the Cloture flag, and fills one list per declaration kind from records that LienISAEDIService
 * reads for a company and the exercice date range. The constructor reads three boolean EDI
 * dictionary values once, and the fill methods pass them to the PompeEDIVersBellatroV2 converters,
 * so every conversion by one instance uses the same values. CreerExerciceSuiviEDI is the public
 * entry point: it sets the base properties, runs eighteen list fills in a fixed order, then
 * converts the CVAE instalments passed in, merging every step's BusinessResult into the one it
 * returns. A failed read or conversion leaves only its own list unassigned and does not stop later
 * steps.
 */
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using System;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Progiciel.ServiceModel;
using Enumerations = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.External.LienISAEDI.Fabriques
{
    /// <summary>
    /// Classe de conversion d'un Exercice LANLAVIK en un Exercice LANLAVIK EDI.
    /// </summary>
    public class ExerciceEchangeEDI : IExerciceEchangeEDI
    {
        private readonly ExternalContextV1 _contexte;
        private readonly UtiliserValeursService _utiliserValeursService;
        /// <summary>
        /// Dossier key used by the three dictionary reads in ObtenirValeurEDI, and the only extra
        /// argument given to the TVA declaration converter.
        /// </summary>
        private readonly Guid _dossierId;

        /// <summary>
        /// Passed to the Requete, DAS2 and IFU converters; it keeps its default false when its
        /// dictionary read does not succeed.
        /// </summary>
        private bool _ediFLREQLOC;
        /// <summary>
        /// Passed to the converters for CVAE instalments, TS and IS settlements, IS and TS
        /// instalments, RCM and Creances; it keeps its default false when its read does not
        /// succeed.
        /// </summary>
        private bool _ediFLTREDIPAI;
        /// <summary>
        /// Passed to the CICE, LiasseFiscale, DecLoyer, CRMission and CVAE converters; it keeps its
        /// default false when its read does not succeed.
        /// </summary>
        private bool _ediFLTRTDFC;
        /// <summary>
        /// Dictionary reader used only by ObtenirValeurEDI, and so only while the constructor runs.
        /// </summary>
        private readonly LireValDico _lireValdico;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="dossierID"></param>
        /// <param name="contexte"></param>
        /// <param name="utiliserValeursService"></param>
        public ExerciceEchangeEDI(Guid dossierID, ExternalContextV1 contexte, UtiliserValeursService utiliserValeursService, LireValDico lireValdico)
        {
            _dossierId = dossierID;
            _contexte = contexte;
            _utiliserValeursService = utiliserValeursService;
            _lireValdico = lireValdico;
            // Must run after _dossierId and _lireValdico are assigned, because every read uses
            // both. The flags are read only here, so they stay fixed for the life of the instance,
            // and a later dictionary change is seen only by a new instance.
            ObtenirValeurEDI();
        }

        /// <summary>
        /// Convertit en exercice LANLAVIK EDI les informations d'un exercice LANLAVIK.
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="acomptesCVAEEDI">Liste des acomptes CVAE LANLAVIK EDI.</param>
        /// <returns>exerciceV2LANLAVIK EDI.</returns>
        public BusinessResult<BellatroExerciceV2> CreerExerciceSuiviEDI(Exercice exercice, List<AcompteCVAEEDI> acomptesCVAEEDI, string societe)
        {
            // Value is created before any step so that every helper writes into the same object.
            // The result is returned even when steps fail, and it then carries whichever lists did
            // get filled.
            BusinessResult<BellatroExerciceV2> businessResult = new BusinessResult<BellatroExerciceV2>() { Value = new BellatroExerciceV2() };

            // This step produces no BusinessResult, so nothing from it is merged.
            ObtenirProprietesBase(exercice, businessResult.Value);
            // The company code and the exercice DtDeb/DtFin passed through here pick which stored
            // declarations each fill reads.
            businessResult.Merge(RemplirListeDeclaration(exercice, businessResult.Value, societe));
            // Runs after the list fills. It always assigns a fresh ListeBellatroAcompteCVAEV2, so
            // CVAE instalments come only from acomptesCVAEEDI and never from a service read.
            businessResult.Merge(ObtenirAcompteCVAE(exercice, businessResult.Value, acomptesCVAEEDI));

            return businessResult;
        }

        /// <summary>
        /// Converti les propriétés de base de l'exercice.
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK</param>
        /// <param name="exerciceV2">ExerciceV2 EDI</param>
        private static void ObtenirProprietesBase(Exercice exercice, BellatroExerciceV2 exerciceV2)
        {
            // Both dates are copied as they are; the service reads in the fill methods use the
            // same two values from the exercice.
            exerciceV2.DateDebut = exercice.DtDeb;
            exerciceV2.DateFin = exercice.DtFin;

            // An exercice whose Id is null or an empty Guid always gets Cloture = false, whatever
            // its EtatExerciceId holds.
            if (GuidHelper.IsNullOrEmpty(exercice.Id))
            {
                exerciceV2.Cloture = false;
            }
            else
            {
                // Only NonCalcule leaves the exercice open. The three calculated states and any
                // other value fall through to default and mark it closed. Example: a stored
                // exercice in state DejaCalcule gives Cloture = true, while the same exercice with
                // an empty Id gives false.
                switch (exercice.EtatExerciceId)
                {
                    case Enumerations.EtatExercice.NonCalcule:
                        exerciceV2.Cloture = false;
                        break;
                    case Enumerations.EtatExercice.Calcule:
                    case Enumerations.EtatExercice.DejaCalcule:
                    case Enumerations.EtatExercice.Calculee:
                    default:
                        exerciceV2.Cloture = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Converti les listes de déclaration LANLAVIK EDI d'un dossier en listes de déclaration LANLAVIK EDI de l'exercice V2.
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        private BusinessResult RemplirListeDeclaration(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            // Each fill reads and converts on its own, and its result is merged even when it
            // failed, so the caller receives the outcomes of all kinds together. Each call writes
            // a different property of bellatroExerciceV2, so the order only changes the sequence
            // of merges.
            BusinessResult businessResult = new BusinessResult();
            businessResult.Merge(RemplirListeDeclarationTVA(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeRemboursementTVA(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeRemboursementTVAAnnuelle(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeCICE(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeLiquidationTS(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeAcompteIS(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeRequete(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeAcompteTS(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeRCM(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeAcompteTva(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeLiquidationIs(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeLiasseFiscale(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeDecLoyer(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeCRMission(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeCVAE(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeCreances(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeDAS2(exercice, bellatroExerciceV2, societe));
            businessResult.Merge(RemplirListeIFU(exercice, bellatroExerciceV2, societe));

            return businessResult;
        }

        /// <summary>
        /// Converti les acomptes de CVAE LANLAVIK EDI d'un dossier en liste d'acomptes de CVAE LANLAVIK EDI de l'exercice fourni.
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK</param>
        /// <param name="exerciceV2">ExerciceV2 EDI</param>
        private BusinessResult ObtenirAcompteCVAE(Exercice exercice, BellatroExerciceV2 exerciceV2, List<AcompteCVAEEDI> acomptesCVAEEDI)
        {
            BusinessResult businessResult = new BusinessResult();
            // The list is reset before the loop, so it ends up empty rather than unassigned when
            // no instalment qualifies. A null acomptesCVAEEDI throws a NullReferenceException in
            // the foreach.
            exerciceV2.ListeBellatroAcompteCVAEV2 = new List<BellatroAcompteCVAEV2>();

            foreach (AcompteCVAEEDI acompteCVAEEDI in acomptesCVAEEDI)
            {
                // LienISAEDIRules decides for each instalment whether it belongs to this exercice;
                // skipped instalments are neither converted nor modified.
                if (LienISAEDIRules.DoitAjouterAcompteCVAEPourExercice(acompteCVAEEDI, exercice))
                {
                    // This writes to the caller's AcompteCVAEEDI object before conversion, so the
                    // converter sees the exercice end date as the imposition date, and the change
                    // stays on the item in the list passed in.
                    acompteCVAEEDI.DateImposition = exercice.DtFin;
                    BusinessResult<BellatroAcompteCVAEV2> businessResultAcompteCVAE = PompeEDIVersBellatroV2.PompeAcompteCVAEEDIVersBellatroAcompteCVAEV2(acompteCVAEEDI, _ediFLTREDIPAI);
                    // Merged before the success check, so the caller gets the conversion messages
                    // even for an instalment that is then left out.
                    businessResult.Merge(businessResultAcompteCVAE);

                    // An instalment is added only when its conversion succeeds with a value.
                    // Example: three selected instalments where one conversion fails give a list
                    // of two, plus the messages of the failed one.
                    if (businessResultAcompteCVAE.IsSuccess && businessResultAcompteCVAE.Value != null)
                    {
                        exerciceV2.ListeBellatroAcompteCVAEV2.Add(businessResultAcompteCVAE.Value);
                    }
                }
            }
            return businessResult;
        }

        #region Reservé
        /// <summary>
        /// Récupère les valeurs du dictionnaire EDI
        /// </summary>
        private void ObtenirValeurEDI()
        {
            BusinessResult businessResult = new BusinessResult();

            // Every read targets the DOISA dictionary for this dossier. A field is overwritten
            // only when its read succeeds, so an unreadable value leaves that flag at false.
            BusinessResult<bool> businessResultFLTRTDFC = _lireValdico.DonneValeurEDI(_dossierId, CstLienBellatroEDI.DictionnaireDOISA, CstLienBellatroEDI.VariableFLTRTDFC);
            businessResult.Merge(businessResultFLTRTDFC);
            if (businessResultFLTRTDFC.IsSuccess)
            {
                _ediFLREQLOC = businessResultFLTRTDFC.Value;
            }

            // This value feeds the converters for instalments, settlements, RCM and Creances
            // through _ediFLTREDIPAI.
            BusinessResult<bool> businessResultFLTREDIPAI = _lireValdico.DonneValeurEDI(_dossierId, CstLienBellatroEDI.DictionnaireDOISA, CstLienBellatroEDI.VariableFLTREDIPAI);
            businessResult.Merge(businessResultFLTREDIPAI);
            if (businessResultFLTREDIPAI.IsSuccess)
            {
                _ediFLTREDIPAI = businessResultFLTREDIPAI.Value;
            }

            BusinessResult<bool> businessResultFLTRTDFC2 = _lireValdico.DonneValeurEDI(_dossierId, CstLienBellatroEDI.DictionnaireDOISA, CstLienBellatroEDI.VariableFLTRTDFC);
            businessResult.Merge(businessResultFLTRTDFC2);
            if (businessResultFLTRTDFC2.IsSuccess)
            {
                _ediFLTRTDFC = businessResultFLTRTDFC2.Value;
            }
        }

        /// <summary>
        /// Remplit la liste des déclarations de TVA EDI de l'exercice fourni, avec les DeclarationTVAEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeDeclarationTVA(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            // The company's TVA declarations are read for the exercice start and end dates, and
            // the read's outcome is merged before anything is converted.
            BusinessResult businessResult = new BusinessResult();
            BusinessResult<List<DeclarationTVAEDI>> businessResultListDeclaTVAEDI = LienISAEDIService.LireListDeclarationTVAPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultListDeclaTVAEDI);
            // A property is only assigned when the read succeeds with a value and the conversion
            // yields at least one item. Otherwise the property keeps whatever BellatroExerciceV2
            // initialised it with.
            if (businessResultListDeclaTVAEDI.IsSuccess && businessResultListDeclaTVAEDI.Value != null)
            {
                // The dossier id reaches this converter only; the other declaration kinds get a
                // flag, a constant, or nothing.
                BusinessResult<List<BellatroDeclarationTVAV2>> businessResultListIsDeclaTVAV2 = PompeEDIVersBellatroV2.PompeListDeclaTVAEDIVersListBellatroDeclaTVAV2(businessResultListDeclaTVAEDI.Value, _dossierId);
                businessResult.Merge(businessResultListIsDeclaTVAV2);
                if (businessResultListIsDeclaTVAV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsDeclaTVAV2.Value))
                {
                    // The converted list replaces the property as a whole; nothing is appended to
                    // any list already there.
                    bellatroExerciceV2.ListeBellatroDeclarationTVAV2 = businessResultListIsDeclaTVAV2.Value;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Remplit la liste des déclarations de remboursement de TVA EDI de l'exercice fourni, avec les RemboursementTVAEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeRemboursementTVA(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // Same read-then-convert pattern as the TVA declarations: the read is merged first,
            // and conversion runs only on a successful, non-null read.
            BusinessResult<List<RemboursementTVAEDI>> businessResultReboursementTVAEDI = LienISAEDIService.LireRemboursementTVAPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultReboursementTVAEDI);
            if (businessResultReboursementTVAEDI.IsSuccess && businessResultReboursementTVAEDI.Value != null)
            {
                // The generic TVA converter is given the constant true here, not one of the
                // dictionary flags.
                var businessResultListIsRemboursementTVAV2 = PompeEDIVersBellatroV2.PompeListeDeclarationTVAEDIVersBellatroV2<BellatroRemboursementTVAV2, RemboursementTVAEDI>(businessResultReboursementTVAEDI.Value, true);
                businessResult.Merge(businessResultListIsRemboursementTVAV2);

                if (businessResultListIsRemboursementTVAV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsRemboursementTVAV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroRemboursementTVAV2 = businessResultListIsRemboursementTVAV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations de remboursement de TVA EDI de l'exercice fourni, avec les RemboursementTVAAnnuelleEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeRemboursementTVAAnnuelle(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // Reads the annual refund records for the same company and dates as the refund list
            // above.
            BusinessResult<List<RemboursementTVAAnnuelleEDI>> businessResultReboursementTVAAnnuelleEDI = LienISAEDIService.LireRemboursementTVAAnnuellePourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);

            businessResult.Merge(businessResultReboursementTVAAnnuelleEDI);
            if (businessResultReboursementTVAAnnuelleEDI.IsSuccess && businessResultReboursementTVAAnnuelleEDI.Value != null)
            {
                // Same generic converter as the refund list, typed for the annual refund and also
                // given the constant true.
                var businessResultListIsRemboursementTVAAnnuelleV2 = PompeEDIVersBellatroV2.PompeListeDeclarationTVAEDIVersBellatroV2<BellatroRemboursementTVAAnnuelleV2, RemboursementTVAAnnuelleEDI>(businessResultReboursementTVAAnnuelleEDI.Value, true);
                businessResult.Merge(businessResultListIsRemboursementTVAAnnuelleV2);

                if (businessResultListIsRemboursementTVAAnnuelleV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsRemboursementTVAAnnuelleV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroRemboursementTVAAnnuelleV2 = businessResultListIsRemboursementTVAAnnuelleV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations CICE EDI de l'exercice fourni, avec les CICEEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeCICE(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // The read result is merged, and its value is converted only when the read succeeds
            // and is not null.
            BusinessResult<List<CICEEDI>> businessResultCICEEDI = LienISAEDIService.LireCICEPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultCICEEDI);
            if (businessResultCICEEDI.IsSuccess && businessResultCICEEDI.Value != null)
            {
                // This generic converter returns a plain list rather than a BusinessResult, so
                // only the read's outcome is merged, and this step cannot add any conversion
                // messages.
                List<BellatroCICEV2> listBellatroCICEV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroCICEV2, CICEEDI>(businessResultCICEEDI.Value, _ediFLTRTDFC);
                // An empty or null converted list leaves ListeBellatroCICEV2 unassigned.
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroCICEV2))
                {
                    bellatroExerciceV2.ListeBellatroCICEV2 = listBellatroCICEV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations LiquidationTS EDI de l'exercice fourni, avec les LiquidationTSEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeLiquidationTS(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // TS settlement records are read as SoldeTSEDI and end up in ListeBellatroSoldeTSV2.
            BusinessResult<List<SoldeTSEDI>> businessResultLiquidationTSEDI = LienISAEDIService.LireLiquidationTSPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultLiquidationTSEDI);
            if (businessResultLiquidationTSEDI.IsSuccess && businessResultLiquidationTSEDI.Value != null)
            {
                // Uses _ediFLTREDIPAI, and its BusinessResult is merged so that conversion
                // messages reach the caller.
                BusinessResult<List<BellatroSoldeTSV2>> businessResultListIsLiquidationTSV2 = PompeEDIVersBellatroV2.PompeListLiquidationTSEDIVersListBellatroLiquidationTSV2(businessResultLiquidationTSEDI.Value, _ediFLTREDIPAI);
                businessResult.Merge(businessResultListIsLiquidationTSV2);
                if (businessResultListIsLiquidationTSV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsLiquidationTSV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroSoldeTSV2 = businessResultListIsLiquidationTSV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations AcompteIS EDI de l'exercice fourni, avec les AcompteISEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeAcompteIS(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // IS instalments are read for the exercice date range of the given company.
            BusinessResult<List<AcompteISEDI>> busienessResultAcomptesISEDI = LienISAEDIService.LireAcompteISPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(busienessResultAcomptesISEDI);
            if (busienessResultAcomptesISEDI.IsSuccess && busienessResultAcomptesISEDI.Value != null)
            {
                // The property is assigned only when this conversion succeeds and returns at least
                // one item.
                BusinessResult<List<BellatroAcompteISV2>> businessResultListSolriTixteISV2 = PompeEDIVersBellatroV2.PompeListAcompteISEDIVersListBellatroAcompteISV2(busienessResultAcomptesISEDI.Value, _ediFLTREDIPAI);
                businessResult.Merge(businessResultListSolriTixteISV2);
                if (businessResultListSolriTixteISV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListSolriTixteISV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroAcompteISV2 = businessResultListSolriTixteISV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des requêtes EDI de l'exercice fourni, avec les requêtes EDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeRequete(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // Requests are read for the same company and date range as every other kind.
            BusinessResult<List<RequeteEDI>> businessResultRequeteEDI = LienISAEDIService.LireRequetePourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultRequeteEDI);
            if (businessResultRequeteEDI.IsSuccess && businessResultRequeteEDI.Value != null)
            {
                // Converted with _ediFLREQLOC through the generic converter; as with CICE, only
                // the read's outcome is merged.
                List<BellatroRequeteV2> listBellatroRequeteV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroRequeteV2, RequeteEDI>(businessResultRequeteEDI.Value, _ediFLREQLOC);
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroRequeteV2))
                {
                    bellatroExerciceV2.ListeBellatroRequeteV2 = listBellatroRequeteV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations AcompteTS EDI de l'exercice fourni, avec les AcompteTSEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeAcompteTS(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // TS instalments follow the same read, merge and convert sequence as the IS
            // instalments.
            BusinessResult<List<AcompteTSEDI>> businessResultAcompteTSEDI = LienISAEDIService.LireAcompteTSPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultAcompteTSEDI);
            if (businessResultAcompteTSEDI.IsSuccess && businessResultAcompteTSEDI.Value != null)
            {
                // Uses _ediFLTREDIPAI, like the IS instalment conversion.
                BusinessResult<List<BellatroAcompteTSV2>> businessResultListSolriTixteTSV2 = PompeEDIVersBellatroV2.PompeListAcompteTSEDIVersListBellatroAcompteTSV2(businessResultAcompteTSEDI.Value, _ediFLTREDIPAI);
                businessResult.Merge(businessResultListSolriTixteTSV2);
                if (businessResultListSolriTixteTSV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListSolriTixteTSV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroAcompteTSV2 = businessResultListSolriTixteTSV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations RCM EDI de l'exercice fourni, avec les RCMEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeRCM(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // RCM records are read for the exercice date range.
            BusinessResult<List<RCMEDI>> businessResultRCMEDI = LienISAEDIService.LireRCMPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultRCMEDI);
            if (businessResultRCMEDI.IsSuccess && businessResultRCMEDI.Value != null)
            {
                // Converted with _ediFLTREDIPAI, and the result is merged before the non-empty
                // check.
                BusinessResult<List<BellatroRCMV2>> businessResultListIsRCMV2 = PompeEDIVersBellatroV2.PompeListRCMEDIVersListBellatroRCMV2(businessResultRCMEDI.Value, _ediFLTREDIPAI);
                businessResult.Merge(businessResultListIsRCMV2);
                if (businessResultListIsRCMV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsRCMV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroRCMV2 = businessResultListIsRCMV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations AcompteTVA EDI de l'exercice fourni, avec les AcompteTVAEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeAcompteTva(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // TVA instalments are read for the company and dates of the exercice.
            BusinessResult<List<AcompteTVAEDI>> businessResultAcompteTvaEDI = LienISAEDIService.LireAcompteTVAPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultAcompteTvaEDI);
            if (businessResultAcompteTvaEDI.IsSuccess && businessResultAcompteTvaEDI.Value != null)
            {
                // The only converter in this class called with neither a flag nor the dossier id.
                BusinessResult<List<BellatroAcompteTVAV2>> businessResultListSolriTixteTVAV2 = PompeEDIVersBellatroV2.PompeListAcompteTVAEDIVersListBellatroAcompteTVAV2(businessResultAcompteTvaEDI.Value);
                businessResult.Merge(businessResultListSolriTixteTVAV2);
                if (businessResultListSolriTixteTVAV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListSolriTixteTVAV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroAcompteTVAV2 = businessResultListSolriTixteTVAV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations LiquidationIS EDI de l'exercice fourni, avec les LiquidationISEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeLiquidationIs(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // The read result is checked with the same success-and-non-null test as the other
            // kinds.
            var busienessResultLiquidationISEDI = LienISAEDIService.LireLiquidationISPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(busienessResultLiquidationISEDI);
            if (busienessResultLiquidationISEDI.IsSuccess && busienessResultLiquidationISEDI.Value != null)
            {
                // IS settlements are converted with _ediFLTREDIPAI and end up in
                // ListeBellatroSoldeISV2.
                BusinessResult<List<BellatroSoldeISV2>> businessResultListIsLiquidationISV2 = PompeEDIVersBellatroV2.PompeListeLiquidationEDIVersListBellatroLiquidationISV2(busienessResultLiquidationISEDI.Value, _ediFLTREDIPAI);
                businessResult.Merge(businessResultListIsLiquidationISV2);
                if (businessResultListIsLiquidationISV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsLiquidationISV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroSoldeISV2 = businessResultListIsLiquidationISV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations LiasseFiscale EDI de l'exercice fourni, avec les LiasseFiscaleEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeLiasseFiscale(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // LiasseFiscale records are read for the exercice dates.
            BusinessResult<List<LiasseFiscaleEDI>> businessResultLiasseFiscaleEDI = LienISAEDIService.LireLiasseFiscalePourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultLiasseFiscaleEDI);
            if (businessResultLiasseFiscaleEDI.IsSuccess && businessResultLiasseFiscaleEDI.Value != null)
            {
                // This dedicated converter takes _ediFLTRTDFC, and unlike the generic one its
                // BusinessResult is merged.
                BusinessResult<List<BellatroLiasseFiscaleV2>> businessResultListIsLiasseFiscaleV2 = PompeEDIVersBellatroV2.PompeListeLiasseFiscaleVersListBellatroLiasseFiscaleV2(businessResultLiasseFiscaleEDI.Value, _ediFLTRTDFC);
                businessResult.Merge(businessResultListIsLiasseFiscaleV2);
                if (businessResultListIsLiasseFiscaleV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsLiasseFiscaleV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroLiasseFiscaleV2 = businessResultListIsLiasseFiscaleV2.Value;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations DecLoyer EDI de l'exercice fourni, avec les DecLoyerEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeDecLoyer(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // DecLoyer records are read for the company and exercice dates.
            BusinessResult<List<DecLoyerEDI>> businessResultDecLoyerEDI = LienISAEDIService.LireDecLoyerPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultDecLoyerEDI);
            if (businessResultDecLoyerEDI.IsSuccess && businessResultDecLoyerEDI.Value != null)
            {
                // Generic converter with _ediFLTRTDFC; only the read's outcome reaches the
                // returned result.
                List<BellatroDecLoyerV2> listBellatroDecLoyerV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroDecLoyerV2, DecLoyerEDI>(businessResultDecLoyerEDI.Value, _ediFLTRTDFC);
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroDecLoyerV2))
                {
                    bellatroExerciceV2.ListeBellatroDecLoyerV2 = listBellatroDecLoyerV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations CRMission EDI de l'exercice fourni, avec les CRMissionEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeCRMission(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // CRMission records are read like every other kind, for the exercice dates.
            BusinessResult<List<CRMissionEDI>> businessResultCRMissionEDI = LienISAEDIService.LireCRMissionPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultCRMissionEDI);
            if (businessResultCRMissionEDI.IsSuccess && businessResultCRMissionEDI.Value != null)
            {
                // Generic converter with _ediFLTRTDFC; an empty or null list leaves
                // ListeBellatroCRMissionV2 unassigned.
                List<BellatroCRMissionV2> listBellatroCRMissionV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroCRMissionV2, CRMissionEDI>(businessResultCRMissionEDI.Value, _ediFLTRTDFC);
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroCRMissionV2))
                {
                    bellatroExerciceV2.ListeBellatroCRMissionV2 = listBellatroCRMissionV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations CVAE EDI de l'exercice fourni, avec les CVAEEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeCVAE(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // CVAE declarations read here are separate from the instalments handled in
            // ObtenirAcompteCVAE, which come from the caller.
            BusinessResult<List<CVAEEDI>> businessResultCVAEEDI = LienISAEDIService.LireCVAEPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultCVAEEDI);
            if (businessResultCVAEEDI.IsSuccess && businessResultCVAEEDI.Value != null)
            {
                // Generic converter with _ediFLTRTDFC; no conversion messages are merged from this
                // step.
                List<BellatroCVAEV2> listBellatroCVAEV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroCVAEV2, CVAEEDI>(businessResultCVAEEDI.Value, _ediFLTRTDFC);
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroCVAEV2))
                {
                    bellatroExerciceV2.ListeBellatroCVAEV2 = listBellatroCVAEV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations Créance EDI de l'exercice fourni, avec les CreancesEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeCreances(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // Creances records are read for the exercice date range.
            BusinessResult<List<CreancesEDI>> businessResultCreancesEDI = LienISAEDIService.LireCreancesPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(businessResultCreancesEDI);
            if (businessResultCreancesEDI.IsSuccess && businessResultCreancesEDI.Value != null)
            {
                // Generic converter, but given _ediFLTREDIPAI, unlike the other generic
                // conversions, which use one of the other two flags.
                List<BellatroCreancesV2> listBellatroCreancesV2 = PompeEDIVersBellatroV2.PompeListeDeclarationBaseEDIVersBellatroV2<BellatroCreancesV2, CreancesEDI>(businessResultCreancesEDI.Value, _ediFLTREDIPAI);
                if (!EnumerableHelper.IsNullOrEmpty(listBellatroCreancesV2))
                {
                    bellatroExerciceV2.ListeBellatroCreancesV2 = listBellatroCreancesV2;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Remplit la liste des déclarations DAS2 EDI de l'exercice fourni, avec les DAS2EDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeDAS2(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // DAS2 records are read for the company and exercice dates.
            BusinessResult<List<DAS2EDI>> busienessResultDas2EDI = LienISAEDIService.LireDAS2PourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(busienessResultDas2EDI);
            if (busienessResultDas2EDI.IsSuccess && busienessResultDas2EDI.Value != null)
            {
                // Converted with _ediFLREQLOC, the same flag used for requests and IFU, and the
                // result is merged.
                BusinessResult<List<BellatroDAS2V2>> businessResultListIsDas2V2 = PompeEDIVersBellatroV2.PompeListDAS2EDIVersListBellatroDAS2V2(busienessResultDas2EDI.Value, _ediFLREQLOC);
                businessResult.Merge(businessResultListIsDas2V2);
                if (businessResultListIsDas2V2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsDas2V2.Value))
                {
                    bellatroExerciceV2.ListeBellatroDAS2V2 = businessResultListIsDas2V2.Value;
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Remplit la liste des déclarations IFU EDI de l'exercice fourni, avec les IFUEDI du dossier
        /// </summary>
        /// <param name="exercice">Exercice LANLAVIK.</param>
        /// <param name="bellatroExerciceV2">ExerciceV2 EDI</param>
        /// <param name="societe">Ischar.</param>
        private BusinessResult RemplirListeIFU(Exercice exercice, BellatroExerciceV2 bellatroExerciceV2, string societe)
        {
            BusinessResult businessResult = new BusinessResult();
            // IFU records are read for the exercice date range; this is the last of the eighteen
            // fills called by RemplirListeDeclaration.
            BusinessResult<List<IFUEDI>> busienessResultIFUEDI = LienISAEDIService.LireIFUPourExerciceEchangeEDI(societe, exercice.DtDeb, exercice.DtFin);
            businessResult.Merge(busienessResultIFUEDI);
            if (busienessResultIFUEDI.IsSuccess && busienessResultIFUEDI.Value != null)
            {
                // Converted with _ediFLREQLOC; the list is assigned only on success with at least
                // one item.
                BusinessResult<List<BellatroIFUV2>> businessResultListIsIFUV2 = PompeEDIVersBellatroV2.PompeListIFUEDIVersListBellatroIFUV2(busienessResultIFUEDI.Value, _ediFLREQLOC);
                businessResult.Merge(businessResultListIsIFUV2);
                if (businessResultListIsIFUV2.IsSuccess && !EnumerableHelper.IsNullOrEmpty(businessResultListIsIFUV2.Value))
                {
                    bellatroExerciceV2.ListeBellatroIFUV2 = businessResultListIsIFUV2.Value;
                }
            }
            return businessResult;
        }
        #endregion
    }
}
