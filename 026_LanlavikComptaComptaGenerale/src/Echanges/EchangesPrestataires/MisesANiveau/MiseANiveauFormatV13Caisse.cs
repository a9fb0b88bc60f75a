/*
 * Converts the cash-perimeter rows of an exchange container into domain entities and adds them
 * back to the same container, each flagged as a creation when the data provider holds no record
 * with the same identifiers. MettreANiveauConteneur runs three passes in a fixed order:
 * collaborative payment methods, general cash categories, then registers and safes. Each later
 * pass runs only while the merged result is still successful. For each register or safe row,
 * RenseignerCaisseBase fills the shared fields, and GereElementsLies then converts that row's
 * child sales categories and payment methods. Account, VAT and journal codes read from rows are
 * resolved to identifiers through the provider, using the definition's folder, first fiscal year
 * and account number length.
 */
using System;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    // CFGIP : Ne pas toucher au nom namespace, il sert à MiseANiveauManager pour construire le nom de la MAN.

    /// <summary>
    /// Repésente une mise à niveau du format de la v13 pour le périmètre de la caisse.
    /// </summary>
    public class MiseANiveauFormatV13Caisse : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Constructeur de la classe <see cref="MiseANiveauFormatV13Caisse"/>.
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="definition">La définition de l'échange.</param>
        public MiseANiveauFormatV13Caisse(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) :
            base(fournisseur, definition)
        {
        }

        /// <inheritdoc />
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Payment methods come first. A failure there leaves the general categories and
            // registers unconverted, because the two following passes are skipped.
            BusinessResult resultat = ConteneurModeReglementVersEntiteModeReglement(conteneur);
            if (resultat.IsSuccess)
            {
                // Merging into the same result means any error from the categories also stops the
                // register pass below.
                resultat.Merge(ConteneurCategorieGeneraleCaisseVersEntiteCategorieGeneraleCaisse(conteneur));
            }
            if (resultat.IsSuccess)
            {
                resultat.Merge(ConteneurCaisseVersEntiteCaisse(conteneur));
            }
            return resultat;
        }

        /// <summary>
        /// Reads each register-table row as either a safe (Coffre) or a register (Caisse),
        /// depending on the EstCoffre column. The row's Id column becomes CoffreId or CaisseId. The
        /// entity is a creation when the provider returns no value for that id. Once the row is
        /// added, its child rows are converted through GereElementsLies.
        /// </summary>
        private BusinessResult ConteneurCaisseVersEntiteCaisse(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            // A null container yields a fresh result with nothing merged, so the caller's success
            // state is unchanged.
            if (conteneur == null)
            {
                return resultat;
            }
            EchangeCaisse echangeCaisse = new EchangeCaisse();
            foreach (IDataTransferContainerRow ligneCaisse in conteneur[echangeCaisse.NomTable])
            {
                // All three are assigned in both branches below; resultatCaisseBase is read after
                // the branch to decide whether the row is kept.
                BusinessResult<Caisse> resultatRecupCaisse;
                BusinessResult<Coffre> resultatRecupCoffre;
                BusinessResult resultatCaisseBase;


                // Exactly one of these two becomes non-null per row, and AddRow receives both,
                // with the other left null.
                Caisse caisse = null;
                Coffre coffre = null;
                bool estCreation;

                // Safes read no CoffreAssocieId column; only plain registers can point at a safe.
                if (ligneCaisse.Field<bool>(echangeCaisse.EstCoffre.ColumnName))
                {
                    coffre = new Coffre();
                    resultatRecupCoffre = Fournisseur.DonnerCoffre(Definition.DomaineId, Definition.DossierId, ligneCaisse.Field<Guid>(echangeCaisse.Id.ColumnName));
                    resultat.Merge(resultatRecupCoffre);
                    // The lookup result is merged before the test, so a provider error counts
                    // against the row even when a value is returned.
                    estCreation = resultatRecupCoffre.Value == null;
                    resultatCaisseBase = RenseignerCaisseBase(ligneCaisse, coffre);
                    resultat.Merge(resultatCaisseBase);
                    // RenseignerCaisseBase never touches the identifier, so setting CoffreId after
                    // it, and CaisseId before it in the other branch, gives the same entity.
                    coffre.CoffreId = ligneCaisse.Field<Guid>(echangeCaisse.Id.ColumnName);
                }
                else
                {
                    caisse = new Caisse();
                    resultatRecupCaisse = Fournisseur.DonnerCaisse(Definition.DomaineId, Definition.DossierId, ligneCaisse.Field<Guid>(echangeCaisse.Id.ColumnName));
                    resultat.Merge(resultatRecupCaisse);
                    estCreation = resultatRecupCaisse.Value == null;
                    // Read as a nullable Guid, so a register with an empty associated-safe column
                    // keeps a null CoffreAssocieId.
                    caisse.CoffreAssocieId = ligneCaisse.Field<Guid?>(echangeCaisse.CoffreAssocieId.ColumnName);
                    caisse.CaisseId = ligneCaisse.Field<Guid>(echangeCaisse.Id.ColumnName);
                    resultatCaisseBase = RenseignerCaisseBase(ligneCaisse, caisse);
                    resultat.Merge(resultatCaisseBase);
                }

                // The test only looks at this row's own fields, so a row that raised
                // DonneeIntrouvable is neither added to the container nor followed by its sales
                // categories and payment methods, and the loop goes on with the next row.
                if (!resultatCaisseBase.HasViolations(COBusinessErrorKinds.DonneeIntrouvable))
                {
                    // Any failure so far, from this row's lookups or from an earlier row's
                    // children, stops the whole loop before this row is added. Rows added earlier
                    // stay in the container.
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    // The entity name differs from NomTable, so converted entities go to their own
                    // set while the raw rows are still being enumerated.
                    conteneur.AddRow(echangeCaisse.NomEntite, caisse, coffre, estCreation);
                    // The result is known to be successful here, so GereElementsLies always
                    // converts the children. Its merged outcome is what the next iteration's
                    // success test sees.
                    resultat.Merge(GereElementsLies(conteneur, ligneCaisse, resultat.IsSuccess));
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converts one register's child rows. Payment methods are processed only when the sales
        /// categories produced no failure. The returned result covers just this child work and is
        /// merged by the caller. Example: if a sales category lookup fails on the second child row,
        /// that loop breaks, payment methods are skipped, and the register loop stops at its next
        /// row.
        /// </summary>
        private BusinessResult GereElementsLies(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCaisse, bool estTraitementEnSucces)
        {
            BusinessResult resultat = new BusinessResult();
            if (estTraitementEnSucces)
            {
                resultat.Merge(ConteneurCategorieVenteCaisseVersEntiteCategorieVenteCaisse(conteneur, ligneCaisse));
            }
            if (estTraitementEnSucces && resultat.IsSuccess)
            {
                resultat.Merge(ConteneurModeReglementCaisseVersEntiteModeReglementCaisse(conteneur, ligneCaisse));
            }
            return resultat;
        }

        /// <summary>
        /// Resolves the row's transit account code and associated journal code, then copies the
        /// row's flags, label and order onto the shared base entity. It fills fields only when both
        /// lookups succeed and find a value; otherwise the entity keeps its defaults and only the
        /// merged result reports why.
        /// </summary>
        private BusinessResult RenseignerCaisseBase(IDataTransferContainerRow ligneCaisse, CaisseBase caisseBase)
        {
            BusinessResult resultat = new BusinessResult();
            EchangeCaisse echangeCaisse = new EchangeCaisse();
            // The cast throws InvalidCastException if the provider does not also implement
            // IFournisseurDonneesEchanges.
            BusinessResult<Guid?> resultatGetCptId =
                ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompteId(Definition.DossierId,
                    ligneCaisse.Field<string>(echangeCaisse.CodeCptTransitoire.ColumnName),
                    (int)Definition.TailleNumeroCompte);
            resultat.Merge(resultatGetCptId);
            // The journal is looked up by code within the definition's first fiscal year, not
            // within a year read from the row.
            BusinessResult<Journal> resultJournal = Fournisseur.DonnerJournalParCode(Definition.DossierId,
                Definition.Exercice1Id, ligneCaisse.Field<string>(echangeCaisse.CodeJournalAssocie.ColumnName));
            resultat.Merge(resultJournal);
            // Only a journal that is missing when no lookup has failed becomes a DonneeIntrouvable
            // warning, which makes the caller drop the row. The journal code and the register
            // label are its message arguments.
            if (resultat.IsSuccess && resultJournal.Value == null)
            {
                resultat.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CaisseJournalNonTrouve", ligneCaisse.Field<string>(echangeCaisse.CodeJournalAssocie.ColumnName), ligneCaisse.Field<string>(echangeCaisse.Libelle.ColumnName));
            }
            if (resultat.IsSuccess)
            {
                // A missing transit account with a found journal adds no warning, so the row is
                // still added, but without any of the fields below.
                if (resultatGetCptId.Value.HasValue && resultJournal.Value != null)
                {
                    caisseBase.CptTransitoireId = resultatGetCptId.Value.Value;
                    caisseBase.DoitSaisirApport =
                        ligneCaisse.Field<bool>(echangeCaisse.DoitSaisirApport.ColumnName);
                    caisseBase.DoitSaisirDepense =
                        ligneCaisse.Field<bool>(echangeCaisse.DoitSaisirDepense.ColumnName);
                    caisseBase.DoitSaisirSortie =
                        ligneCaisse.Field<bool>(echangeCaisse.DoitSaisirSortie.ColumnName);
                    // Domain and folder come from the exchange definition rather than from the
                    // row, so every converted entity belongs to the target folder.
                    caisseBase.DomaineId = Definition.DomaineId;
                    caisseBase.DossierId = Definition.DossierId;
                    caisseBase.EstActif = ligneCaisse.Field<bool>(echangeCaisse.EstActif.ColumnName);
                    caisseBase.EstOuvertDimanche =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertDimanche.ColumnName);
                    caisseBase.EstOuvertJeudi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertJeudi.ColumnName);
                    caisseBase.EstOuvertLundi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertLundi.ColumnName);
                    caisseBase.EstOuvertMardi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertMardi.ColumnName);
                    caisseBase.EstOuvertMercredi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertMercredi.ColumnName);
                    caisseBase.EstOuvertSamedi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertSamedi.ColumnName);
                    caisseBase.EstOuvertVendredi =
                        ligneCaisse.Field<bool>(echangeCaisse.EstOuvertVendredi.ColumnName);
                    caisseBase.JnlAssocieId = resultJournal.Value.Id;
                    caisseBase.Libelle = ligneCaisse.Field<string>(echangeCaisse.Libelle.ColumnName);
                    // Order is nullable, so an empty order column leaves Ordre null instead of
                    // failing.
                    caisseBase.Ordre = ligneCaisse.Field<int?>(echangeCaisse.NoOrdre.ColumnName);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converts every general cash category row, including its VAT and account codes. Unknown
        /// codes raise no warning here: the category is still added with a null TVAId or CompteId,
        /// as long as no lookup failed.
        /// </summary>
        private BusinessResult ConteneurCategorieGeneraleCaisseVersEntiteCategorieGeneraleCaisse(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                EchangeCategorieGeneraleCaisse echangeCategorieGeneraleCaisse =
                    new EchangeCategorieGeneraleCaisse();
                foreach (IDataTransferContainerRow dataTransferRow in
                    conteneur[echangeCategorieGeneraleCaisse.NomTable])
                {
                    BusinessResult<CategorieGeneraleCaisse> resultatRecupCategorieGeneraleCaisse;
                    bool estCreation;
                    CategorieGeneraleCaisse categorieGeneraleCaisse = new CategorieGeneraleCaisse();
                    categorieGeneraleCaisse.DomaineId = Definition.DomaineId;
                    categorieGeneraleCaisse.DossierId = Definition.DossierId;
                    categorieGeneraleCaisse.Id = dataTransferRow.Field<Guid>(echangeCategorieGeneraleCaisse.Id.ColumnName);
                    categorieGeneraleCaisse.Libelle = dataTransferRow.Field<string>(echangeCategorieGeneraleCaisse.Libelle.ColumnName);
                    categorieGeneraleCaisse.Ordre = dataTransferRow.Field<int?>(echangeCategorieGeneraleCaisse.Ordre.ColumnName);
                    categorieGeneraleCaisse.ParDefaut = dataTransferRow.Field<bool?>(echangeCategorieGeneraleCaisse.ParDefaut.ColumnName);
                    categorieGeneraleCaisse.IdFonctionnel = dataTransferRow.Field<Guid>(echangeCategorieGeneraleCaisse.IdFonctionnel.ColumnName);
                    // The column is read as a short and mapped onto TypeCategorieCaisse through
                    // EnumHelper.
                    categorieGeneraleCaisse.TypeCategorieCaisseId =
                        EnumHelper.GetValueOfEnum<TypeCategorieCaisse>(
                            dataTransferRow.Field<short>(echangeCategorieGeneraleCaisse.TypeCategorieCaisseId.ColumnName));
                    // Yields null when the quantity-type column is empty.
                    categorieGeneraleCaisse.TypeQuantiteId = DonnerTypeQuantiteId(echangeCategorieGeneraleCaisse.TypeQuantiteId.ColumnName, dataTransferRow);
                    BusinessResult<Guid?> idTVA = DonnerTVAId(echangeCategorieGeneraleCaisse.CodeTVA.ColumnName, dataTransferRow);
                    resultat.Merge(idTVA);
                    categorieGeneraleCaisse.TVAId = idTVA.Value;
                    BusinessResult<Guid?> comteId = DonnerCompteId(echangeCategorieGeneraleCaisse.CodeCompte.ColumnName, dataTransferRow);
                    resultat.Merge(comteId);
                    categorieGeneraleCaisse.CompteId = comteId.Value;
                    resultatRecupCategorieGeneraleCaisse = Fournisseur.DonnerCategorieGeneraleCaisse(categorieGeneraleCaisse.DomaineId, categorieGeneraleCaisse.DossierId, categorieGeneraleCaisse.Id);
                    resultat.Merge(resultatRecupCategorieGeneraleCaisse);
                    estCreation = resultatRecupCategorieGeneraleCaisse.Value == null;
                    // The test comes after all three lookups are merged, so the row whose lookup
                    // failed is not added, while earlier rows stay in the container.
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    conteneur.AddRow(echangeCategorieGeneraleCaisse.NomEntite, categorieGeneraleCaisse, estCreation);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converts only the sales-category rows that the container links as children of the given
        /// register row. The CaisseId stored on each category is read from the child row itself
        /// rather than taken from the parent.
        /// </summary>
        private BusinessResult ConteneurCategorieVenteCaisseVersEntiteCategorieVenteCaisse(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCaisse)
        {
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                EchangeCategorieVenteCaisse echangeCategorieVenteCaisse =
                    new EchangeCategorieVenteCaisse();
                foreach (IDataTransferContainerRow dataTransferRow in
                    conteneur.GetChildRows(ligneCaisse, echangeCategorieVenteCaisse.NomTable))
                {
                    BusinessResult<CategorieVenteCaisse> resultatRecupCategorieVenteCaisse;
                    bool estCreation;
                    CategorieVenteCaisse categorieVenteCaisse = new CategorieVenteCaisse();
                    categorieVenteCaisse.DomaineId = Definition.DomaineId;
                    categorieVenteCaisse.DossierId = Definition.DossierId;
                    categorieVenteCaisse.CaisseId = dataTransferRow.Field<Guid>(echangeCategorieVenteCaisse.CaisseId.ColumnName);
                    categorieVenteCaisse.Id = dataTransferRow.Field<Guid>(echangeCategorieVenteCaisse.Id.ColumnName);
                    categorieVenteCaisse.Libelle = dataTransferRow.Field<string>(echangeCategorieVenteCaisse.Libelle.ColumnName);
                    // Unlike general categories, the order here is read as a non-nullable int.
                    categorieVenteCaisse.Ordre = dataTransferRow.Field<int>(echangeCategorieVenteCaisse.NoOrdre.ColumnName);
                    categorieVenteCaisse.CodeActivite = dataTransferRow.Field<string>(echangeCategorieVenteCaisse.CodeActivite.ColumnName);
                    categorieVenteCaisse.DecoupeActivite = dataTransferRow.Field<string>(echangeCategorieVenteCaisse.DecoupeActivite.ColumnName);
                    categorieVenteCaisse.EstActif = dataTransferRow.Field<bool>(echangeCategorieVenteCaisse.EstActif.ColumnName);
                    categorieVenteCaisse.TypeDonneeExtraComptable = DonnerTypeQuantiteId(echangeCategorieVenteCaisse.TypeQuantiteId.ColumnName, dataTransferRow);
                    BusinessResult<Guid?> idTVA = DonnerTVAId(echangeCategorieVenteCaisse.CodeTVA.ColumnName, dataTransferRow);
                    resultat.Merge(idTVA);
                    categorieVenteCaisse.CodeTvaId = idTVA.Value;
                    BusinessResult<Guid?> comteId = DonnerCompteId(echangeCategorieVenteCaisse.CodeCompte.ColumnName, dataTransferRow);
                    resultat.Merge(comteId);
                    // CompteId is set only when the code resolves; otherwise the row is dropped
                    // further down.
                    if (comteId.Value.HasValue)
                    {
                        categorieVenteCaisse.CompteId = comteId.Value.Value;
                    }
                    // Existing sales categories are matched on both their id and their register
                    // id, so the same id under another register counts as a creation.
                    resultatRecupCategorieVenteCaisse = Fournisseur.DonnerCategorieVenteCaisse(categorieVenteCaisse.DomaineId, categorieVenteCaisse.DossierId, categorieVenteCaisse.Id, categorieVenteCaisse.CaisseId);
                    resultat.Merge(resultatRecupCategorieVenteCaisse);
                    estCreation = resultatRecupCategorieVenteCaisse.Value == null;
                    // A failure stops the loop before the missing-account test, so a failed row is
                    // neither added nor warned about.
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    // A sales category whose account is unknown is not imported.
                    if (!comteId.Value.HasValue)
                    {
                        resultat.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeCompteInexistant", dataTransferRow.Field<string>(echangeCategorieVenteCaisse.CodeCompte.ColumnName));
                        continue;
                    }
                    conteneur.AddRow(echangeCategorieVenteCaisse.NomEntite, categorieVenteCaisse, estCreation);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converts the top-level collaborative payment method rows. The payment type is read as an
        /// int and mapped onto TypeReglement, and the currency is kept as the row's string code. A
        /// failure ends the pass before that row is added.
        /// </summary>
        private BusinessResult ConteneurModeReglementVersEntiteModeReglement(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                EchangeModeReglementCollaboratif echangeModeReglement = new EchangeModeReglementCollaboratif();
                foreach (IDataTransferContainerRow dataTransferRow in conteneur[echangeModeReglement.NomTable])
                {
                    BusinessResult<ModeReglementCollaboratif> resultatRecupModeReglement;
                    bool estCreation;
                    ModeReglementCollaboratif modeReglement = new ModeReglementCollaboratif();
                    modeReglement.DomaineId = Definition.DomaineId;
                    modeReglement.DossierId = Definition.DossierId;
                    modeReglement.Id = dataTransferRow.Field<Guid>(echangeModeReglement.Id.ColumnName);
                    modeReglement.IdFonctionnel = dataTransferRow.Field<Guid>(echangeModeReglement.IdFonctionnel.ColumnName);
                    modeReglement.Libelle = dataTransferRow.Field<string>(echangeModeReglement.Libelle.ColumnName);
                    modeReglement.NbReglement = dataTransferRow.Field<bool?>(echangeModeReglement.NbReglement.ColumnName);
                    modeReglement.DeviseCurrencyId = dataTransferRow.Field<string>(echangeModeReglement.CurrencyId.ColumnName);
                    modeReglement.TypeReglementId = EnumHelper.GetValueOfEnum<TypeReglement>(dataTransferRow.Field<int>(echangeModeReglement.TypeReglementId.ColumnName));
                    // Existing payment methods are matched on domain, folder and the row's Id.
                    resultatRecupModeReglement = Fournisseur.DonnerModeReglementCollaboratif(modeReglement.DomaineId, modeReglement.DossierId, modeReglement.Id);
                    resultat.Merge(resultatRecupModeReglement);
                    estCreation = resultatRecupModeReglement.Value == null;
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    conteneur.AddRow(echangeModeReglement.NomEntite, modeReglement, estCreation);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converts the payment-method rows linked as children of the given register row. Each
        /// entity takes its Id from the ModeReglementId column and is matched on that id plus the
        /// register id. Its remittance account comes from the row's account code.
        /// </summary>
        private BusinessResult ConteneurModeReglementCaisseVersEntiteModeReglementCaisse(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCaisse)
        {
            BusinessResult resultat = new BusinessResult();
            EchangeModeReglementCollaboratifCaisse echangeModeReglementCaisse = new EchangeModeReglementCollaboratifCaisse();
            if (resultat.IsSuccess)
            {
                foreach (IDataTransferContainerRow dataTransferRow in
                    conteneur.GetChildRows(ligneCaisse, echangeModeReglementCaisse.NomTable))
                {
                    BusinessResult<ModeReglementCaisse> resultatRecupModeReglementCaisse;
                    bool estCreation;
                    ModeReglementCaisse modeReglement = new ModeReglementCaisse();
                    modeReglement.DomaineId = Definition.DomaineId;
                    modeReglement.DossierId = Definition.DossierId;
                    modeReglement.CaisseId = dataTransferRow.Field<Guid>(echangeModeReglementCaisse.CaisseId.ColumnName);
                    modeReglement.Id = dataTransferRow.Field<Guid>(echangeModeReglementCaisse.ModeReglementId.ColumnName);
                    // Order and active flag are nullable, so empty columns stay null.
                    modeReglement.Ordre = dataTransferRow.Field<int?>(echangeModeReglementCaisse.Ordre.ColumnName);
                    modeReglement.EstActif = dataTransferRow.Field<bool?>(echangeModeReglementCaisse.EstActif.ColumnName);
                    BusinessResult<Guid?> idCptRemise = DonnerCompteId(echangeModeReglementCaisse.CodeCompte.ColumnName, dataTransferRow);
                    resultat.Merge(idCptRemise);
                    if (idCptRemise.Value.HasValue)
                    {
                        modeReglement.CompteRemise = idCptRemise.Value.Value;
                    }
                    // The lookup runs even when the remittance account is unknown, so its errors
                    // are still merged before the row is dropped.
                    resultatRecupModeReglementCaisse = Fournisseur.DonnerModeReglementCaisse(modeReglement.DomaineId, modeReglement.DossierId, modeReglement.Id, modeReglement.CaisseId);
                    resultat.Merge(resultatRecupModeReglementCaisse);
                    estCreation = resultatRecupModeReglementCaisse.Value == null;
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    // A payment method whose remittance account is unknown is not imported.
                    if (!idCptRemise.Value.HasValue)
                    {
                        resultat.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeCompteInexistant", dataTransferRow.Field<string>(echangeModeReglementCaisse.CodeCompte.ColumnName));
                        continue;
                    }
                    conteneur.AddRow(echangeModeReglementCaisse.NomEntite, modeReglement, estCreation);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Looks up an account by the code in the given column, padded or checked against the
        /// definition's account number length, without loading account contents. The lookup's
        /// messages are always merged. Value stays null when the lookup fails or finds no account,
        /// which callers read as an unknown code.
        /// </summary>
        private BusinessResult<Guid?> DonnerCompteId(string nomColonne, IDataTransferContainerRow ligneCategorie)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();
            BusinessResult<Compte> resultatCpt = ((IFournisseurDonneesEchanges)Fournisseur).DonnerCompte(Definition.DossierId, Definition.Exercice1Id,
                ligneCategorie.Field<string>(nomColonne), (int)Definition.TailleNumeroCompte,
                NiveauContenuCompte.Aucun);
            resultat.Merge(resultatCpt);

            // Both checks are needed because a successful lookup can still return no account.
            if (resultatCpt.IsSuccess && resultatCpt.Value != null)
            {
                resultat.Value = resultatCpt.Value.Id;
            }

            return resultat;
        }

        /// <summary>
        /// Resolves the VAT code in the given column within the definition's folder. Messages are
        /// merged, and Value is set only when the lookup succeeds with a VAT record, so callers get
        /// null for an unknown code.
        /// </summary>
        private BusinessResult<Guid?> DonnerTVAId(string nomColonne, IDataTransferContainerRow ligneCategorie)
        {
            BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();

            BusinessResult<TVA> resultatTVA = Fournisseur.DonnerTVA(Definition.DossierId,
                ligneCategorie.Field<string>(nomColonne));
            resultat.Merge(resultatTVA);

            if (resultatTVA.IsSuccess && resultatTVA.Value != null)
            {
                resultat.Value = resultatTVA.Value.Id;
            }

            return resultat;
        }

        /// <summary>
        /// Static mapping of an optional int column onto TypeDonneeExtraComptable, with no provider
        /// lookup. Example: an empty column returns null, while a stored value is converted through
        /// EnumHelper.GetValueOfEnum.
        /// </summary>
        private static TypeDonneeExtraComptable? DonnerTypeQuantiteId(string nomColonne, IDataTransferContainerRow ligne)
        {
            TypeDonneeExtraComptable? typeDonneeExtraComptable = null;
            int? typeDonneeExtraComptableId = ligne.Field<int?>(nomColonne);
            if (typeDonneeExtraComptableId.HasValue)
            {
                typeDonneeExtraComptable = EnumHelper.GetValueOfEnum<TypeDonneeExtraComptable>(typeDonneeExtraComptableId.Value);
            }
            return typeDonneeExtraComptable;
        }
    }
}
