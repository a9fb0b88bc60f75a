/*
 * Moves two V13 entry tables, the A-N entries and the result-balance entries, out of the exchange
 * container and into entity rows. Each pass first collects the order numbers of the rows that pass
 * the fiscal-year date filter and hands them to
 * RechercheEcritureRules.RechercherListeEcritureAvecFiltre. Only if that search succeeds is each
 * filtered row turned into a tuple of fiscal-year id, entry class and entry id, added under the
 * entity name. The source table is cleared after each pass. The exchange periods are loaded once
 * at the start and shared by both passes to decide whether a fiscal year may receive data. When
 * anything fails, the data store's VAT rejection reason is set, but only if no reason was already
 * recorded.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise à niveau du format V13 au format V15 pour l'écriture de l'échange Prestataire.
    /// </summary>
    public class MiseANiveauFormatV13EcriAN : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        #region Attributs

        /// <summary>
        /// Give the table, entity and column names of the A-N exchange; both are created in the
        /// constructor and never replaced.
        /// </summary>
        private readonly EchangeEcriAN _echangeEcriAN;
        private readonly EchangeEcriSoldeResultat _echangeEcriSoldeResultat;
        /// <summary>
        /// Order numbers of the filtered A-N rows; rebuilt by each call to
        /// AlimenterSetNoOrdreEcriAN and null before the first one.
        /// </summary>
        private HashSet<int> _setNoOrdreAN;
        private HashSet<int> _setNoOrdreSolde;
        /// <summary>
        /// Set at the start of MettreANiveauConteneur, before either pass, and read by both line
        /// converters through PeutEnregistrerSurExerciceVise.
        /// </summary>
        private List<Periode> _periodesEchange;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe MiseANiveauFormatV13EcritureAN.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <param name="definition">Définition de l'échange.</param>
        /// <param name="entrepotDonnees">Entrepôt de données.</param>
        public MiseANiveauFormatV13EcriAN(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
        {
            _echangeEcriAN = new EchangeEcriAN();
            _echangeEcriSoldeResultat = new EchangeEcriSoldeResultat();
        }

        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Méthode de mise à niveau du conteneur (changement de nom des colonnes entre les 
        /// formats V13 et les format V15, pas de correspondance entre formats).
        /// </summary>
        /// <param name="conteneur">Conteneur d'échanges.</param>
        /// <returns>BusinessResult.</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // A failure here is merged but does not stop the two passes, which still run with
            // whatever value the result holds.
            BusinessResult<List<Periode>> periodesResu = EchangesCollaboratif.EchangesCollaboratifRules.DonnerPeriodesEchangePrest(this.Fournisseur, base.Definition);
            resultat.Merge(periodesResu);
            _periodesEchange = periodesResu.Value;

            // 1 - A-N
            resultat.Merge(ConteneurEcriANVersEntiteEcriAN(conteneur));
            // Runs whether or not the pass succeeded; from here on the converted data exists only
            // under the A-N entity name.
            conteneur.ClearTable(_echangeEcriAN.NomTable);  // plus besoin du conteneur A-N car les pièces sont alimentées dans les entités.

            // 2- solde résultat fiscal / gestion / mixte
            resultat.Merge(ConteneurEcriSoldeResultVersEntiteEcriSoldeResult(conteneur));
            conteneur.ClearTable(_echangeEcriSoldeResultat.NomTable);  // plus besoin du conteneur solde résultat car les pièces sont alimentées dans les entités.

            // An earlier reason is kept: NonIntegMouvementRejete is written only while the reason
            // is still Aucun.
            if (!resultat.IsSuccess && EntrepotDonnees.MotifNonIntegrationDeclTVA == TypeMotifRejetDeclarationTVA.Aucun)
            {
                EntrepotDonnees.MotifNonIntegrationDeclTVA = TypeMotifRejetDeclarationTVA.NonIntegMouvementRejete;
            }

            return resultat;
        }

        /// <summary>
        /// A null container gives an empty, successful result and adds no entity row.
        /// </summary>
        private BusinessResult ConteneurEcriANVersEntiteEcriAN(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                DescriptionTableIdFonctionnelEcriture description;
                description = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeEcriAN.NomTable,
                    NomColonneCollaCreation = _echangeEcriAN.CollaCreation.ColumnName,
                    NomColonneSiteCreation = _echangeEcriAN.SiteCreation.ColumnName,
                    NomColonneNoOrdre = _echangeEcriAN.NoOrdreEcriture.ColumnName,
                    NomColonneDateCreation = _echangeEcriAN.DtCreation.ColumnName,
                    NomColonneProvenance = _echangeEcriAN.ProvenanceEcriId.ColumnName
                };

                // On récupère tous les no d'ordre des écritures pour optimiser le temps d'exécution.
                AlimenterSetNoOrdreEcriAN(conteneur);

                // If the search fails, its errors are returned and no row of this table is
                // converted.
                resultat.Merge(RechercheEcritureRules.RechercherListeEcritureAvecFiltre(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, description, _echangeEcriAN.EcritureId.ColumnName, Definition, _setNoOrdreAN));

                if (resultat.IsSuccess)
                {
                    // Same date filter as the one used to build the order-number set, so the
                    // search and the conversion cover the same rows.
                    foreach (IDataTransferContainerRow ligneEcriAN in conteneur.Select(_echangeEcriAN.NomTable, DonnerFiltreSurDateExercice()))
                    {
                        resultat.Merge(LigneEcriANVersEntiteEcriAN(conteneur, ligneEcriAN));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Adds at most one entity row per exchange row. Problems in the row's data are skipped
        /// silently; only a failed fiscal-year lookup adds an error.
        /// </summary>
        private BusinessResult LigneEcriANVersEntiteEcriAN(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriAN)
        {
            BusinessResult resultat = new BusinessResult();

            // A row with no entry class is ignored entirely, without an error.
            int? classeEcritureId = ligneEcriAN.Field<int?>(_echangeEcriAN.ClasseEcritureId.ColumnName);
            if (classeEcritureId != null)
            {
                ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcritureValeur = EnumHelper.GetValueOfEnum<ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(classeEcritureId.Value);

                // The fiscal year is resolved from the row's own start and end dates, not from the
                // exchange definition.
                BusinessResult<Guid> exercice = DonnerExerciceId(ligneEcriAN, _echangeEcriAN.DtDebutExo.ColumnName, _echangeEcriAN.DtFinExo.ColumnName);
                resultat.Merge(exercice);

                // resultat is local, so IsSuccess here reflects only this row's fiscal-year
                // lookup. An empty id, meaning no year was found, also skips the row.
                if (resultat.IsSuccess && !GuidHelper.IsNullOrEmpty(exercice.Value) && EchangesCollaboratif.EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(exercice.Value, Definition, _periodesEchange))
                {
                    Guid? ecritureId = ligneEcriAN.Field<Guid?>(_echangeEcriAN.EcritureId.ColumnName);
                    // Rows with a null or empty entry id are dropped without an error.
                    if (!GuidHelper.IsNullOrEmpty(ecritureId))
                    {
                        // The tuple order is fiscal-year id, entry class, entry id; whatever reads
                        // the entity rows must use the same order.
                        conteneur.AddRow(_echangeEcriAN.NomEntite, new object[] { new Tuple<Guid, ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Guid>(exercice.Value, classeEcritureValeur, ecritureId.Value) });
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Same three steps as the A-N pass (collect order numbers, search, convert filtered rows),
        /// applied to the result-balance table and its own order-number set.
        /// </summary>
        private BusinessResult ConteneurEcriSoldeResultVersEntiteEcriSoldeResult(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                DescriptionTableIdFonctionnelEcriture description;
                description = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeEcriSoldeResultat.NomTable,
                    NomColonneCollaCreation = _echangeEcriSoldeResultat.CollaCreation.ColumnName,
                    NomColonneSiteCreation = _echangeEcriSoldeResultat.SiteCreation.ColumnName,
                    NomColonneNoOrdre = _echangeEcriSoldeResultat.NoOrdreEcriture.ColumnName,
                    NomColonneDateCreation = _echangeEcriSoldeResultat.DtCreation.ColumnName,
                    NomColonneProvenance = _echangeEcriSoldeResultat.ProvenanceEcriId.ColumnName
                };

                // On récupère tous les no d'ordre des écritures pour optimiser le temps d'exécution.
                AlimenterSetNoOrdreEcriSoldeResultat(conteneur);

                // A failed search returns its errors and leaves the result-balance table
                // unconverted.
                resultat.Merge(RechercheEcritureRules.RechercherListeEcritureAvecFiltre(conteneur, Fournisseur, Definition.Exercice1Id, Definition.Exercice2Id, description, _echangeEcriSoldeResultat.EcritureId.ColumnName, Definition, _setNoOrdreSolde));

                if (resultat.IsSuccess)
                {
                    foreach (IDataTransferContainerRow ligneEcriSoldeResultat in conteneur.Select(_echangeEcriSoldeResultat.NomTable, DonnerFiltreSurDateExercice()))
                    {
                        resultat.Merge(LigneEcriSoldeResultVersEntiteEcriSoldeResult(conteneur, ligneEcriSoldeResultat));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mirrors LigneEcriANVersEntiteEcriAN for result-balance rows, with the same skip rules
        /// for a missing class, an unknown fiscal year or an empty entry id.
        /// </summary>
        private BusinessResult LigneEcriSoldeResultVersEntiteEcriSoldeResult(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriSoldeResultat)
        {
            BusinessResult resultat = new BusinessResult();

            int? classeEcritureId = ligneEcriSoldeResultat.Field<int?>(_echangeEcriSoldeResultat.ClasseEcritureId.ColumnName);
            if (classeEcritureId != null)
            {
                ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcritureValeur = EnumHelper.GetValueOfEnum<ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>(classeEcritureId.Value);

                BusinessResult<Guid> exercice = DonnerExerciceId(ligneEcriSoldeResultat, _echangeEcriSoldeResultat.DtDebutExo.ColumnName, _echangeEcriSoldeResultat.DtFinExo.ColumnName);
                resultat.Merge(exercice);

                if (resultat.IsSuccess && !GuidHelper.IsNullOrEmpty(exercice.Value) && EchangesCollaboratif.EchangesCollaboratifRules.PeutEnregistrerSurExerciceVise(exercice.Value, Definition, _periodesEchange))
                {
                    Guid? ecritureId = ligneEcriSoldeResultat.Field<Guid?>(_echangeEcriSoldeResultat.EcritureId.ColumnName);
                    if (!GuidHelper.IsNullOrEmpty(ecritureId))
                    {
                        // Same tuple layout as the A-N entity rows: fiscal-year id, class, entry
                        // id.
                        conteneur.AddRow(_echangeEcriSoldeResultat.NomEntite, new object[] { new Tuple<Guid, ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Guid>(exercice.Value, classeEcritureValeur, ecritureId.Value) });
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Starts a new set on every call, so order numbers from an earlier run do not carry over;
        /// duplicate order numbers collapse into one entry.
        /// </summary>
        private void AlimenterSetNoOrdreEcriAN(IDataTransferContainer conteneur)
        {
            _setNoOrdreAN = new HashSet<int>();

            foreach (IDataTransferContainerRow ligneEcriAN in conteneur.Select(_echangeEcriAN.NomTable, DonnerFiltreSurDateExercice()))
            {
                // The nullable column value goes through RechercheEcritureRules.DonnerNoOrdre to
                // become the int stored in the set.
                _setNoOrdreAN.Add(RechercheEcritureRules.DonnerNoOrdre(ligneEcriAN.Field<int?>(_echangeEcriAN.NoOrdreEcriture.ColumnName)));
            }
        }

        /// <summary>
        /// Same as AlimenterSetNoOrdreEcriAN but for the result-balance table, filling
        /// _setNoOrdreSolde.
        /// </summary>
        private void AlimenterSetNoOrdreEcriSoldeResultat(IDataTransferContainer conteneur)
        {
            _setNoOrdreSolde = new HashSet<int>();

            foreach (IDataTransferContainerRow ligneEcriSolde in conteneur.Select(_echangeEcriSoldeResultat.NomTable, DonnerFiltreSurDateExercice()))
            {
                _setNoOrdreSolde.Add(RechercheEcritureRules.DonnerNoOrdre(ligneEcriSolde.Field<int?>(_echangeEcriSoldeResultat.NoOrdreEcriture.ColumnName)));
            }
        }

        /// <summary>
        /// Looks up the fiscal year of the definition's dossier that matches the two dates. Value
        /// is set only when a year is found; otherwise it stays unset, and callers test it with
        /// GuidHelper.IsNullOrEmpty.
        /// </summary>
        private BusinessResult<Guid> DonnerExerciceId(IDataTransferContainerRow ligne, string nomColonneDateDebut, string nomColonneDateFin)
        {
            BusinessResult<Guid> resultat = new BusinessResult<Guid>();
            // Both dates are read as non-nullable DateTime, so the columns are expected to hold
            // values.
            BusinessResult<Periodes.Exercices.Exercice> exoResu = Fournisseur.DonnerExercice(Definition.DossierId, ligne.Field<DateTime>(nomColonneDateDebut), ligne.Field<DateTime>(nomColonneDateFin));

            resultat.Merge(exoResu);
            if (exoResu.IsSuccess && exoResu.Value != null)
            {
                resultat.Value = exoResu.Value.Id;
            }

            return resultat;
        }
        #endregion Méthodes
    }
}
