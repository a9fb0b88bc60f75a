/*
 * Turns legacy fixed-asset records that fall in the investment-grant account range into
 * investment-grant import requests, and keeps them in a dictionary until the caller reads the
 * list. AjouterSubventionDansDictionnaire runs three eligibility checks in turn and builds the
 * request only when all of them pass. Warnings and errors go into shared BusinessResult objects
 * rather than being thrown. Linking a grant to its fixed asset, or dropping it, changes only
 * entries already in the dictionary, so grants must be added before assets are processed.
 * DonnerListeSubventionAMigrer should be called last, so that it sees those links and removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions
{
    public class MigrateurSubventionsParadoxVersWebRules
    {
        /// <summary>
        /// Loads the period of an exercice; used only to set the PeriodId of each migrated
        /// document.
        /// </summary>
        private readonly IFournisseurPeriode _fournisseurPeriode;
        /// <summary>
        /// Accepted grants, keyed by the legacy record they were built from. The link and remove
        /// methods search this by account, number and sub-number rather than by key lookup.
        /// </summary>
        private Dictionary<IMMOMigrationVersWebInterop, InvestmentGrantImportRequest> _dictionnaireSubvention { get; set; }
        /// <summary>
        /// Account intervals; only the entry with the investment-grant interval code is used, by
        /// EstSubvention.
        /// </summary>
        private List<IntervalleCompte> _listeIntervalleCompte { get; set; }
        /// <summary>
        /// Exercices, looked up by Code against a record's Exo to get the period and the attachment
        /// end date.
        /// </summary>
        private List<Exercice> _listeExercice { get; set; }


        public MigrateurSubventionsParadoxVersWebRules(List<IntervalleCompte> listeIntervalleCompte, List<Exercice> listeExercice, IFournisseurPeriode fournisseurPeriode)
        {
            _dictionnaireSubvention = new Dictionary<IMMOMigrationVersWebInterop, InvestmentGrantImportRequest>();
            _listeIntervalleCompte = listeIntervalleCompte;
            _listeExercice = listeExercice;
            _fournisseurPeriode = fournisseurPeriode;
        }

        /// <summary>
        /// Each check returns a result whose value says whether the record may be migrated. A
        /// rejection adds a DonneNonExportable warning rather than an error.
        /// </summary>
        public BusinessResult AjouterSubventionDansDictionnaire(IMMOMigrationVersWebInterop immoInterop)
        {
            BusinessResult businessResult = new BusinessResult();

            // Cheapest rejection first: mode "at", or a depreciation mode other than "na" with no
            // depreciation lines.
            BusinessResult<bool> businessResultSubventionEligible = EstSubventionEligibleSiPlanAmortissementCoherent(immoInterop);

            // Each later check runs only while the combined result still reports success with
            // value true, so a rejected record gets one rejection message, not several.
            if (businessResultSubventionEligible.IsSuccess && businessResultSubventionEligible.Value)
            {
                businessResultSubventionEligible.MergeAll(EstSubventionEligibleSelonModeAmortissement(immoInterop));
            }

            if (businessResultSubventionEligible.IsSuccess && businessResultSubventionEligible.Value)
            {
                businessResultSubventionEligible.MergeAll(EstSubventionSimulation(immoInterop));
            }

            // Rejection warnings are passed to the caller even when nothing is added.
            businessResult.Merge(businessResultSubventionEligible);

            if (businessResultSubventionEligible.IsSuccess && businessResultSubventionEligible.Value)
            {
                BusinessResult<InvestmentGrantImportRequest> businessResultSubvention = ConstruireSubvention(immoInterop);

                // The build result carries warnings for remapped codes, and any period-lookup
                // failure from ObtenirDocuments.
                businessResult.Merge(businessResultSubvention);

                if (businessResultSubvention.IsSuccess)
                {
                    // Dictionary.Add throws if an equal key is already present, so each record
                    // must be added at most once.
                    _dictionnaireSubvention.Add(immoInterop, businessResultSubvention.Value);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// All lookups that take the result as a parameter write their warnings into
        /// businessResultSubvention, which is the same object returned here. The initializer runs
        /// its calls in source order, so acquisition, depreciation and disposal are all evaluated
        /// before the documents.
        /// </summary>
        private BusinessResult<InvestmentGrantImportRequest> ConstruireSubvention(IMMOMigrationVersWebInterop immoInterop)
        {
            BusinessResult<InvestmentGrantImportRequest> businessResultSubvention = new BusinessResult<InvestmentGrantImportRequest>();

            // For OrderNumber, Immo2 is appended after a dash when it is not blank after trimming.
            // For example, Immo 12 with Immo2 " B " gives "12-B", while Immo2 null, "" or "  "
            // gives "12". AcquisitionDate and AccountingPeriodEndDate fall back to the default
            // value when the legacy date does not parse or no exercice matches.
            businessResultSubvention.Value = new InvestmentGrantImportRequest
            {
                AccountNumber = immoInterop.Cpte,
                OrderNumber = string.IsNullOrEmpty(immoInterop.Immo2?.Trim()) ? immoInterop.Immo.ToString().Trim() : immoInterop.Immo.ToString().Trim() + "-" + immoInterop.Immo2.Trim(),
                Label = immoInterop.Lib,
                Comment = immoInterop.Rmq,
                AcquisitionType = ObtenirModeAcquisition(immoInterop, businessResultSubvention),
                AcquisitionAmount = immoInterop.Mtacqe,
                AcquisitionDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtacq).GetValueOrDefault(),
                Depreciation = ObtenirAmortissement(immoInterop, businessResultSubvention),
                Disposal = ObtenirCession(immoInterop, businessResultSubvention),
                AccountingPeriodEndDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirDateFinExerciceRattachementImmobilisation(immoInterop.Exo, _listeExercice).GetValueOrDefault(),
                ListDocument = ObtenirDocuments(immoInterop, businessResultSubvention),
            };

            return businessResultSubvention;
        }

        /// <summary>
        /// Documents are added only if the shared result still reports success after the period
        /// lookup result is merged into it. A failure recorded earlier in the build, or a missing
        /// exercice, therefore gives an empty list.
        /// </summary>
        private List<DocumentImportRequest> ObtenirDocuments(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            List<DocumentImportRequest> listDocument = new List<DocumentImportRequest>();
            var businessResultPeriode = ObtenirPeriode(immoInterop);
            businessResult.Merge(businessResultPeriode);

            if (businessResult.IsSuccess && immoInterop.ListeIMDocumentMigrationVersWebInterop.IsNotNullOrEmpty())
            {
                foreach (IMDocumentMigrationVersWebInterop iMDocumentMigrationVersWebInterop in immoInterop.ListeIMDocumentMigrationVersWebInterop)
                {
                    listDocument.Add(new DocumentImportRequest
                    {
                        Filename = iMDocumentMigrationVersWebInterop.NomFichier,
                        UpdatedDate = iMDocumentMigrationVersWebInterop.DtModif,
                        PeriodId = businessResultPeriode.Value?.Id ?? Guid.Empty,
                    });
                }
            }
            return listDocument;
        }

        /// <summary>
        /// Matches the first exercice whose Code equals Exo. If none matches, returns an
        /// ExerciceNonTrouve error instead of calling the provider.
        /// </summary>
        private BusinessResult<Periode> ObtenirPeriode(IMMOMigrationVersWebInterop immoInterop)
        {
            var exercice = _listeExercice.Find(e => e.Code == immoInterop.Exo);
            if (exercice is not null)
            {
                // The exercice's DossierId and Id are passed, so the loaded period belongs to the
                // record's exercice.
                return _fournisseurPeriode.ChargerPeriodeExerciceHorsSituation(exercice.DossierId, exercice.Id);
            }
            else
            {
                BusinessResult<Periode> businessResult = new BusinessResult<Periode>();
                businessResult.AddError(BusinessErrorKindsCompta.Common.ExerciceNonTrouve, "ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonTrouve");
                return businessResult;
            }
        }

        /// <summary>
        /// Returns null when Dtcess gives no date, which means no disposal. The date is parsed a
        /// second time for the request itself.
        /// </summary>
        private DisposalImportRequest ObtenirCession(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            if (!MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtcess).HasValue)
            {
                return null;
            }

            DisposalImportRequest disposalImportRequest = new DisposalImportRequest
            {
                AssignementDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtcess).GetValueOrDefault(),
                AssignementType = ObtenirTypeCession(immoInterop, businessResult),
            };

            // Only these three disposal types carry a sale price; for the others the price is
            // left unset.
            if (disposalImportRequest.AssignementType.Equals(DisposalTypeDto.Cession)
             || disposalImportRequest.AssignementType.Equals(DisposalTypeDto.CessionApresDecompte)
             || disposalImportRequest.AssignementType.Equals(DisposalTypeDto.MiseAuRebutApresDecompte))
            {
                // The legacy disposal amount must be present here for these disposal types.
                disposalImportRequest.AssignementPrice = immoInterop.Mtcesse.Value;
            }

            return disposalImportRequest;
        }

        /// <summary>
        /// Maps the legacy disposal code case-sensitively. Any unlisted code, including null, is
        /// migrated as Echange with a warning naming the record, so a disposal is never dropped.
        /// </summary>
        private DisposalTypeDto ObtenirTypeCession(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            switch (immoInterop.Modcess)
            {
                case "re":
                    return DisposalTypeDto.Cession;
                case "va":
                    return DisposalTypeDto.Inconnu;
                case "vb":
                    return DisposalTypeDto.MiseAuRebut;
                case "vd":
                    return DisposalTypeDto.Vol;
                case "vg":
                    return DisposalTypeDto.Donation;
                case "ym":
                    return DisposalTypeDto.SuppressionHorsBilanOrigine;
                case "yn":
                    return DisposalTypeDto.SuppressionHorsBilanSortie;
                case "ce":
                    return DisposalTypeDto.Echange;
                default:
                    {
                        businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageModificationTypeCession", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                        return DisposalTypeDto.Echange;
                    }
            }
        }

        /// <summary>
        /// "na" maps to Absence and gives no depreciation block at all. For other modes, Mtamte and
        /// Txamt are read with .Value, so they must be set. Month counts combine years and months:
        /// for example Nbaamt 3 and Nbmamt 4 give 3*12+4 = 40 months depreciated.
        /// </summary>
        private DepreciationImportRequest ObtenirAmortissement(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            DepreciationModelImportDto depreciationModelImportDto = ObtenirModeAmortissement(immoInterop, businessResult);

            if (depreciationModelImportDto == DepreciationModelImportDto.Absence)
            {
                return null;
            }
            else
            {
                return new DepreciationImportRequest
                {
                    DepreciationMode = depreciationModelImportDto,
                    CeilingAmount = immoInterop.Plafondamt,
                    DepreciationAmount = immoInterop.Mtamte.Value,
                    DepreciationRate = immoInterop.Txamt.Value,
                    DepreciationStartDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtamt).GetValueOrDefault(),
                    DepreciationType = ObtenirTypeAmortissement(immoInterop, businessResult),
                    MonthsDepreciated = immoInterop.Nbaamt * 12 + immoInterop.Nbmamt,
                    MonthsRemaining = immoInterop.Nbarest * 12 + immoInterop.Nbmrest,
                    DepreciationDetailList = ObtenirListeDetailAmortissement(immoInterop),
                };
            }
        }

        /// <summary>
        /// Makes one detail per legacy depreciation line, in the list's order. For modes other than
        /// "na", EstSubventionEligibleSiPlanAmortissementCoherent has already ensured this list is
        /// not empty.
        /// </summary>
        private List<DepreciationDetailImportRequest> ObtenirListeDetailAmortissement(IMMOMigrationVersWebInterop immoInterop)
        {
            List<DepreciationDetailImportRequest> listDepreciationDetailImportRequest = new List<DepreciationDetailImportRequest>();

            foreach (var amtParadox in immoInterop.ListeIMAMTMigrationVersWebInterop)
            {
                listDepreciationDetailImportRequest.Add(ObtenirDetailAmortissement(amtParadox));
            }
            return listDepreciationDetailImportRequest;
        }

        private DepreciationDetailImportRequest ObtenirDetailAmortissement(IMAMTMigrationVersWebInterop iMAMTMigrationVersWebInterop)
        {
            // SpecifyKind relabels Dtexo as UTC without shifting the clock, so 31/12 at 00:00
            // becomes 31/12 00:00 +00:00. MonthsRemaining is years times twelve plus months; for
            // example 1 and 6 give 18.
            DepreciationDetailImportRequest depreciationDetailImportRequest = new DepreciationDetailImportRequest
            {
                FiscaleYearEndDate = new DateTimeOffset(DateTime.SpecifyKind(iMAMTMigrationVersWebInterop.Dtexo, DateTimeKind.Utc), TimeSpan.Zero),
                PreviousDepreciationAmount = iMAMTMigrationVersWebInterop.Mtecoa,
                DepreciationAmount = iMAMTMigrationVersWebInterop.Mteco,
                RemainingDepreciationAmount = iMAMTMigrationVersWebInterop.Mtresi,
                MonthsRemaining = iMAMTMigrationVersWebInterop.Nbaamt * 12 + iMAMTMigrationVersWebInterop.Nbmamt,
                ExcessDepreciationAmount = iMAMTMigrationVersWebInterop.Mtexced,
                PreviousExcessDepreciationAmount = iMAMTMigrationVersWebInterop.Mtexceda,
            };

            // An exceptional amount is set only when strictly positive; zero or negative values
            // leave the property unset.
            if (iMAMTMigrationVersWebInterop.Mtexc > default(decimal))
            {
                depreciationDetailImportRequest.ExceptionalDepreciationAmount = iMAMTMigrationVersWebInterop.Mtexc;
            }

            return depreciationDetailImportRequest;
        }

        /// <summary>
        /// Maps the legacy depreciation mode. "dd" and "lb" are remapped with a warning, "de" and
        /// "li" map directly, and "na" means no depreciation. Any other value, including null,
        /// becomes UniteProduction with no warning.
        /// </summary>
        private DepreciationModelImportDto ObtenirModeAmortissement(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            switch (immoInterop.Modamt)
            {
                case "dd":
                    businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageModificationModeAmortissementDegressif", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                    return DepreciationModelImportDto.Degressif;
                case "de":
                    return DepreciationModelImportDto.Degressif;
                case "lb":
                    businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageModificationModeAmortissementLineaire", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                    return DepreciationModelImportDto.Lineaire;
                case "li":
                    return DepreciationModelImportDto.Lineaire;
                case "na":
                    return DepreciationModelImportDto.Absence;
                default:
                    return DepreciationModelImportDto.UniteProduction;
            }
        }

        /// <summary>
        /// "fg" and "fc" keep the combined type but warn that the second plan is not carried over.
        /// Unlisted codes become Inconnu silently.
        /// </summary>
        private DepreciationTypeImportDto ObtenirTypeAmortissement(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            switch (immoInterop.Typamt)
            {
                case "fi":
                    return DepreciationTypeImportDto.Fiscal;
                case "fg":
                    businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageAvertissementDoublePlanAmortissementNonRepris", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                    return DepreciationTypeImportDto.FiscalGestion;
                case "fc":
                    businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageAvertissementDoublePlanAmortissementNonRepris", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                    return DepreciationTypeImportDto.FiscalComptable;
                case "ge":
                    return DepreciationTypeImportDto.Gestion;
                case "co":
                    return DepreciationTypeImportDto.Comptable;
                default:
                    return DepreciationTypeImportDto.Inconnu;
            }
        }

        /// <summary>
        /// Unknown acquisition codes, including null, fall back to AchatNeuf with a warning, while
        /// "av" maps to Inconnu without one.
        /// </summary>
        private AcquisitionTypeImportDto ObtenirModeAcquisition(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            switch (immoInterop.Modacq)
            {
                case "ap":
                    return AcquisitionTypeImportDto.Production;
                case "cb":
                    return AcquisitionTypeImportDto.Echange;
                case "oc":
                    return AcquisitionTypeImportDto.Donation;
                case "av":
                    return AcquisitionTypeImportDto.Inconnu;
                case "ac":
                    return AcquisitionTypeImportDto.AchatNeuf;
                default:
                    {
                        businessResult.AddWarning(COBusinessErrorKinds.DonneExportableAvecAvertissement, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageModificationModeAcquisition", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                        return AcquisitionTypeImportDto.AchatNeuf;
                    }
            }
        }

        /// <summary>
        /// Reads the grants held at call time, including any asset links set since they were added.
        /// </summary>
        public List<InvestmentGrantImportRequest> DonnerListeSubventionAMigrer()
        {
            return _dictionnaireSubvention.GetValues();
        }

        /// <summary>
        /// The request object stored in the dictionary is changed in place, so no re-insertion is
        /// needed. SingleOrDefault throws if two entries match. With no match it yields a default
        /// pair whose Value is null, and nothing is linked.
        /// </summary>
        private void AlimenterLienImmoEtSubvention(IMMOMigrationVersWebInterop immoInterop, string accountNumber, string orderNumber)
        {
            var investmentGrant = _dictionnaireSubvention.SingleOrDefault(sub =>
            {
                if (sub.Key.Cpte.Equals(immoInterop.Cpte))
                {
                    if (sub.Key.Immo.Equals(immoInterop.Immo))
                    {
                        // Sub-numbers match when both are null or empty, or when they are equal
                        // under ordinal comparison. So null matches "", but "A" does not match
                        // "a".
                        return (sub.Key.Immo2.IsNullOrEmpty() && immoInterop.Immo2.IsNullOrEmpty()) || string.Equals(sub.Key.Immo2, immoInterop.Immo2);
                    }
                }
                return false;
            });

            if (investmentGrant.Value is not null)
            {
                investmentGrant.Value.FixedAssetIdentifier = new FixedAssetIdentifierRequest
                {
                    AccountNumber = accountNumber,
                    OrderNumber = orderNumber,
                };
            }
        }

        /// <summary>
        /// Returns whether the account falls in the interval whose code is the investment-grant
        /// code.
        /// </summary>
        public bool EstSubvention(IMMOMigrationVersWebInterop immoInterop)
        {
            return IntervalleRules.EstDansIntervalle(immoInterop.Cpte, _listeIntervalleCompte.FirstOrDefault(i => i.Code.Equals(IntervalleRules.CodeInterv_21_CptesSubventionInvestissement)));
        }

        /// <summary>
        /// Uses the same matching rule as AlimenterLienImmoEtSubvention, and SingleOrDefault
        /// likewise throws on more than one match. With no match the default pair has a null Key
        /// and nothing happens.
        /// </summary>
        private BusinessResult SupprimerSubventionDuDictionnaire(IMMOMigrationVersWebInterop immoInterop)
        {
            var businessResult = new BusinessResult();

            var investmentGrant = _dictionnaireSubvention.SingleOrDefault(sub =>
            {
                if (sub.Key.Cpte.Equals(immoInterop.Cpte))
                {
                    if (sub.Key.Immo.Equals(immoInterop.Immo))
                    {
                        return (sub.Key.Immo2.IsNullOrEmpty() && immoInterop.Immo2.IsNullOrEmpty()) || string.Equals(sub.Key.Immo2, immoInterop.Immo2);
                    }
                }
                return false;
            });

            if (investmentGrant.Key is not null)
            {
                _dictionnaireSubvention.Remove(investmentGrant.Key);
                // The first formatted value names the grant as account - number : label. The
                // second gives the fixed-asset account, number and sub-number that the grant
                // record points to.
                businessResult.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationSubventionsVersWeb.SubventionNonMigree", String.Format("{0} - {1} : {2}", investmentGrant.Key.Cpte, investmentGrant.Key.Immo, investmentGrant.Key.Lib), String.Format("{0} - {1} : {2}", immoInterop.Cptimmo, immoInterop.Nrimmo, immoInterop.Nrimmo2));
            }

            return businessResult;
        }

        /// <summary>
        /// Finds the grant record whose link fields point at the given asset and removes its built
        /// request, if one exists. It returns a DonneNonExportable warning for a removal, or an
        /// empty result otherwise.
        /// </summary>
        public BusinessResult RechercherEtSupprimerSubventionDuDictionnaire(List<IMCPTMigrationVersWebInterop> listeIMCPTMigrationVersWebInterop, IMMOMigrationVersWebInterop immoInterop)
        {
            BusinessResult businessResult = new BusinessResult();

            var iMMOMigrationVersWebInteropSubvention = RechercherSubvention(listeIMCPTMigrationVersWebInterop, immoInterop);
            if (iMMOMigrationVersWebInteropSubvention is not null)
            {
                businessResult.Merge(SupprimerSubventionDuDictionnaire(iMMOMigrationVersWebInteropSubvention));
            }

            return businessResult;
        }

        /// <summary>
        /// Gives the grant built for the given asset the asset's account and order number. Grants
        /// not yet added to the dictionary are skipped without any message.
        /// </summary>
        public void RechercherEtAlimenterLienImmoEtSubvention(List<IMCPTMigrationVersWebInterop> listeIMCPTMigrationVersWebInterop, IMMOMigrationVersWebInterop immoInterop, FixedAssetImport fixedAssetImport)
        {
            IMMOMigrationVersWebInterop iMMOMigrationVersWebInteropSubvention = RechercherSubvention(listeIMCPTMigrationVersWebInterop, immoInterop);
            if (iMMOMigrationVersWebInteropSubvention is not null)
            {
                AlimenterLienImmoEtSubvention(iMMOMigrationVersWebInteropSubvention, fixedAssetImport.AccountNumber, fixedAssetImport.OrderNumber);
            }
        }

        /// <summary>
        /// Searches every account's record list for the first record whose Cptimmo, Nrimmo and
        /// Nrimmo2 equal the given record's Cpte, Immo and Immo2. Returns null if none is found. A
        /// record with a null Cptimmo or Nrimmo is never matched.
        /// </summary>
        private IMMOMigrationVersWebInterop RechercherSubvention(List<IMCPTMigrationVersWebInterop> listeIMCPTMigrationVersWebInterop, IMMOMigrationVersWebInterop immoInterop)
        {
            foreach (IMCPTMigrationVersWebInterop cptMigrationVersWebInterop in listeIMCPTMigrationVersWebInterop)
            {
                foreach (IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop in cptMigrationVersWebInterop.ListeIMMOMigrationVersWebInterop)
                {
                    if (iMMOMigrationVersWebInterop.Cptimmo != null && iMMOMigrationVersWebInterop.Cptimmo.Equals(immoInterop.Cpte))
                    {
                        if (iMMOMigrationVersWebInterop.Nrimmo.HasValue && iMMOMigrationVersWebInterop.Nrimmo.Equals(immoInterop.Immo))
                        {
                            // Same sub-number rule as the dictionary matching: null and empty are
                            // treated alike, and otherwise the comparison is exact.
                            if ((iMMOMigrationVersWebInterop.Nrimmo2.IsNullOrEmpty() && immoInterop.Immo2.IsNullOrEmpty()) || string.Equals(iMMOMigrationVersWebInterop.Nrimmo2, immoInterop.Immo2))
                            {
                                return iMMOMigrationVersWebInterop;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Starts as eligible. "at" is rejected outright. Any mode other than "na" needs at least
        /// one depreciation line, so that ObtenirListeDetailAmortissement has data.
        /// </summary>
        private BusinessResult<bool> EstSubventionEligibleSiPlanAmortissementCoherent(IMMOMigrationVersWebInterop immoInterop)
        {
            BusinessResult<bool> businessResultSubventionEligible = new BusinessResult<bool>()
            {
                Value = true,
            };

            if (immoInterop.Modamt.Equals("at"))
            {
                businessResultSubventionEligible.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageNonIntegreeSubventionEnAttente", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                businessResultSubventionEligible.Value = false;
            }
            else if (!immoInterop.Modamt.Equals("na") && immoInterop.ListeIMAMTMigrationVersWebInterop.IsNullOrEmpty())
            {
                businessResultSubventionEligible.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageNonIntegrePlanAmortissementIncoherent", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(immoInterop));
                businessResultSubventionEligible.Value = false;
            }

            return businessResultSubventionEligible;
        }

        /// <summary>
        /// Rejects only mode "dd". Because AjouterSubventionDansDictionnaire runs this before
        /// building, a "dd" record is not migrated through that path.
        /// </summary>
        public static BusinessResult<bool> EstSubventionEligibleSelonModeAmortissement(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop)
        {
            BusinessResult<bool> businessResultSubventionEligible = new BusinessResult<bool>()
            {
                Value = true,
            };

            if (iMMOMigrationVersWebInterop.Modamt == "dd")
            {
                businessResultSubventionEligible.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageNonIntegreeAmortissementDerogatoire", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
                businessResultSubventionEligible.Value = false;
            }

            return businessResultSubventionEligible;
        }

        /// <summary>
        /// Rejects a record only when Flsim is set and true. A null or false flag leaves it
        /// eligible.
        /// </summary>
        public static BusinessResult<bool> EstSubventionSimulation(IMMOMigrationVersWebInterop iMMOMigrationVersWebInterop)
        {
            BusinessResult<bool> businessResultSubventionEligible = new BusinessResult<bool>()
            {
                Value = true,
            };

            if (iMMOMigrationVersWebInterop.Flsim is not null)
            {
                if (iMMOMigrationVersWebInterop.Flsim.Value)
                {
                    businessResultSubventionEligible.AddWarning(COBusinessErrorKinds.DonneNonExportable, "MigrationsVersWeb.MigrationSubventionsVersWeb.MessageNonIntegreImmoSituation", MigrateurImmobilisationsParadoxVersWebRules.ObtenirIdentiteImmobilisation(iMMOMigrationVersWebInterop));
                    businessResultSubventionEligible.Value = false;
                }
            }

            return businessResultSubventionEligible;
        }
    }
}
