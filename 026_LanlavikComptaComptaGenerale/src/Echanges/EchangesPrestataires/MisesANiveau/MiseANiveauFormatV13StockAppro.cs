/*
 * Converts the stock-and-supply tables of an exchange container to the newer format. Raw rows for
 * stock movements, free stock movements and movement merges are read, turned into
 * MouvementStockAppro, MouvementLibreStockAppro and DonneesFusion objects, and added back to the
 * container under each exchange's entity name. MettreANiveauConteneur runs the three conversions
 * in a fixed order and clears each source table once its conversion is done. Stock movement rows
 * and merge rows are tied to existing writings: a set of writing order numbers is filled first and
 * kept in a field, then passed to RechercheEcritureRules.PrechargerListeEcritureAvecCache, and
 * each row's movement is then found in its preloaded writing by order number. Analytic allocation
 * child rows are resolved through the data provider into axis, activity and quantity ids, and are
 * sorted into the consumed, in-progress or in-store lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>Classe de mise à niveau du format V13 pour les stocks et appros.</summary>
    public class MiseANiveauFormatV13StockAppro : MiseANiveauFormatV13EchangePrestBase
    {
        #region Variables privées

        /// <summary>Attributs : Stock et appro.</summary>
        private readonly EchangeMouvementStockAppro _echangeMvtStockAppro;
        /// <summary>
        /// Describes the analytic allocation table whose rows are children of the stock movement
        /// rows; it supplies the axis, activity, quantity, radical, prorata, percentage and order
        /// columns read by ConstruireLigneAffectationAnalytique.
        /// </summary>
        private readonly EchangeAnaLigneAffMvtStockAppro _echangeAnaLigneAffMvtStockAppro;
        /// <summary>
        /// Describes the free stock movement table, which is converted without looking up an
        /// existing writing.
        /// </summary>
        private readonly EchangeMouvementLibreStockAppro _echangeMvtLibreStockAppro;
        /// <summary>
        /// Describes the analytic allocation table whose rows are children of the free stock
        /// movement rows.
        /// </summary>
        private readonly EchangeAnaLigneAffMvtLibreStockAppro _echangeAnaLigneAffMvtLibreStockAppro;
        /// <summary>
        /// Describes the merge table; each of its rows carries two sets of identifying columns, one
        /// for the child movement and one for the master movement.
        /// </summary>
        private readonly EchangeMouvementFusion _echangeMvtFusion;

        /// <summary>
        /// Attributs privés permettant de réduire les accès sur les contenus de sets.
        /// Référencés dans la méthode <see cref="RechercheEcritureRules.PrechargerListeEcritureAvecCache"/>.
        /// </summary>
        private HashSet<int> _setNoOrdreMvtStockAppro;
        /// <summary>
        /// Writing order numbers of the child side of the merge rows, filled by
        /// AlimenterSetsNoOrdreMvtFusion before the child writings are preloaded.
        /// </summary>
        private HashSet<int> _setNoOrdreMvtFusionFils;
        /// <summary>
        /// Writing order numbers of the master side of the merge rows, filled together with the
        /// child set and used for the second preload.
        /// </summary>
        private HashSet<int> _setNoOrdreMvtFusionMaitre;

        #endregion Variables privées

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13StockAppro">MiseANiveauFormatV13StockAppro</see> à partir du fournisseur de données échanges prestataires
        /// et des paramètres de la définition d'échanges prestataires V13.
        /// </summary>
        /// <param name="fournisseur">
        /// Fournisseur de données pour les échanges prestataires.
        /// </param>
        /// <param name="definition">
        /// Paramètres de la définition des échanges prestataires.
        /// </param>
        public MiseANiveauFormatV13StockAppro(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
            // Each exchange object gives the table name, the entity name and the column names for
            // one kind of data; these are the only sources of column names used in this class.
            _echangeMvtStockAppro = new EchangeMouvementStockAppro();
            _echangeAnaLigneAffMvtStockAppro = new EchangeAnaLigneAffMvtStockAppro();
            _echangeMvtLibreStockAppro = new EchangeMouvementLibreStockAppro();
            _echangeAnaLigneAffMvtLibreStockAppro = new EchangeAnaLigneAffMvtLibreStockAppro();
            _echangeMvtFusion = new EchangeMouvementFusion();
        }

        #endregion Constructeurs

        #region Méthodes protégées

        /// <summary>
        /// Mise à niveau du conteneur vers le nouveau format.
        /// </summary>
        /// <param name="conteneur">
        /// Conteneur de données sérializées.
        /// </param>
        /// <returns>
        /// Résultat de la méthode.
        /// </returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Results of the three conversions are merged into this one result, so a failure in
            // one conversion does not stop the next ones from running.
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(ConteneurStockApproVersEntiteStockAppro(conteneur));
            // A table is cleared only after its conversion, because the conversion selects the
            // parent rows and reads child rows from these tables; the analytic child table is
            // cleared before its parent table.
            conteneur.ClearTable(_echangeAnaLigneAffMvtStockAppro.NomTable);
            conteneur.ClearTable(_echangeMvtStockAppro.NomTable);
            // Free movements are converted after the stock movement tables are cleared; this step
            // uses neither the stock movement table nor the stock movement analytic table.
            resultat.Merge(ConteneurStockApproLibreVersEntiteStockApproLibre(conteneur));
            conteneur.ClearTable(_echangeAnaLigneAffMvtLibreStockAppro.NomTable);
            conteneur.ClearTable(_echangeMvtLibreStockAppro.NomTable);
            // Merges come last and rely only on the merge table and on writings preloaded through
            // the provider.
            resultat.Merge(ConteneurMvtFusionVersEntiteMvtFusion(conteneur));
            conteneur.ClearTable(_echangeMvtFusion.NomTable);
            return resultat;
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// Construit une instance de <see cref="MouvementStockAppro">MouvementStockAppro</see> à partir d'un conteneur.
        /// </summary>
        /// <param name="conteneur">Conteneur contenant des lignes d'information d'un mouvement de stock.</param>
        /// <returns>Résultat de l'action.</returns>
        private BusinessResult ConteneurStockApproVersEntiteStockAppro(IDataTransferContainer conteneur)
        {
            // Stays empty and successful when the container is null, so a null container produces
            // no entities.
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                // Holds the movement of the preloaded writing that matches the current row; it is
                // reset for each row.
                Mouvement mvtCourant;

                // Tells the preload which columns of the stock movement table hold the creator,
                // site, writing order number, creation date and origin that together identify a
                // writing.
                DescriptionTableIdFonctionnelEcriture descrMvtStock = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeMvtStockAppro.NomTable,
                    NomColonneCollaCreation = _echangeMvtStockAppro.CollaCreation.ColumnName,
                    NomColonneSiteCreation = _echangeMvtStockAppro.SiteCreation.ColumnName,
                    NomColonneNoOrdre = _echangeMvtStockAppro.NoOrdreEcriture.ColumnName,
                    NomColonneDateCreation = _echangeMvtStockAppro.DtCreation.ColumnName,
                    NomColonneProvenance = _echangeMvtStockAppro.ProvenanceEcriId.ColumnName,
                };

                // Sorts by writing order number, then by movement order number; with columns named
                // A and B the string is " A,B ASC".
                string ordre = " " + _echangeMvtStockAppro.NoOrdreEcriture.ColumnName + "," + _echangeMvtStockAppro.NoOrdre.ColumnName + " ASC";

                // Must run before the preload, because the preload reads _setNoOrdreMvtStockAppro,
                // which is rebuilt here from the same filtered rows.
                AlimenterSetNoOrdreMvtStockAppro(conteneur, ordre);

                // Returns writings keyed by the functional writing id found in the EcritureId
                // column; writings are loaded with their movements and account details, within the
                // two exercises of the definition.
                BusinessResult<Dictionary<Guid, ComptaGenerale.Ecritures.Ecriture>> resultPrecharge = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur,
                    Fournisseur,
                    Definition.Exercice1Id,
                    Definition.Exercice2Id,
                    descrMvtStock,
                    _echangeMvtStockAppro.EcritureId.ColumnName,
                    Definition,
                    ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcritureParIdFonctionnel.MouvementsAvecComptesEtInfosCompte,
                    _setNoOrdreMvtStockAppro);

                resultat.Merge(resultPrecharge);
                // If the preload failed, no stock movement entity is built and the result carries
                // the failure.
                if (resultat.IsSuccess)
                {
                    // Only rows kept by the exercise date filter of the base class are converted,
                    // in the sort order given above.
                    foreach (IDataTransferContainerRow ligneMvtStockAppro in conteneur.Select(_echangeMvtStockAppro.NomTable, DonnerFiltreSurDateExercice(), ordre))
                    {
                        Guid? ecritureIdFonctionnel = ligneMvtStockAppro.Field<Guid?>(_echangeMvtStockAppro.EcritureId.ColumnName);
                        ComptaGenerale.Ecritures.Ecriture ecriturePrecharge;
                        // A row is skipped when its writing id is null or empty, when the preload
                        // has no writing for that id, or when the stored writing is null.
                        if (!GuidHelper.IsNullOrEmpty(ecritureIdFonctionnel)
                            && resultPrecharge.Value.TryGetValue(ecritureIdFonctionnel.Value, out ecriturePrecharge)
                            && ecriturePrecharge != null)
                        {
                            // Picks the first movement of the writing whose NoOrdre equals the
                            // row's NoOrdre; for example, a row with NoOrdre 3 maps to the
                            // writing's movement numbered 3, and the row is dropped if there is no
                            // such movement.
                            mvtCourant = ecriturePrecharge.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == ligneMvtStockAppro.Field<int>(_echangeMvtStockAppro.NoOrdre.ColumnName));

                            if (mvtCourant != null)
                            {
                                // The movement id found here links the new stock entity to the
                                // existing accounting movement.
                                BusinessResult<MouvementStockAppro> resulInstanciationMvtStockAppro = InitialiserMvtStockAppro(ligneMvtStockAppro, mvtCourant.Id);
                                resultat.Merge(resulInstanciationMvtStockAppro);

                                // Analytic lines are built and the entity is added only when the
                                // exercise and period lookups inside InitialiserMvtStockAppro
                                // succeeded.
                                if (resulInstanciationMvtStockAppro.IsSuccess && resulInstanciationMvtStockAppro.Value != null)
                                {
                                    MouvementStockAppro stockAppro = resulInstanciationMvtStockAppro.Value;
                                    // The child allocation rows are read from the analytic table,
                                    // so that table must still be present at this point.
                                    resultat.Merge(ConstruireListeAffectationAnalytique(conteneur, ligneMvtStockAppro, stockAppro));

                                    // The entity is stored as a single-object row under the entity
                                    // name, next to the raw table that is cleared later.
                                    conteneur.AddRow(_echangeMvtStockAppro.NomEntite, new object[] { stockAppro });
                                }
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Permet de construire la liste des affectations analytiques.
        /// </summary>
        /// <param name="conteneur">Conteneur des données à mettre à niveau.</param>
        /// <param name="ligneMvtStockAppro">Ligne de mouvement source.</param>
        /// <param name="stockAppro">Instance de mouvement appro à peupler.</param>
        /// <returns>Résultat de la méthode.</returns>
        private BusinessResult ConstruireListeAffectationAnalytique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMvtStockAppro, MouvementStockAppro stockAppro)
        {
            // Collects the results of all child lines; a failed line still goes through the switch
            // below with whatever value was returned for it.
            BusinessResult resultat = new BusinessResult();

            // Child rows are found through the container's relation between the stock movement
            // table and its analytic allocation table.
            foreach (var ligneAffAnaMvtLigneStockAppro in conteneur.GetChildRowsAsList(ligneMvtStockAppro, _echangeAnaLigneAffMvtStockAppro.NomTable))
            {
                // Lookups use the dossier and exercise already set on the entity by
                // InitialiserMvtStockAppro.
                var resultCreerLigneAffAna = ConstruireLigneAffectationAnalytique(ligneAffAnaMvtLigneStockAppro, stockAppro.DossierId, stockAppro.ExerciceId);
                resultat.Merge(resultCreerLigneAffAna);
                // The integer type column decides which of the three lists receives the line; any
                // other value falls outside the switch, and that line is not kept.
                switch (EnumHelper.GetValueOfEnum<TypeMouvementStockAppro>(ligneAffAnaMvtLigneStockAppro.Field<int>(_echangeAnaLigneAffMvtStockAppro.TypeMvtStockAppro.ColumnName)))
                {
                    case TypeMouvementStockAppro.Consomme:
                        stockAppro.ListeLigneAffectationAnalytiqueConsomme.Add(resultCreerLigneAffAna.Value);
                        break;
                    case TypeMouvementStockAppro.EnCours:
                        stockAppro.ListeLigneAffectationAnalytiqueEnCours.Add(resultCreerLigneAffAna.Value);
                        break;
                    case TypeMouvementStockAppro.EnMagasin:
                        stockAppro.ListeLigneAffectationAnalytiqueEnMagasin.Add(resultCreerLigneAffAna.Value);
                        break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de construire une ligne d'affectation analytique.
        /// </summary>
        /// <param name="ligneAffAnaMvtLigneStockAppro">Ligne d'affectation analytique de mouvement lignestockappro.</param>
        /// <param name="dossierId">Dossier du mouvement.</param>
        /// <param name="exerciceId">Exercice du mouvement.</param>
        /// <returns>Résultat de la méthode.</returns>
        private BusinessResult<LigneAffectationAnalytique> ConstruireLigneAffectationAnalytique(IDataTransferContainerRow ligneAffAnaMvtLigneStockAppro, Guid dossierId, Guid exerciceId)
        {
            // The line is always returned, even when lookups fail; lookup failures reach the
            // caller only through the merged result.
            BusinessResult<LigneAffectationAnalytique> resultat = new BusinessResult<LigneAffectationAnalytique>();

            LigneAffectationAnalytique ligneAffAna = new LigneAffectationAnalytique();

            string code = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.CodeAxe.ColumnName);
            // The axis is resolved by its code within the dossier and exercise, through the
            // provider's cached lookup.
            var resultAxe = Fournisseur.DonnerAxeAvecCache(dossierId, exerciceId, code);
            resultat.Merge(resultAxe);

            // The activity can be resolved only once the axis is known, because the activity
            // lookup needs the axis id; without an axis, both ids keep their default values.
            if (resultAxe.IsSuccess && resultAxe.Value != null)
            {
                ligneAffAna.AxeAnalytiqueId = resultAxe.Value.Id;

                string codeActivite = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.CodeActi.ColumnName);
                string codeDecoupe = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.CodeDecoupe.ColumnName);
                // An activity is identified by its code together with its division code, both
                // taken from the child row.
                var resultActivite = Fournisseur.DonnerActiviteAnalytique(dossierId, exerciceId, resultAxe.Value.Id, new CodeActivite() { Code = codeActivite, Decoupe = codeDecoupe });

                resultat.Merge(resultActivite);
                if (resultActivite.IsSuccess && resultActivite.Value != null)
                {
                    ligneAffAna.ActiviteId = resultActivite.Value.Id;
                }
            }

            string codeQte = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.CodeQte.ColumnName);
            // The quantity id stays null when the row has no quantity code, when the lookup fails
            // or when it returns an empty id.
            ligneAffAna.QteAnalytiqueId = null;
            if (!codeQte.IsNullOrEmpty())
            {
                var resultQte = Fournisseur.DonnerQuantiteAnalytiqueId(dossierId, exerciceId, codeQte);
                resultat.Merge(resultQte);

                if (resultQte.IsSuccess && !GuidHelper.IsNullOrEmpty(resultQte.Value))
                {
                    ligneAffAna.QteAnalytiqueId = resultQte.Value;
                }
            }

            // The radical is copied as raw codes and is not resolved through the provider.
            ligneAffAna.RadicalCodeActivite = new CodeActivite() { Code = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.RadActivite.ColumnName), Decoupe = ligneAffAnaMvtLigneStockAppro.Field<string>(_echangeAnaLigneAffMvtStockAppro.RadDecoupe.ColumnName) };
            ligneAffAna.EstRepartitionProrata = ligneAffAnaMvtLigneStockAppro.Field<bool>(_echangeAnaLigneAffMvtStockAppro.EstRepartitionProrata.ColumnName);
            // The percentage may be null, so a missing value stays null and does not become zero.
            ligneAffAna.Pourcentage = ligneAffAnaMvtLigneStockAppro.Field<decimal?>(_echangeAnaLigneAffMvtStockAppro.Prc.ColumnName);
            // Keeps the row's order number so that the lines can be ordered as in the source.
            ligneAffAna.Ordre= ligneAffAnaMvtLigneStockAppro.Field<int>(_echangeAnaLigneAffMvtStockAppro.NoOrdre.ColumnName);

            resultat.Value = ligneAffAna;
            return resultat;
        }

        /// <summary>
        /// Etape en charge de la transformation des données relatives aux lignes de mouvement libre stock appro.
        /// </summary>
        /// <param name="conteneur">Conteneur de données source.</param>
        /// <returns>Résultat de l'action.</returns>
        private BusinessResult ConteneurStockApproLibreVersEntiteStockApproLibre(IDataTransferContainer conteneur)
        {
            // Unlike the stock movement conversion, this step preloads no writing and does not
            // check the container for null.
            BusinessResult result = new BusinessResult();

            // Rows are handled in ascending order of their source id.
            string ordre = " " + _echangeMvtLibreStockAppro.Id.ColumnName + " ASC";

            foreach (IDataTransferContainerRow ligneMvtLibreStockAppro in conteneur.Select(_echangeMvtLibreStockAppro.NomTable, DonnerFiltreSurDateExercice(), ordre))
            {
                MouvementLibreStockAppro mvtLibreStockAppro = new MouvementLibreStockAppro();
                mvtLibreStockAppro.DossierId = Definition.DossierId;
                // Each free movement gets a new id, so converting the same row twice gives two
                // distinct entities.
                mvtLibreStockAppro.Id = Guid.NewGuid();

                // The exercise is found from the start and end dates stored on the row; if the
                // lookup fails, ExerciceId keeps its default value and the steps below still run.
                BusinessResult<Exercice> rechercheExercice = Fournisseur.DonnerExercice(mvtLibreStockAppro.DossierId, ligneMvtLibreStockAppro.Field<DateTime>(_echangeMvtLibreStockAppro.DtDebutExo.ColumnName), ligneMvtLibreStockAppro.Field<DateTime>(_echangeMvtLibreStockAppro.DtFinExo.ColumnName));
                result.Merge(rechercheExercice);
                if (rechercheExercice.IsSuccess && rechercheExercice.Value != null)
                {
                    mvtLibreStockAppro.ExerciceId = rechercheExercice.Value.Id;
                }

                // The period is looked up by its functional id within the dossier only.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> recherchePeriode = Fournisseur.DonnerPeriode(mvtLibreStockAppro.DossierId, ligneMvtLibreStockAppro.Field<Guid>(_echangeMvtLibreStockAppro.IdFonctionnelPeriode.ColumnName));
                result.Merge(recherchePeriode);
                if (recherchePeriode.IsSuccess && recherchePeriode.Value != null)
                {
                    mvtLibreStockAppro.PeriodeId = recherchePeriode.Value.Id;
                }

                // The account is found by its number, using the account number length from the
                // definition, and only its base information is loaded.
                BusinessResult<Compte> rechercheCompte = Fournisseur.DonnerCompte(mvtLibreStockAppro.DossierId, mvtLibreStockAppro.ExerciceId, ligneMvtLibreStockAppro.Field<string>(_echangeMvtLibreStockAppro.Compte.ColumnName), (int)Definition.TailleNumeroCompte, NiveauContenuCompte.UniquementLesInformationsDeBase);
                result.Merge(rechercheCompte);
                if (rechercheCompte.IsSuccess && rechercheCompte.Value != null)
                {
                    mvtLibreStockAppro.CompteId = rechercheCompte.Value.Id;
                }

                // The date, label and amount are read as non-nullable values, while both
                // quantities may be null.
                mvtLibreStockAppro.DateMouvement = ligneMvtLibreStockAppro.Field<DateTime>(_echangeMvtLibreStockAppro.DtMvt.ColumnName);
                mvtLibreStockAppro.Libelle = ligneMvtLibreStockAppro.Field<string>(_echangeMvtLibreStockAppro.Libelle.ColumnName);
                mvtLibreStockAppro.Montant = ligneMvtLibreStockAppro.Field<decimal>(_echangeMvtLibreStockAppro.Montant.ColumnName);
                mvtLibreStockAppro.Quantite1 = ligneMvtLibreStockAppro.Field<decimal?>(_echangeMvtLibreStockAppro.Qte1.ColumnName);
                mvtLibreStockAppro.Quantite2 = ligneMvtLibreStockAppro.Field<decimal?>(_echangeMvtLibreStockAppro.Qte2.ColumnName);

                // The percentages are read with the stock movement exchange's column names; the
                // three lists start empty so that the allocation lines below can be added to them.
                mvtLibreStockAppro.InfosMouvementStockAppro = new MouvementStockAppro
                {
                    PourcentageConsomme = ligneMvtLibreStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcConsomme.ColumnName),
                    PourcentageEnCours = ligneMvtLibreStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcEnCours.ColumnName),
                    PourcentageEnMagasin = ligneMvtLibreStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcEnMagasin.ColumnName),
                    ListeLigneAffectationAnalytiqueConsomme = new List<LigneAffectationAnalytique>(),
                    ListeLigneAffectationAnalytiqueEnCours = new List<LigneAffectationAnalytique>(),
                    ListeLigneAffectationAnalytiqueEnMagasin = new List<LigneAffectationAnalytique>()
                };

                // Child allocation rows come from the free movement analytic table, but the line
                // fields are read with the stock movement analytic column names inside
                // ConstruireLigneAffectationAnalytique.
                foreach (var ligneAffAnaMvtLigneStockAppro in conteneur.GetChildRowsAsList(ligneMvtLibreStockAppro, _echangeAnaLigneAffMvtLibreStockAppro.NomTable))
                {
                    // Lookups use the exercise found above, so a failed exercise lookup also
                    // affects the axis, activity and quantity lookups.
                    var resultCreerLigneAffAna = ConstruireLigneAffectationAnalytique(ligneAffAnaMvtLigneStockAppro, mvtLibreStockAppro.DossierId, mvtLibreStockAppro.ExerciceId);
                    result.Merge(resultCreerLigneAffAna);
                    // Sorts each line into one of the three lists in the same way as
                    // ConstruireListeAffectationAnalytique; any other type value adds nothing.
                    switch (EnumHelper.GetValueOfEnum<TypeMouvementStockAppro>(ligneAffAnaMvtLigneStockAppro.Field<int>(_echangeAnaLigneAffMvtStockAppro.TypeMvtStockAppro.ColumnName)))
                    {
                        case TypeMouvementStockAppro.Consomme:
                            mvtLibreStockAppro.InfosMouvementStockAppro.ListeLigneAffectationAnalytiqueConsomme.Add(resultCreerLigneAffAna.Value);
                            break;
                        case TypeMouvementStockAppro.EnCours:
                            mvtLibreStockAppro.InfosMouvementStockAppro.ListeLigneAffectationAnalytiqueEnCours.Add(resultCreerLigneAffAna.Value);
                            break;
                        case TypeMouvementStockAppro.EnMagasin:
                            mvtLibreStockAppro.InfosMouvementStockAppro.ListeLigneAffectationAnalytiqueEnMagasin.Add(resultCreerLigneAffAna.Value);
                            break;
                    }
                }

                // The entity is added whatever the lookup results were; failures are reported only
                // through the merged result.
                conteneur.AddRow(_echangeMvtLibreStockAppro.NomEntite, new object[] { mvtLibreStockAppro });
            }
            return result;
        }

        /// <summary>
        /// Methode en charge de la transformation des données relatives à la fusion.
        /// </summary>
        /// <param name="conteneur">Conteneur de données source.</param>
        /// <returns>Résultat de l'action.</returns>
        private BusinessResult ConteneurMvtFusionVersEntiteMvtFusion(IDataTransferContainer conteneur)
        {
            // Stays empty and successful when the container is null.
            BusinessResult resultat = new BusinessResult();

            if (conteneur != null)
            {
                // The same merge table is described twice: this description reads the child
                // movement's writing columns.
                DescriptionTableIdFonctionnelEcriture descrMvtFils = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeMvtFusion.NomTable,
                    NomColonneCollaCreation = _echangeMvtFusion.CollaCreationMvtFils.ColumnName,
                    NomColonneSiteCreation = _echangeMvtFusion.SiteCreationMvtFils.ColumnName,
                    NomColonneNoOrdre = _echangeMvtFusion.NoOrdreEcritureMvtFils.ColumnName,
                    NomColonneDateCreation = _echangeMvtFusion.DtCreationMvtFils.ColumnName,
                    NomColonneProvenance = _echangeMvtFusion.ProvenanceEcriIdMvtFils.ColumnName,
                };

                // This description reads the master movement's writing columns of the same rows.
                DescriptionTableIdFonctionnelEcriture descrMvtMaitre = new DescriptionTableIdFonctionnelEcriture
                {
                    NomTable = _echangeMvtFusion.NomTable,
                    NomColonneCollaCreation = _echangeMvtFusion.CollaCreationMvtMaitre.ColumnName,
                    NomColonneSiteCreation = _echangeMvtFusion.SiteCreationMvtMaitre.ColumnName,
                    NomColonneNoOrdre = _echangeMvtFusion.NoOrdreEcritureMvtMaitre.ColumnName,
                    NomColonneDateCreation = _echangeMvtFusion.DtCreationMvtMaitre.ColumnName,
                    NomColonneProvenance = _echangeMvtFusion.ProvenanceEcriIdMvtMaitre.ColumnName,
                };

                // Fills both order number sets before the two preloads, which read them.
                AlimenterSetsNoOrdreMvtFusion(conteneur);

                // Preloads the writings referenced on the child side, keyed by the functional id
                // in the child writing id column.
                BusinessResult<Dictionary<Guid, ComptaGenerale.Ecritures.Ecriture>> resultPrechargeEcrituresFils = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur,
                    Fournisseur,
                    Definition.Exercice1Id,
                    Definition.Exercice2Id,
                    descrMvtFils,
                    _echangeMvtFusion.EcritureIdFils.ColumnName,
                    Definition,
                    ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcritureParIdFonctionnel.MouvementsAvecComptesEtInfosCompte,
                    _setNoOrdreMvtFusionFils);

                resultat.Merge(resultPrechargeEcrituresFils);

                // The master preload runs even when the child preload failed, so both failures can
                // be reported together.
                BusinessResult<Dictionary<Guid, ComptaGenerale.Ecritures.Ecriture>> resultPrechargeEcrituresMaitres = RechercheEcritureRules.PrechargerListeEcritureAvecCache(conteneur,
                    Fournisseur,
                    Definition.Exercice1Id,
                    Definition.Exercice2Id,
                    descrMvtMaitre,
                    _echangeMvtFusion.EcritureIdMaitre.ColumnName,
                    Definition,
                    ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcritureParIdFonctionnel.MouvementsAvecComptesEtInfosCompte,
                    _setNoOrdreMvtFusionMaitre);

                resultat.Merge(resultPrechargeEcrituresMaitres);

                // The pairs are built only when both preloads succeeded; otherwise no merge entity
                // is added.
                if (resultat.IsSuccess)
                {
                    Dictionary<Guid, List<Guid>> dicoMaitreFils = ConstruireDictionnaireMaitreFils(conteneur, resultPrechargeEcrituresFils.Value, resultPrechargeEcrituresMaitres.Value);

                    // Produces one DonneesFusion per master movement, holding all the child
                    // movement ids collected for it.
                    foreach (KeyValuePair<Guid, List<Guid>> paire in dicoMaitreFils)
                    {
                        DonneesFusion donnees = new DonneesFusion();
                        donnees.MouvementMaitreId = paire.Key;
                        donnees.ListeMouvementFilsId = paire.Value;

                        conteneur.AddRow(_echangeMvtFusion.NomEntite, new object[] { donnees });
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Construction d'une liste des mouvements fils par mouvement maitre.
        /// </summary>
        /// <param name="conteneur">Conteneur de données source.</param>
        /// <param name="dicoEcrituresPrechargeesFils">Dictionnaire des écritures fils préchargées.</param>
        /// <param name="dicoEcrituresPrechargeesMaitre">Dictionnaire des écritures maitre préchargées.</param>
        /// <returns>Résultat de la recherche.</returns>
        private Dictionary<Guid, List<Guid>> ConstruireDictionnaireMaitreFils(IDataTransferContainer conteneur, Dictionary<Guid, ComptaGenerale.Ecritures.Ecriture> dicoEcrituresPrechargeesFils, Dictionary<Guid, ComptaGenerale.Ecritures.Ecriture> dicoEcrituresPrechargeesMaitre)
        {
            // Maps each master movement id to the ids of its child movements, in the order the
            // rows are read.
            Dictionary<Guid, List<Guid>> dic = new Dictionary<Guid, List<Guid>>();

            // No sort order is given, so the order of child ids within a list follows the order in
            // which the container returns the rows.
            foreach (IDataTransferContainerRow ligneMvtFusion in conteneur.Select(_echangeMvtFusion.NomTable, DonnerFiltreSurDateExercice()))
            {
                // fils
                Guid? ecritureIdFilsAsso = ligneMvtFusion.Field<Guid?>(_echangeMvtFusion.EcritureIdFils.ColumnName);
                ComptaGenerale.Ecritures.Ecriture ecrFilsPrecharge;
                // A row is skipped when its child writing id is missing or empty, or when that
                // writing was not preloaded.
                if (GuidHelper.IsNullOrEmpty(ecritureIdFilsAsso) || !dicoEcrituresPrechargeesFils.TryGetValue(ecritureIdFilsAsso.Value, out ecrFilsPrecharge) || ecrFilsPrecharge == null)
                {
                    continue;
                }

                // The child movement is the first one in the writing whose order number matches
                // the row's child movement order number.
                var mvtFils = ecrFilsPrecharge.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == ligneMvtFusion.Field<int>(_echangeMvtFusion.NoOrdreMvtFils.ColumnName));
                // A row is also skipped when that movement is missing or has an empty id, so only
                // pairs whose two sides both resolve are kept.
                if (mvtFils == null || GuidHelper.IsNullOrEmpty(mvtFils.Id))
                {
                    continue;
                }

                // maitre
                Guid? ecritureIdMaitre = ligneMvtFusion.Field<Guid?>(_echangeMvtFusion.EcritureIdMaitre.ColumnName);
                ComptaGenerale.Ecritures.Ecriture ecrMaitrePrecharge;
                // The master side is checked in the same way as the child side, against the master
                // dictionary.
                if (GuidHelper.IsNullOrEmpty(ecritureIdMaitre) || !dicoEcrituresPrechargeesMaitre.TryGetValue(ecritureIdMaitre.Value, out ecrMaitrePrecharge) || ecrMaitrePrecharge == null)
                {
                    continue;
                }

                var mvtMaitre = ecrMaitrePrecharge.ListeMouvement.FirstOrDefault(m => m.MvtInfosBase.NoOrdre == ligneMvtFusion.Field<int>(_echangeMvtFusion.NoOrdreMvtMaitre.ColumnName));
                if (mvtMaitre == null || GuidHelper.IsNullOrEmpty(mvtMaitre.Id))
                {
                    continue;
                }

                // Example: rows (M1, F1), (M1, F2), (M2, F3) give {M1: [F1, F2], M2: [F3]}; a
                // repeated row adds the same child id to the list again.
                if (!dic.Keys.Contains(mvtMaitre.Id))
                {
                    dic[mvtMaitre.Id] = new List<Guid>();
                }
                dic[mvtMaitre.Id].Add(mvtFils.Id);
            }

            return dic;
        }

        /// <summary>
        /// Alimente le set des numéros d'ordre de mouvements de stocks.
        /// </summary>
        /// <param name="conteneur">Conteneur source.</param>
        /// <param name="ordre">Colonne permettant le tri.</param>
        private void AlimenterSetNoOrdreMvtStockAppro(IDataTransferContainer conteneur, string ordre)
        {
            // A new set is created on each call, so nothing from an earlier container is kept;
            // repeated writing numbers collapse, and rows numbered 5, 5 and 7 give {5, 7}.
            _setNoOrdreMvtStockAppro = new HashSet<int>();

            foreach (IDataTransferContainerRow ligneMvtStockAppro in conteneur.Select(_echangeMvtStockAppro.NomTable, DonnerFiltreSurDateExercice(), ordre))
            {
                // The number goes through RechercheEcritureRules.DonnerNoOrdre because the column
                // is read as a nullable int.
                _setNoOrdreMvtStockAppro.Add(RechercheEcritureRules.DonnerNoOrdre(ligneMvtStockAppro.Field<int?>(_echangeMvtStockAppro.NoOrdreEcriture.ColumnName)));
            }
        }

        /// <summary>
        /// Alimente les sets des numéros d'ordre de mouvements de fusion, d'ecriture fils, ecriture maitres.
        /// </summary>
        /// <param name="conteneur">Conteneur source.</param>
        private void AlimenterSetsNoOrdreMvtFusion(IDataTransferContainer conteneur)
        {
            // Both sets are rebuilt on each call, from the same rows and the same filter that
            // ConstruireDictionnaireMaitreFils uses later.
            _setNoOrdreMvtFusionFils = new HashSet<int>();
            _setNoOrdreMvtFusionMaitre = new HashSet<int>();

            // One pass fills both sets, because every merge row holds a child writing number and a
            // master writing number.
            foreach (IDataTransferContainerRow ligneMvtFusion in conteneur.Select(_echangeMvtFusion.NomTable, DonnerFiltreSurDateExercice()))
            {
                _setNoOrdreMvtFusionFils.Add(RechercheEcritureRules.DonnerNoOrdre(ligneMvtFusion.Field<int?>(_echangeMvtFusion.NoOrdreEcritureMvtFils.ColumnName)));
                _setNoOrdreMvtFusionMaitre.Add(RechercheEcritureRules.DonnerNoOrdre(ligneMvtFusion.Field<int?>(_echangeMvtFusion.NoOrdreEcritureMvtMaitre.ColumnName)));
            }
        }

        /// <summary>
        /// Initialise l'instance de <see cref="MouvementStockAppro"/> à importer en base.
        /// </summary>
        /// <param name="ligneMvtStockAppro">Ligne de mouvement stock dans le conteneur.</param>
        /// <param name="mvtId">Identifiant du mouvement.</param>
        /// <returns>Mouvement instancié.</returns>
        private BusinessResult<MouvementStockAppro> InitialiserMvtStockAppro(IDataTransferContainerRow ligneMvtStockAppro, Guid mvtId)
        {
            // Value is never null, so the caller relies on IsSuccess to find out whether the
            // exercise and period were found.
            BusinessResult<MouvementStockAppro> resultat = new BusinessResult<MouvementStockAppro>() { Value = new MouvementStockAppro() };
            resultat.Value.DossierId = Definition.DossierId;

            // With an empty dossier id, no lookup is made and the entity keeps only its dossier
            // id.
            if (!GuidHelper.IsNullOrEmpty(resultat.Value.DossierId))
            {
                // The exercise is found from the start and end dates carried by the row.
                var resultExercice = Fournisseur.DonnerExercice(resultat.Value.DossierId, ligneMvtStockAppro.Field<DateTime>(_echangeMvtStockAppro.DtDebutExo.ColumnName), ligneMvtStockAppro.Field<DateTime>(_echangeMvtStockAppro.DtFinExo.ColumnName));
                resultat.Merge(resultExercice);

                if (resultExercice.IsSuccess && resultExercice.Value != null)
                {
                    resultat.Value.ExerciceId = resultExercice.Value.Id;

                    // The period lookup needs the exercise found just above, which is why it is
                    // nested inside that success check.
                    var resultPeriode = Fournisseur.DonnerPeriode(resultat.Value.DossierId, resultat.Value.ExerciceId, ligneMvtStockAppro.Field<Guid>(_echangeMvtStockAppro.IdFonctionnelPeriode.ColumnName));
                    resultat.Merge(resultPeriode);
                    if (resultPeriode.IsSuccess && resultPeriode.Value != null)
                    {
                        // The movement link, the percentages and the empty analytic lists are set
                        // only once the period is found.
                        resultat.Value.PeriodeId = resultPeriode.Value.Id;
                        resultat.Value.MouvementId = mvtId;
                        resultat.Value.PourcentageConsomme = ligneMvtStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcConsomme.ColumnName);
                        resultat.Value.PourcentageEnCours = ligneMvtStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcEnCours.ColumnName);
                        resultat.Value.PourcentageEnMagasin = ligneMvtStockAppro.Field<decimal?>(_echangeMvtStockAppro.PrcEnMagasin.ColumnName);
                        // The three lists start empty, and ConstruireListeAffectationAnalytique
                        // fills them afterwards from the child rows.
                        resultat.Value.ListeLigneAffectationAnalytiqueConsomme = new List<LigneAffectationAnalytique>();
                        resultat.Value.ListeLigneAffectationAnalytiqueEnCours = new List<LigneAffectationAnalytique>();
                        resultat.Value.ListeLigneAffectationAnalytiqueEnMagasin = new List<LigneAffectationAnalytique>();
                    }

                }
            }

            return resultat;
        }

        #endregion Méthodes privées
    }
}
