/*
 * Converts rows of the account-settings exchange table, with their child movement-label rows, into
 * Compte entities that are added back to the container under the entity name, then clears both
 * source tables. MettreANiveauConteneur drives the run: each settings row gets its account id
 * resolved through Fournisseur, then is mapped by LigneCptParamSaisieVersEntite, which validates
 * the associated account numbers and resolves the payment mode and the default TVA. Every
 * sub-result is merged into one BusinessResult, so a bad row adds its messages and the loop moves
 * on. The payment modes of the dossier are fetched once in the constructor and shared by all rows.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Upgrade step for the account entry settings of a V13 provider exchange; one instance serves
    /// one Definition, since the dossier payment modes are loaded for that dossier when it is
    /// built.
    /// </summary>
    public class MiseANiveauFormatV13CptParamSaisie : MiseANiveauFormatV13EchangePrestBase
    {
        #region Champs privés
        private readonly EchangeCptParamSaisie _echangeCptParamSaisie;
        private readonly EchangeCptLibMvt _echangeCptLibMvt;
        /// <summary>
        /// Never null: falls back to an empty list when the extraction fails or returns no value,
        /// so payment-mode lookups then find nothing instead of raising an error.
        /// </summary>
        private readonly List<ModeReglementCO> _modesReglementDossier;
        #endregion

        #region Constructeurs de la classe
        public MiseANiveauFormatV13CptParamSaisie(
            IFournisseurDonneesEchangePrest fournisseur,
            DefinitionFormatV13EchangePrest definition,
            IFournisseurDonneesParametresGeneraux fournisseurParamGen)
            : base(fournisseur, definition)
        {
            // The extraction result is not merged into any BusinessResult, so a failure here is
            // not reported; it only leaves the payment-mode list empty.
            var resultatExtractionModesReglement =
                Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
            _modesReglementDossier =
                resultatExtractionModesReglement.IsSuccess && resultatExtractionModesReglement.Value != null
                ? resultatExtractionModesReglement.Value
                : new List<ModeReglementCO>();

            // Both exchange descriptors only supply table, entity and column names for reading
            // rows.
            _echangeCptParamSaisie = new EchangeCptParamSaisie();
            _echangeCptLibMvt = new EchangeCptLibMvt();
            FournisseurParamGen = fournisseurParamGen;
        }
        #endregion

        #region Propriétés
        protected IFournisseurDonneesParametresGeneraux FournisseurParamGen { get; private set; }
        #endregion

        #region Methodes

        /// <summary>
        /// Conversion runs before the clears, because it reads the very tables that are cleared.
        /// Both tables are emptied whatever the result, so rows that failed conversion are dropped
        /// rather than left behind.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            var result = ConteneurCptParamSaisieVersEntiteCptParamSaisie(conteneur);

            conteneur.ClearTable(_echangeCptLibMvt.NomTable);
            conteneur.ClearTable(_echangeCptParamSaisie.NomTable);

            return result;
        }

        /// <summary>
        /// Remplie les entites de conteneur a partir du conteneur
        /// </summary>
        /// <param name="conteneur">Conteneur des données</param>
        /// <returns>Result</returns>
        private BusinessResult ConteneurCptParamSaisieVersEntiteCptParamSaisie(IDataTransferContainer conteneur)
        {
            var result = new BusinessResult();
            // With a null container, the freshly created result is returned and nothing is added.
            if (conteneur != null)
            {
                Compte compte;
                foreach (var ligneCptParamSaisie in conteneur[_echangeCptParamSaisie.NomTable])
                {
                    // A new Compte is built for each row and carries only the dossier id, the
                    // resolved account id and the mapped settings.
                    compte = new Compte { DossierId = Definition.DossierId };
                    var resExtractionCptId =
                        Fournisseur.DonnerCompteId(
                            Definition.DossierId,
                            ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.CompteNumero.ColumnName),
                            Definition.TailleNumeroCompte);
                    // Merged before testing success, so lookup errors are collected while the loop
                    // continues with the next row.
                    result.Merge(resExtractionCptId);
                    if (resExtractionCptId.IsSuccess)
                    {
                        // A successful lookup with no id means the account number is unknown, and
                        // the row is skipped without any message added here.
                        if (resExtractionCptId.Value.HasValue)
                        {
                            compte.Id = resExtractionCptId.Value.Value;
                            var resultLigneVersEntite = LigneCptParamSaisieVersEntite(ligneCptParamSaisie);
                            result.Merge(resultLigneVersEntite);
                            // Value is null whenever the mapping collected a failure, since
                            // LigneCptParamSaisieVersEntite only fills it on success; such rows
                            // produce no entity.
                            if (resultLigneVersEntite.IsSuccess && resultLigneVersEntite.Value != null)
                            {
                                compte.CompteParamSaisie = resultLigneVersEntite.Value;
                                compte.CompteParamSaisie.ListeCompteLibelleMouvement =
                                    new List<CompteLibelleMouvement>();
                                // Child label rows are reached through the container's
                                // parent/child link, and each one becomes a new
                                // CompteLibelleMouvement.
                                foreach (var ligneCptLibMvt in conteneur.GetChildRows(ligneCptParamSaisie, _echangeCptLibMvt.NomTable))
                                {
                                    compte.CompteParamSaisie.ListeCompteLibelleMouvement.Add(LigneCptLibMvtVersEntite(ligneCptLibMvt));
                                }

                                // Added under NomEntite, not under the NomTable that
                                // MettreANiveauConteneur clears afterwards.
                                conteneur.AddRow(_echangeCptParamSaisie.NomEntite, compte);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads one settings row into a CompteParamSaisie. Optional ids are converted only when
        /// present, and the entity is returned in Value only if every merged sub-result succeeded.
        /// </summary>
        private BusinessResult<CompteParamSaisie> LigneCptParamSaisieVersEntite(IDataTransferContainerRow ligneCptParamSaisie)
        {
            var result = new BusinessResult<CompteParamSaisie>();

            var cptParamSaisie = new CompteParamSaisie();
            var numeroCompteAssocieDebit = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.CptAssocieDebit.ColumnName);
            // A blank number returns an empty result with a null Value, so CompteAssocieDebit
            // keeps its default.
            var resultValidationNumeroCompteAssocieDebit = ValiderNumeroCompte(numeroCompteAssocieDebit);
            result.Merge(resultValidationNumeroCompteAssocieDebit);
            if (resultValidationNumeroCompteAssocieDebit.IsSuccess && !String.IsNullOrWhiteSpace(resultValidationNumeroCompteAssocieDebit.Value))
            {
                cptParamSaisie.CompteAssocieDebit = resultValidationNumeroCompteAssocieDebit.Value;
            }

            var numeroCompteAssocieCredit = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.CptAssocieCredit.ColumnName);
            var resultValidationNumeroCompteAssocieCredit = ValiderNumeroCompte(numeroCompteAssocieCredit);
            result.Merge(resultValidationNumeroCompteAssocieCredit);
            if (resultValidationNumeroCompteAssocieCredit.IsSuccess && !String.IsNullOrWhiteSpace(resultValidationNumeroCompteAssocieCredit.Value))
            {
                cptParamSaisie.CompteAssocieCredit = resultValidationNumeroCompteAssocieCredit.Value;
            }

            // These columns are read as non-nullable values, unlike the nullable id columns
            // handled below.
            cptParamSaisie.DelaiApresDtFacture = ligneCptParamSaisie.Field<int>(_echangeCptParamSaisie.DelaiApresDtFacture.ColumnName);
            cptParamSaisie.DelaiApresFinDecade = ligneCptParamSaisie.Field<int>(_echangeCptParamSaisie.DelaiApresFinDecade.ColumnName);

            cptParamSaisie.EstAccesColonneTVA = ligneCptParamSaisie.Field<Boolean>(_echangeCptParamSaisie.EstAccesColonneTva.ColumnName);
            cptParamSaisie.EstAlimentationAutoListeLibMvt = ligneCptParamSaisie.Field<Boolean>(_echangeCptParamSaisie.EstAlimentationAutoListeLibMvt.ColumnName);
            cptParamSaisie.EstArretColonneTVA = ligneCptParamSaisie.Field<Boolean>(_echangeCptParamSaisie.EstArretColonneTVA.ColumnName);
            cptParamSaisie.Libelle = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.LibMvt.ColumnName);

            // Read as a plain int and cast straight to the enum, whereas the nullable ids below go
            // through EnumHelper and only when a value is present.
            cptParamSaisie.SensSaisieCpt = (SensSaisieCpt)ligneCptParamSaisie.Field<int>(_echangeCptParamSaisie.SensSaisieCptId.ColumnName);
            // A null column leaves TypeDelaiRgltId at its default.
            var typeDelaiReglementIdDossier = ligneCptParamSaisie.Field<int?>(_echangeCptParamSaisie.TypeDelaiRgltId.ColumnName);
            if (typeDelaiReglementIdDossier != null)
            {
                cptParamSaisie.TypeDelaiRgltId = EnumHelper.GetValueOfEnum<TypeDelaiRglt?>((int)typeDelaiReglementIdDossier);
            }

            var typeReglementIdDossier = ligneCptParamSaisie.Field<int?>(_echangeCptParamSaisie.TypeReglementId.ColumnName);
            if (typeReglementIdDossier != null)
            {
                cptParamSaisie.TypeRgltId = EnumHelper.GetValueOfEnum<Lanlavik.CFGIP.General.Reglements.TypeReglement?>((int)typeReglementIdDossier);
            }

            cptParamSaisie.TypeTauxTVADefautCode = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.TypeTauxTVADefautCode.ColumnName);

            var uniteDelalApresDateId = ligneCptParamSaisie.Field<int?>(_echangeCptParamSaisie.UniteDelaiApresDtFactureId.ColumnName);
            if (uniteDelalApresDateId != null)
            {
                cptParamSaisie.UniteDelaiApresDtFactureId = EnumHelper.GetValueOfEnum<UniteDelaiRglt?>((int)uniteDelalApresDateId);
            }

            var uniteDelaiApresFinDecadeId = ligneCptParamSaisie.Field<int?>(_echangeCptParamSaisie.UniteDelaiApresFinDecadeId.ColumnName);
            if (uniteDelaiApresFinDecadeId != null)
            {
                cptParamSaisie.UniteDelaiApresFinDecadeId = EnumHelper.GetValueOfEnum<UniteDelaiRglt?>((int)uniteDelaiApresFinDecadeId);
            }

            var codeModeReglement = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.CodeModeReglement.ColumnName);
            // The code is matched against the list loaded in the constructor; when nothing
            // matches, ModeReglementId stays unset and no message is added.
            var modeReglement = DonnerTypeReglement(codeModeReglement, _modesReglementDossier);
            if (modeReglement != null)
            {
                cptParamSaisie.ModeReglementId = modeReglement.Id;
            }

            var codeTVA = ligneCptParamSaisie.Field<string>(_echangeCptParamSaisie.TVADefautCode.ColumnName);
            // A null or empty TVA code skips the lookup, leaving TVADefautId unset.
            if (!String.IsNullOrEmpty(codeTVA))
            {
                Guid exercice;
                // The second exercise is used only when it is selected and its id is not empty.
                // For example, with the second exercise selected but Exercice2Id empty, the lookup
                // falls back to Exercice1Id.
                if (Definition.EstExercice2Selectionne && !GuidHelper.IsNullOrEmpty(Definition.Exercice2Id))
                {
                    exercice = (Guid)Definition.Exercice2Id;
                }
                else
                {
                    exercice = Definition.Exercice1Id;
                }

                var resTVA = Fournisseur.DonnerTVA(Definition.DossierId, exercice, codeTVA);
                result.Merge(resTVA);
                if (resTVA.IsSuccess)
                {
                    if (resTVA.Value != null)
                    {
                        cptParamSaisie.TVADefautId = resTVA.Value.Id;
                    }
                    else
                    {
                        // An unknown code only adds a warning that names the code, and TVADefautId
                        // stays unset.
                        result.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, TVAErrorsCodes.TVAInexistant, codeTVA);
                    }
                }
            }
            // Any collected failure withholds the entity, so the caller adds no Compte for this
            // row.
            if (result.IsSuccess)
            {
                result.Value = cptParamSaisie;
            }

            return result;
        }

        /// <summary>
        /// Returns an empty result with a null Value for a null or blank number. Otherwise the
        /// number is upper-cased and checked against the dossier's account and radical sizes
        /// through CompteRules.
        /// </summary>
        private BusinessResult<String> ValiderNumeroCompte(String numeroCompte)
        {
            BusinessResult<String> resultNumeroCompte;
            if (!String.IsNullOrWhiteSpace(numeroCompte))
            {
                // Upper-casing is done before validation, so "401abc" is checked and returned as
                // "401ABC".
                numeroCompte = numeroCompte.ToUpperInvariant();
                resultNumeroCompte = CompteRules.ValiderNumeroCompteAssocie(
                    Definition.DossierId,
                    numeroCompte,
                    Definition.TailleNumeroCompte,
                    Definition.TailleRadicalTiers,
                    FournisseurParamGen);
            }
            else
            {
                resultNumeroCompte = new BusinessResult<String>();
            }

            return resultNumeroCompte;
        }


        /// <summary>
        /// Each label gets a new Guid, and only its text is copied from the row.
        /// </summary>
        private CompteLibelleMouvement LigneCptLibMvtVersEntite(IDataTransferContainerRow ligneCptLibmvt)
        {
            return new CompteLibelleMouvement
            {
                Id = Guid.NewGuid(),
                Libelle = ligneCptLibmvt.Field<String>(_echangeCptLibMvt.Libelle.ColumnName)
            };
        }
        #endregion
    }
}
