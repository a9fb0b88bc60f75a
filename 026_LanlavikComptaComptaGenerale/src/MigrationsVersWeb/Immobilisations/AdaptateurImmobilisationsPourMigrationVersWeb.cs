/*
 * Loads fixed-asset accounts through the interop sender and keeps them in a field, then checks
 * that each fixed-asset account exists on the first and second open financial years. A later call
 * turns the loaded data into a migration entity: subsidies are first registered in a
 * MigrateurSubventionsParadoxVersWebRules instance, then each other asset is filtered by the
 * eligibility rules and built as a FixedAssetImport. Each built asset is linked to its subsidy; a
 * rejected asset has its subsidy removed.
 * ChargerImmobilisationsInteropEtVerifierExistenceComptePourMigrationWeb must run before
 * AdapterEntiteMigrationPourMigrationVersWeb. Otherwise the field is still null, the adaptation
 * sees no asset, and it only returns the "no fixed asset" warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    /// <summary>
    /// Charge les immobilisations de l'ancienne base (via l'interop), vérifie l'existence de leurs comptes
    /// sur les exercices ouverts, puis les adapte (immobilisations éligibles et subventions d'investissement)
    /// pour leur migration vers la version Web.
    /// </summary>
    public class AdaptateurImmobilisationsPourMigrationVersWeb
    {
        /// <summary>
        /// Never null after construction; it is used to find the open years, to resolve an asset's
        /// year code and to date its depreciation.
        /// </summary>
        private readonly List<Exercice> _listeExercice;
        private readonly List<IntervalleCompte> _listeIntervalleCompte;
        private readonly IFournisseurPeriode _fournisseurPeriode;
        /// <summary>
        /// Null until the loading method runs; that method is the only place it is assigned.
        /// </summary>
        private List<IMCPTMigrationVersWebInterop> _listeCompteImmobilisationInterop;

        /// <summary>
        /// Contexte des fournisseurs de données.
        /// </summary>
        private static readonly ObjectContext context = new ObjectContext(null);

        /// <summary>
        /// Initialise l'adaptateur.
        /// </summary>
        /// <param name="listeExercice">Exercices ouverts du dossier.</param>
        /// <param name="listeIntervalleCompte">Intervalles de comptes utiles à la migration (immobilisations, prêts et dépôts, subventions).</param>
        /// <param name="fournisseurPeriode">Fournisseur des périodes (rattachement des documents).</param>
        public AdaptateurImmobilisationsPourMigrationVersWeb(List<Exercice> listeExercice, List<IntervalleCompte> listeIntervalleCompte, IFournisseurPeriode fournisseurPeriode)
        {
            // Null lists become empty so the later Find and FirstOrDefault calls cannot throw; the
            // period provider is not checked and is used only for documents and subsidies.
            _listeExercice = listeExercice ?? new List<Exercice>();
            _listeIntervalleCompte = listeIntervalleCompte ?? new List<IntervalleCompte>();
            _fournisseurPeriode = fournisseurPeriode;
        }

        #region Méthodes publiques

        /// <summary>
        /// Charge les immobilisations par l'interop et vérifie que leurs comptes existent sur le premier et le deuxième exercice ouverts.
        /// </summary>
        /// <returns>Le résultat : une erreur par compte d'immobilisation absent d'un exercice.</returns>
        public BusinessResult ChargerImmobilisationsInteropEtVerifierExistenceComptePourMigrationWeb()
        {
            // Collects interop errors, account-loading errors and one error per missing account on
            // an open year.
            BusinessResult brRetour = new BusinessResult();

            // The sender is disposed at the end of the block, but the list it returned stays in
            // the field.
            using (ImmobilisationsPourMigrationWebInteropServiceSender sender = new ImmobilisationsPourMigrationWebInteropServiceSender())
            {
                BusinessResult<List<IMCPTMigrationVersWebInterop>> brImmobilisations = sender.ObtenirImmobilisationsPourMigrationWeb();
                brRetour.Merge(brImmobilisations);
                // A missing value, for example after a failed interop call, is stored as an empty
                // list so the adaptation step still works.
                _listeCompteImmobilisationInterop = brImmobilisations.Value ?? new List<IMCPTMigrationVersWebInterop>();
            }

            // Null when there is no open year, in which case no account is checked and only the
            // interop result is returned.
            Exercice premierExerciceOuvert = ExerciceRules.ObtenirPremierExerciceOuvert(_listeExercice);
            // Checks are skipped if loading failed, if there is no open year or if no account was
            // returned.
            if (brRetour.IsSuccess && premierExerciceOuvert != null && _listeCompteImmobilisationInterop.Count > 0)
            {
                // Le deuxième exercice ouvert est le suivant du premier par date de fin ; à défaut, le premier lui-même.
                Exercice deuxiemeExerciceOuvert = ExerciceRules.ObtenirListeExerciceOuverts(_listeExercice)
                    .OrderBy(exo => exo.DtFin)
                    .Skip(1)
                    .FirstOrDefault() ?? premierExerciceOuvert;

                IntervalleCompte intervalleImmobilisation = ObtenirIntervalle(IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
                // With a single open year the list holds the same object twice; Distinct drops the
                // duplicate so the accounts are loaded once for that year.
                BusinessResult<List<Compte>> brComptes = new FournisseurDonneesComptablesImmobilisationsWeb().ChargerListeCompteSelonIntervalle(
                    intervalleImmobilisation,
                    new List<Exercice> { premierExerciceOuvert, deuxiemeExerciceOuvert }.Distinct().ToList(),
                    context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte);
                brRetour.Merge(brComptes);

                // This also covers the account load just merged: if it failed, no per-account
                // check runs.
                if (brRetour.IsSuccess)
                {
                    foreach (IMCPTMigrationVersWebInterop compteInterop in _listeCompteImmobilisationInterop)
                    {
                        // Seuls les comptes de l'intervalle des immobilisations sont contrôlés (les subventions et les prêts ont leurs propres comptes).
                        if (compteInterop.Cpte == null || !IntervalleRules.EstDansIntervalle(compteInterop.Cpte, intervalleImmobilisation))
                        {
                            continue;
                        }

                        // Year codes of the assets held on this account, nulls removed; a null
                        // asset list counts as no asset.
                        List<int?> listeCodeExo = (compteInterop.ListeIMMOMigrationVersWebInterop ?? Enumerable.Empty<IMMOMigrationVersWebInterop>())
                            .Where(immo => immo.Exo.HasValue)
                            .Select(immo => immo.Exo)
                            .ToList();

                        // Each check yields a message or an empty string, so one account can add
                        // up to two errors, one per year.
                        AjouterErreurSiMessage(brRetour, MigrateurImmobilisationsParadoxVersWebRules.VerifierExistenceCompteImmobilisationInteropSurPremierExerciceOuvert(
                            brComptes.Value, premierExerciceOuvert, compteInterop.Cpte, listeCodeExo));
                        AjouterErreurSiMessage(brRetour, MigrateurImmobilisationsParadoxVersWebRules.VerifierExistenceCompteImmobilisationInteropSurDeuxiemeExerciceOuvert(
                            brComptes.Value, premierExerciceOuvert, deuxiemeExerciceOuvert, compteInterop.Cpte, listeCodeExo));
                    }
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Adapte les immobilisations chargées : les subventions d'investissement d'abord, puis les immobilisations
        /// éligibles (une subvention dont l'immobilisation n'est pas migrée est écartée, sinon elle est liée à l'immobilisation).
        /// </summary>
        /// <returns>Les immobilisations et subventions à migrer, avec les avertissements des biens écartés ou modifiés.</returns>
        public BusinessResult<EntiteMigrationImmobilisationsVersWeb> AdapterEntiteMigrationPourMigrationVersWeb()
        {
            BusinessResult<EntiteMigrationImmobilisationsVersWeb> brRetour = new BusinessResult<EntiteMigrationImmobilisationsVersWeb>();
            EntiteMigrationImmobilisationsVersWeb entite = new EntiteMigrationImmobilisationsVersWeb();
            // Falls back to an empty list when loading was never run.
            List<IMCPTMigrationVersWebInterop> listeCompteInterop = _listeCompteImmobilisationInterop ?? new List<IMCPTMigrationVersWebInterop>();
            // Flattens the assets of all accounts; accounts without an asset list add nothing.
            List<IMMOMigrationVersWebInterop> listeImmobilisationInterop = listeCompteInterop
                .Where(cpt => cpt.ListeIMMOMigrationVersWebInterop != null)
                .SelectMany(cpt => cpt.ListeIMMOMigrationVersWebInterop)
                .ToList();

            // Holds the subsidy dictionary shared by both loops below and read at the end.
            MigrateurSubventionsParadoxVersWebRules subventionsRules = new MigrateurSubventionsParadoxVersWebRules(_listeIntervalleCompte, _listeExercice, _fournisseurPeriode);

            // Les subventions sont recensées avant les immobilisations qui les référencent.
            foreach (IMMOMigrationVersWebInterop immoInterop in listeImmobilisationInterop.Where(subventionsRules.EstSubvention))
            {
                // Every subsidy is registered here, before any asset is judged, so the asset loop
                // can link it or remove it.
                brRetour.Merge(subventionsRules.AjouterSubventionDansDictionnaire(immoInterop));
            }

            // When null, the cession-date rule is skipped for every asset.
            Exercice premierExerciceOuvert = ExerciceRules.ObtenirPremierExerciceOuvert(_listeExercice);
            foreach (IMMOMigrationVersWebInterop immoInterop in listeImmobilisationInterop.Where(immo => !subventionsRules.EstSubvention(immo)))
            {
                // Each asset has its own result, so IsSuccess below judges only this asset and not
                // earlier ones.
                BusinessResult brImmobilisation = new BusinessResult();
                FixedAssetImport immobilisation = null;

                // The asset is built only if eligible; building can still add errors, for example
                // a missing year for its documents.
                if (EstImmobilisationEligible(immoInterop, premierExerciceOuvert, brImmobilisation))
                {
                    immobilisation = ConstruireImmobilisation(immoInterop, brImmobilisation);
                }

                brRetour.Merge(brImmobilisation);

                // An asset that was built but recorded an error is also dropped and handled like
                // an ineligible one.
                if (immobilisation != null && brImmobilisation.IsSuccess)
                {
                    entite.ListeImmobilisation.Add(immobilisation);
                    subventionsRules.RechercherEtAlimenterLienImmoEtSubvention(listeCompteInterop, immoInterop, immobilisation);
                }
                else
                {
                    // A rejected asset takes its subsidy out of the dictionary, so no subsidy is
                    // migrated without its asset.
                    brRetour.Merge(subventionsRules.RechercherEtSupprimerSubventionDuDictionnaire(listeCompteInterop, immoInterop));
                }
            }

            // Holds what remains in the dictionary once every rejected asset has removed its
            // subsidy.
            entite.ListeSubvention = subventionsRules.DonnerListeSubventionAMigrer();

            // The warning is added only when neither assets nor subsidies remain.
            if (entite.ListeImmobilisation.Count == 0 && entite.ListeSubvention.Count == 0)
            {
                brRetour.Merge(MigrateurImmobilisationsParadoxVersWebRules.AjouterAvertissementAucuneImmobilisation());
            }

            brRetour.Value = entite;
            return brRetour;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Applique les règles d'éligibilité dans l'ordre : chaque bien écarté reçoit l'avertissement de la première règle qui le rejette.
        /// </summary>
        private bool EstImmobilisationEligible(IMMOMigrationVersWebInterop immoInterop, Exercice premierExerciceOuvert, BusinessResult businessResult)
        {
            // Les comptes d'immobilisations et ceux des prêts, dépôts et cautionnements sont migrés.
            if (!MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonIntervalle(immoInterop, immoInterop.Cpte, ObtenirIntervalle(IntervalleRules.CodeInterv_109_PretsDepotsCautionnements))
                && !MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonIntervalle(immoInterop, immoInterop.Cpte, ObtenirIntervalle(IntervalleRules.CodeInterv_3_ComptesDImmobilisation), businessResult))
            {
                // The loans-and-deposits check gets no result, so only the fixed-asset interval
                // check can add a message; passing either interval is enough.
                return false;
            }

            // Un bien rattaché à un exercice absent, ou cédé avant le premier exercice ouvert, n'est pas repris.
            if (!MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSeloncListeExercice(immoInterop, _listeExercice)
                || (premierExerciceOuvert != null && !MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonDateCession(immoInterop.Dtcess, premierExerciceOuvert.DtDeb)))
            {
                // These two rules receive no result, so a rejection here adds no message from this
                // method.
                return false;
            }

            // The && chain stops at the first failing rule, so only its message is added; a split
            // or simulated asset is excluded.
            return MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeAmortissement(immoInterop, businessResult)
                && MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonModeAmortissement(immoInterop, businessResult)
                && MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonPlanAmortissement(immoInterop, businessResult)
                && MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSiPlanAmortissementCoherent(immoInterop, businessResult)
                && MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeImmobilisationEtTypeAmortissement(immoInterop, businessResult)
                && !MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationIssueEclatement(immoInterop, businessResult)
                && !MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationSimulation(immoInterop, businessResult);
        }

        /// <summary>
        /// Construit l'immobilisation Web à partir de l'immobilisation interop.
        /// </summary>
        private FixedAssetImport ConstruireImmobilisation(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            // A null Immo2 is passed as an empty string; missing acquisition or year-end dates
            // become the default DateTimeOffset instead of null.
            FixedAssetImport immobilisation = new FixedAssetImport
            {
                AccountNumber = immoInterop.Cpte,
                OrderNumber = MigrateurImmobilisationsParadoxVersWebRules.ConstruireNumeroOrdreImmobilisation(immoInterop.Immo, immoInterop.Immo2 ?? string.Empty),
                Label = immoInterop.Lib,
                Comment = immoInterop.Rmq,
                AcquisitionType = MigrateurImmobilisationsParadoxVersWebRules.ObtenirModeAcquisition(immoInterop, businessResult),
                Type = ObtenirTypeImmobilisation(immoInterop),
                PurchasedDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtacq).GetValueOrDefault(),
                PurchasedAmount = immoInterop.Mtacqe,
                State = MigrateurImmobilisationsParadoxVersWebRules.ObtenirEtatBien(immoInterop.Etat),
                AccountingPeriodEndDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirDateFinExerciceRattachementImmobilisation(immoInterop.Exo, _listeExercice).GetValueOrDefault(),
                Depreciation = ObtenirAmortissement(immoInterop, businessResult),
                Assignement = ObtenirCession(immoInterop, businessResult),
                ListeDocument = ObtenirDocuments(immoInterop, businessResult),
            };

            // Only when the nature is set, that is "vt", "ve" or a vehicle account, does the asset
            // get vehicle data and the change warning.
            if (immobilisation.Type.HasValue)
            {
                immobilisation.Vehicle = ObtenirVehicule(immoInterop);
                // A null asset type is passed as an empty string.
                businessResult.Merge(MigrateurImmobilisationsParadoxVersWebRules.AjouterAvertissementTypeImmoVehiculeModifie(immoInterop, immobilisation, immoInterop.TypImmo ?? string.Empty));
            }

            return immobilisation;
        }

        /// <summary>
        /// Nature du bien : véhicule de tourisme ("vt"), véhicule ("ve" ou compte de matériel de transport), aucune sinon.
        /// </summary>
        private static PropertyTypeImport? ObtenirTypeImmobilisation(IMMOMigrationVersWebInterop immoInterop)
        {
            // string.Equals here is ordinal and case-sensitive, so "VT" does not match; "vt" is
            // tested first and wins over the account rule.
            if (string.Equals(immoInterop.TypImmo, "vt"))
            {
                return PropertyTypeImport.CarsIfMoreThanSeven;
            }

            if (string.Equals(immoInterop.TypImmo, "ve")
                || (immoInterop.Cpte != null && MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationCompteTypeVehicule(immoInterop.Cpte)))
            {
                return PropertyTypeImport.Vehicles;
            }

            // No nature means no vehicle block is built.
            return null;
        }

        /// <summary>
        /// Plan d'amortissement de l'immobilisation, avec le détail par exercice.
        /// </summary>
        private static DepreciationImport ObtenirAmortissement(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            // Month counts combine years and months: 3 years and 5 months give 3 * 12 + 5 = 41; a
            // null detail list gives an empty one.
            return new DepreciationImport
            {
                DepreciationType = MigrateurImmobilisationsParadoxVersWebRules.ObtenirTypeAmortissement(immoInterop, businessResult),
                DepreciationMode = MigrateurImmobilisationsParadoxVersWebRules.ObtenirModeAmortissement(immoInterop, businessResult),
                DepreciationStartDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtamt).GetValueOrDefault(),
                DepreciationAmount = immoInterop.Mtamte.GetValueOrDefault(),
                DepreciationRate = immoInterop.Txamt.GetValueOrDefault(),
                MonthsDepreciated = immoInterop.Nbaamt * 12 + immoInterop.Nbmamt,
                MonthsRemaining = immoInterop.Nbarest * 12 + immoInterop.Nbmrest,
                DepreciationDetailList = (immoInterop.ListeIMAMTMigrationVersWebInterop ?? Enumerable.Empty<IMAMTMigrationVersWebInterop>())
                    .Select(ObtenirDetailAmortissement)
                    .ToList(),
            };
        }

        /// <summary>
        /// Détail d'amortissement d'un exercice.
        /// </summary>
        private static DepreciationDetailImport ObtenirDetailAmortissement(IMAMTMigrationVersWebInterop amortissementInterop)
        {
            // Dtexo is marked UTC without conversion, so a 31/12 date stays 31/12 00:00 at offset
            // zero whatever the local time zone.
            DepreciationDetailImport detail = new DepreciationDetailImport
            {
                FiscaleYearEndDate = new DateTimeOffset(DateTime.SpecifyKind(amortissementInterop.Dtexo, DateTimeKind.Utc), TimeSpan.Zero),
                PreviousDepreciationAmount = amortissementInterop.Mtecoa,
                DepreciationAmount = amortissementInterop.Mteco,
                RemainingDepreciationAmount = amortissementInterop.Mtresi,
                MonthsRemaining = amortissementInterop.Nbaamt * 12 + amortissementInterop.Nbmamt,
                ExcessDepreciationAmount = amortissementInterop.Mtexced,
                PreviousExcessDepreciationAmount = amortissementInterop.Mtexceda,
            };

            // L'amortissement exceptionnel n'est repris que s'il est positif.
            if (amortissementInterop.Mtexc > default(decimal))
            {
                // A zero or negative amount leaves the property at its initial value.
                detail.ExceptionalDepreciationAmount = amortissementInterop.Mtexc;
            }

            return detail;
        }

        /// <summary>
        /// Cession de l'immobilisation, ou null si le bien n'a pas de date de cession.
        /// </summary>
        private static AssignementImport ObtenirCession(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            // An asset without a cession date gets no cession; a missing price becomes 0.
            DateTimeOffset? dateCession = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dtcess);
            if (!dateCession.HasValue)
            {
                return null;
            }

            return new AssignementImport
            {
                AssignementType = MigrateurImmobilisationsParadoxVersWebRules.ObtenirTypeCession(immoInterop, businessResult),
                AssignementDate = dateCession.Value,
                AssignementPrice = immoInterop.Mtcesse.GetValueOrDefault(),
            };
        }

        /// <summary>
        /// Caractéristiques du véhicule.
        /// </summary>
        private static VehicleImport ObtenirVehicule(IMMOMigrationVersWebInterop immoInterop)
        {
            // Math.Round uses banker's rounding by default: 120.5 becomes 120 and 121.5 becomes
            // 122; a missing rate becomes 0.
            return new VehicleImport
            {
                VehicleCategory = MigrateurImmobilisationsParadoxVersWebRules.ObtenirCategorieVehicule(immoInterop.TypVehImmat),
                PlateNumber = immoInterop.NrImmat,
                FirstReleaseDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.Dt1circul),
                VehicleBrand = immoInterop.Marque,
                VehicleModel = immoInterop.DesignComm,
                BodyType = immoInterop.TypCarosserie,
                FiscalPower = immoInterop.PuissFiscale,
                Co2EmissionRate = (int)System.Math.Round(immoInterop.TxCO2.GetValueOrDefault()),
                RegistrationDate = MigrateurImmobilisationsParadoxVersWebRules.ObtenirNullableDateTime(immoInterop.DtImmat),
                NumberOfSeats = immoInterop.NbPlacesAss,
            };
        }

        /// <summary>
        /// Documents de l'immobilisation, rattachés à la période de son exercice.
        /// </summary>
        private List<FixedAssetDocumentImport> ObtenirDocuments(IMMOMigrationVersWebInterop immoInterop, BusinessResult businessResult)
        {
            List<FixedAssetDocumentImport> listeDocument = new List<FixedAssetDocumentImport>();
            // No documents gives an empty list and no error.
            if (immoInterop.ListeIMDocumentMigrationVersWebInterop.IsNullOrEmpty())
            {
                return listeDocument;
            }

            // A null year code matches no year and leads to the error below.
            Exercice exercice = _listeExercice.Find(exo => exo.Code == immoInterop.Exo);
            if (exercice == null)
            {
                // This error fails the asset's result, so the asset is dropped and its subsidy
                // removed.
                businessResult.AddError(BusinessErrorKindsCompta.Common.ExerciceNonTrouve, "ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonTrouve");
                return listeDocument;
            }

            // One period serves every document of the asset; if it cannot be loaded, its errors
            // are merged and no document is added.
            BusinessResult<Periode> brPeriode = _fournisseurPeriode.ChargerPeriodeExerciceHorsSituation(exercice.DossierId, exercice.Id);
            businessResult.Merge(brPeriode);
            if (brPeriode.IsSuccess)
            {
                foreach (IMDocumentMigrationVersWebInterop documentInterop in immoInterop.ListeIMDocumentMigrationVersWebInterop)
                {
                    // A successful load with no period gives Guid.Empty.
                    listeDocument.Add(new FixedAssetDocumentImport
                    {
                        NomFichier = documentInterop.NomFichier,
                        DtModif = documentInterop.DtModif,
                        PeriodeId = brPeriode.Value?.Id ?? Guid.Empty,
                    });
                }
            }

            return listeDocument;
        }

        /// <summary>
        /// Intervalle de comptes de code donné parmi ceux fournis, ou null.
        /// </summary>
        private IntervalleCompte ObtenirIntervalle(short code)
        {
            // Returns the first match and skips null entries; the callers must cope with a null
            // result.
            return _listeIntervalleCompte.FirstOrDefault(intervalle => intervalle != null && intervalle.Code == code);
        }

        /// <summary>
        /// Ajoute une erreur bloquante portant le message donné, s'il n'est pas vide.
        /// </summary>
        private static void AjouterErreurSiMessage(BusinessResult businessResult, string message)
        {
            // A null or empty message adds nothing.
            if (!string.IsNullOrEmpty(message))
            {
                // The Error level makes the whole result fail.
                businessResult.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Error, message);
            }
        }

        #endregion
    }
}
