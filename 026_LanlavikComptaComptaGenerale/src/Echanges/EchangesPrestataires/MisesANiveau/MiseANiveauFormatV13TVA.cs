/*
 * Upgrades a V13 exchange container by turning its raw TVA rows and their child TVAExo rows into
 * TVA entities, then removing the two raw tables. MettreANiveauConteneur runs the conversion first
 * and drops the relation and tables afterwards. Each TVA row is matched by code to a TVA already
 * in the dossier through Fournisseur, or given a new Id. Its operation and rate types are resolved
 * from reference lists, and its child rows are mapped for the received exercises only. Kept TVAs
 * go into ListeTVAAjoutee, which later rows search for their autoliquidation TVA, so row order
 * matters.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using Enumerations = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Mise à niveau du fichier d'échange d'importation de l'ancienne version vers la version actuelle. 
    /// </summary>
    public class MiseANiveauFormatV13TVA : MiseANiveauFormatV13EchangePrestBase
    {
        #region Attributs privés
        /// <summary>
        /// Describes the raw TVA table: its name, the entity table name and the column names that
        /// every Field call reads.
        /// </summary>
        private readonly EchangeTVA _echangeTVA;
        /// <summary>
        /// Describes the child TVAExo table, reached from a TVA row through GetChildRows.
        /// </summary>
        private readonly EchangeTVAExo _echangeTVAExo;
        /// <summary>
        /// Collects the TVAs kept during conversion. It is filled row by row and read by
        /// RenseignerTVAAutoLiquidation. Nothing here clears it, so it keeps growing if the same
        /// instance upgrades several containers.
        /// </summary>
        private List<TVA> _listeTVAAjoutee = new List<TVA>();
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de la mise à niveau du TVA par défaut
        /// </summary>
        /// <param name="fournisseur">classe métier fournissant les données</param>
        /// <param name="definition">définition de l'échange qui décrit les tables utilisées</param>
        public MiseANiveauFormatV13TVA(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        {
            _echangeTVA = new EchangeTVA();
            _echangeTVAExo = new EchangeTVAExo();
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Liste des code TVA ajoutée durant la mise à niveau
        /// </summary>
        protected List<TVA> ListeTVAAjoutee
        {
            // Returns the live list itself, so changes made by subclasses are seen by the
            // autoliquidation lookup.
            get { return _listeTVAAjoutee; }
        }
        #endregion

        #region Méthodes protected

        /// <summary>
        /// Met à niveau le conteneur 
        /// </summary>
        /// <param name="conteneur">Conteneur à mettre à niveau</param>
        /// <returns>Résultat de l'exécution</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Conversion must run before the cleanup below, because it reads the rows of both
            // tables that are then dropped.
            BusinessResult resultat = ConteneurTVAVersEntiteTVA(conteneur);

            // Nettoyage du contenu dont on a plus besoin
            conteneur.DropRelation(_echangeTVA.NomTable, _echangeTVAExo.NomTable);
            conteneur.DropTable(_echangeTVA.NomTable);
            conteneur.DropTable(_echangeTVAExo.NomTable);

            return resultat;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Alimente le TVA dans le conteneur
        /// </summary>
        /// <param name="conteneur">Conteneur d'échange</param>
        /// <returns>Résultat de l'exécution</returns>
        private BusinessResult ConteneurTVAVersEntiteTVA(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // A null container skips all work and returns the fresh, empty result.
            if (conteneur != null)
            {
                // The reference lists and open exercises are fetched once per container and shared
                // by every row. Their failures are merged into the overall result, and their Value
                // is passed on as it is.
                BusinessResult<List<TypeOperationTVA>> resultTypesOperation = Fournisseur.DonnerListeTypeOperationsTVA();
                resultat.Merge(resultTypesOperation);
                BusinessResult<List<TypeTauxTVA>> resultTypesTaux = Fournisseur.DonnerListeTypeTauxTVA();
                resultat.Merge(resultTypesTaux);
                var resultExercicesOuverts = Fournisseur.DonnerListeExerciceOuvert(Definition.DossierId);
                resultat.Merge(resultExercicesOuverts);

                // Rows are handled in table order. A TVA can only find an autoliquidation TVA from
                // this batch if that TVA was converted in an earlier iteration.
                foreach (var ligneTVA in conteneur[_echangeTVA.NomTable])
                {
                    BusinessResult resultElement = new BusinessResult();

                    // Mapping pour l'entité TVA
                    var resultTVAParent = LigneTVAVersEntiteTVA(ligneTVA, resultTypesTaux.Value, resultTypesOperation.Value, out var estEnAjout);
                    resultElement.Merge(resultTVAParent);
                    // This row's messages reach the overall result only through the merge at the
                    // end of this block. When the parent mapping fails or yields no TVA, its
                    // messages are dropped along with resultElement.
                    if (resultTVAParent.IsSuccess && resultTVAParent.Value != null)
                    {
                        var tvaParent = resultTVAParent.Value;
                        // Starts from an empty list, so the entity holds only the TVAExo rows
                        // accepted below.
                        tvaParent.ListeTvaExo = new List<TVAExo>();

                        // Mapping pour l'entité TVAExo
                        foreach (var ligneTvaExo in conteneur.GetChildRows(ligneTVA, _echangeTVAExo.NomTable))
                        {
                            // Child rows for which the base check returns false for their exercise
                            // dates are skipped, and nothing is reported for them.
                            if (DonneeAppartientExerciceRecu(ligneTvaExo.Field<DateTime>(_echangeTVAExo.DtDebutExo.ColumnName), ligneTvaExo.Field<DateTime>(_echangeTVAExo.DtFinExo.ColumnName)))
                            {
                                var resultTVAExo = LigneTVAExoVersEntiteTVAExo(ligneTvaExo, tvaParent.DossierId, tvaParent.Id);
                                resultElement.Merge(resultTVAExo);
                                if (!resultTVAExo.IsSuccess || resultTVAExo.Value == null)
                                {
                                    // Stops at the first TVAExo that fails or yields nothing. Its
                                    // messages are already merged, and they decide at the check
                                    // below whether the TVA is kept.
                                    break;
                                }
                                tvaParent.ListeTvaExo.Add(resultTVAExo.Value);

                                // Runs once for each accepted TVAExo, after it has been attached
                                // to the parent.
                                resultElement.Merge(MiseANiveauTVARules.RenseignerLibelleTVA(tvaParent, resultTVAExo.Value, Fournisseur));
                            }
                        }

                        // A TVA with no accepted TVAExo is neither recorded nor written to the
                        // container, even if its own mapping succeeded.
                        if (resultElement.IsSuccess && tvaParent.ListeTvaExo.HasElement())
                        {
                            // The list receives what CompleterTVAExoOuvert returns for the open
                            // exercises. Later rows look up this returned TVA when resolving their
                            // autoliquidation code.
                            ListeTVAAjoutee.Add(MiseANiveauTVARules.CompleterTVAExoOuvert(tvaParent, resultExercicesOuverts.Value));
                            // Writes the entity and its creation flag as one row of the entity
                            // table.
                            conteneur.AddRow(_echangeTVA.NomEntite, new object[] { tvaParent, estEnAjout });
                        }

                        // On agrège les messages d'avertissements
                        resultat.Merge(resultElement);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds a TVA entity from one raw row. The dossier's TVA with the same code supplies the
        /// Id and the three type fields, and every other field comes from the row. The out flag
        /// tells whether the TVA is new.
        /// </summary>
        private BusinessResult<TVA> LigneTVAVersEntiteTVA(IDataTransferContainerRow ligneTVA, List<TypeTauxTVA> listeTypeTaux, List<TypeOperationTVA> listeTypeOperation, out bool estEnAjout)
        {
            BusinessResult<TVA> resultat = new BusinessResult<TVA>();
            TVA tvaCourante = new TVA();
            estEnAjout = false;

            tvaCourante.Code = ligneTVA.Field<string>(_echangeTVA.Code.ColumnName);
            tvaCourante.DossierId = Definition.DossierId;
            var resultTvaDb = Fournisseur.DonnerTVA(tvaCourante.DossierId, tvaCourante.Code);
            resultat.Merge(resultTvaDb);
            // A failed lookup also takes the creation branch. Its messages were merged above and
            // can keep Value from being set at the end.
            if (resultTvaDb.IsSuccess && resultTvaDb.Value != null)
            {
                // Si TVA dispo en base, on la récupère
                tvaCourante.Id = resultTvaDb.Value.Id;
                tvaCourante.TypeCodeTVA = resultTvaDb.Value.TypeCodeTVA;
                tvaCourante.TypeOperationTVA = resultTvaDb.Value.TypeOperationTVA;
                tvaCourante.TypeTauxTVA = resultTvaDb.Value.TypeTauxTVA;
            }
            else
            {
                // Sinon c'est une création
                tvaCourante.Id = Guid.NewGuid();
                estEnAjout = true;
            }

            // The stored integer is cast straight to the enumeration.
            tvaCourante.ClasseTVA = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA)ligneTVA.Field<int>(_echangeTVA.ClasseTvaId.ColumnName);
            tvaCourante.DateDebut = ligneTVA.Field<DateTime?>(_echangeTVA.DtDeb.ColumnName);
            tvaCourante.DateFin = ligneTVA.Field<DateTime?>(_echangeTVA.DtFin.ColumnName);
            tvaCourante.EstProrata = ligneTVA.Field<bool>(_echangeTVA.EstProrata.ColumnName);
            // The generating event is set only when the column holds a value; otherwise the
            // property keeps the default of a new TVA.
            var fait = ligneTVA.Field<int?>(_echangeTVA.FaitGenerateurTvaId.ColumnName);
            if (fait.HasValue)
            {
                tvaCourante.FaitGenerateurTVA = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA)fait.Value;
            }
            tvaCourante.Libelle = ligneTVA.Field<string>(_echangeTVA.Libelle.ColumnName);

            // Cas où une ancienne ligne de TVA est d'un type différent de la ligne courante, il faut changer le type d'opération TVA et le type de taux TVA

            var typeCodeTVAAvantMiseANiveau = tvaCourante.TypeCodeTVA;
            var typeCodeTVAApresMiseANiveau = (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA)ligneTVA.Field<int>(_echangeTVA.TypeCodeTVAId.ColumnName);

            resultat.Merge(AlimenterTypeTauxTVA(tvaCourante, estEnAjout, listeTypeTaux, ligneTVA, typeCodeTVAAvantMiseANiveau, typeCodeTVAApresMiseANiveau));
            resultat.Merge(AlimenterTypeOperationTVA(tvaCourante, estEnAjout, listeTypeOperation, ligneTVA, typeCodeTVAAvantMiseANiveau, typeCodeTVAApresMiseANiveau));

            // On efface le FaitGenerateurTVA lorsque le type d'opération TVA diffère de celui de la TVA existante
            if (!estEnAjout
                && tvaCourante.TypeOperationTVA != null
                && resultTvaDb.Value != null
                && resultTvaDb.Value.TypeOperationTVA != null
                && !string.Equals(tvaCourante.TypeOperationTVA.Code, resultTvaDb.Value.TypeOperationTVA.Code))
            {
                tvaCourante.FaitGenerateurTVA = null;
            }

            // On affecte maintenant le TypeCodeTVA
            tvaCourante.TypeCodeTVA = typeCodeTVAApresMiseANiveau;
            resultat.Merge(RenseignerTVAAutoLiquidation(tvaCourante, ligneTVA));

            if (resultat.IsSuccess)
            {
                resultat.Value = tvaCourante;
            }

            return resultat;
        }

        /// <summary>
        /// Sets the operation type from the row's code, matched case-insensitively against the
        /// reference list. When the code is blank, the list is null or empty, or no match exists,
        /// the TVA falls back to InitialiserTypeOperationTVA. Only the no-match case adds a
        /// warning.
        /// </summary>
        private BusinessResult AlimenterTypeOperationTVA(TVA tvaCourante, bool estEnAjout, List<TypeOperationTVA> listeTypeOperation, IDataTransferContainerRow ligneTVACourante, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADest)
        {
            BusinessResult resultat = new BusinessResult();
            var typeOperationTVACode = ligneTVACourante.Field<string>(_echangeTVA.TypeOperationTVACode.ColumnName);

            if (!string.IsNullOrWhiteSpace(typeOperationTVACode))
            {
                if (!listeTypeOperation.IsNullOrEmpty())
                {
                    var typeOperationTVA = listeTypeOperation.FirstOrDefault(t => string.Equals(t.Code, typeOperationTVACode, StringComparison.OrdinalIgnoreCase));

                    if (typeOperationTVA == null)
                    {
                        resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeOperationTVAwwzInexistant", tvaCourante.Code, typeOperationTVACode);
                        // The warning carries the TVA code and the unknown operation code. The
                        // fallback may still leave the type copied from the database in place.
                        InitialiserTypeOperationTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
                    }
                    else
                    {
                        tvaCourante.TypeOperationTVA = typeOperationTVA;
                    }
                }
                else
                {
                    InitialiserTypeOperationTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
                }
            }
            else
            {
                InitialiserTypeOperationTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
            }

            return resultat;
        }

        /// <summary>
        /// Sets the rate type with the same rules as AlimenterTypeOperationTVA: case-insensitive
        /// match, a warning only for an unknown code, and a fallback for a blank code, an empty
        /// list or no match.
        /// </summary>
        private BusinessResult AlimenterTypeTauxTVA(TVA tvaCourante, bool estEnAjout, List<TypeTauxTVA> listeTypeTaux, IDataTransferContainerRow ligneTVACourante, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADest)
        {
            BusinessResult resultat = new BusinessResult();
            var typeTauxTVACode = ligneTVACourante.Field<string>(_echangeTVA.TypeTauxTVACodeId.ColumnName);

            if (!string.IsNullOrWhiteSpace(typeTauxTVACode))
            {
                if (!listeTypeTaux.IsNullOrEmpty())
                {
                    var typeTauxTVA = listeTypeTaux.FirstOrDefault(ty => string.Equals(ty.Code, typeTauxTVACode, StringComparison.OrdinalIgnoreCase));

                    if (typeTauxTVA == null)
                    {
                        resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TypeTauxTVAwwzInexistant", tvaCourante.Code, typeTauxTVACode);
                        InitialiserTypeTauxTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
                    }
                    else
                    {
                        tvaCourante.TypeTauxTVA = typeTauxTVA;
                    }
                }
                else
                {
                    InitialiserTypeTauxTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
                }
            }
            else
            {
                InitialiserTypeTauxTVA(tvaCourante, estEnAjout, typeCodeTVADepart, typeCodeTVADest);
            }
            return resultat;
        }

        /// <summary>
        /// Méthode permettant d'instancier un type d'opération sur une TVA
        /// </summary>
        /// <param name="tvaCourante">Tva courante</param>
        /// <param name="estEnAjout">Indique si la tva a été créée</param>
        /// <param name="typeCodeTVADepart">Type code TVA de départ</param>
        /// <param name="typeCodeTVADest">Type vode TVA de destination</param>
        private static void InitialiserTypeOperationTVA(TVA tvaCourante, bool estEnAjout, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADest)
        {
            // Example: an existing TVA whose type code stays the same keeps the operation type
            // read from the database. A new TVA, or one whose type code changes, gets a new empty
            // TypeOperationTVA instead.
            if (EstTVAInitialisable(estEnAjout, typeCodeTVADepart, typeCodeTVADest))
            {
                tvaCourante.TypeOperationTVA = new TypeOperationTVA();
            }
        }

        /// <summary>
        /// Méthode permettant d'instancier un type de taux sur une TVA
        /// </summary>
        /// <param name="tvaCourante">Tva courante</param>
        /// <param name="estEnAjout">Indique si la tva a été créée</param>
        /// <param name="typeCodeTVADepart">Type code TVA de départ</param>
        /// <param name="typeCodeTVADest">Type vode TVA de destination</param>
        private static void InitialiserTypeTauxTVA(TVA tvaCourante, bool estEnAjout, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADest)
        {
            // Same rule as for the operation type: an existing TVA whose type code is unchanged
            // keeps its database rate type.
            if (EstTVAInitialisable(estEnAjout, typeCodeTVADepart, typeCodeTVADest))
            {
                tvaCourante.TypeTauxTVA = new TypeTauxTVA();
            }
        }

        private static bool EstTVAInitialisable(bool estEnAjout, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA typeCodeTVADest)
        {
            // Example: an existing TVA moving from one type code to another gives false || true,
            // so it returns true. The same TVA with an unchanged type code and estEnAjout false
            // returns false.
            return estEnAjout || typeCodeTVADepart != typeCodeTVADest;
        }

        /// <summary>
        /// Links the autoliquidation TVA named in the row, only when the code is non-empty and the
        /// rules allow autoliquidation for this TVA. It looks first among the TVAs kept in this
        /// batch, then in the database. Each candidate must have an operation type flagged
        /// EstTvaAutoLiquidation; otherwise the link stays unset and no warning is added.
        /// </summary>
        private BusinessResult RenseignerTVAAutoLiquidation(TVA tvaCourante, IDataTransferContainerRow ligneTVA)
        {
            BusinessResult resultat = new BusinessResult();
            var codeTVAAutoliquidation = ligneTVA.Field<string>(_echangeTVA.TVAAutoLiquidationCode.ColumnName);
            if (!string.IsNullOrEmpty(codeTVAAutoliquidation) && ParametrageTVARules.EstSaisieAutoLiquidationPossible(tvaCourante))
            {
                // On recherche d'abord la TVA d'autoliquidation parmi les TVA ajoutées durant la mise à niveau
                var tvaAutoLiquidation = ListeTVAAjoutee.Find(t => string.Equals(t.Code, codeTVAAutoliquidation));
                if (tvaAutoLiquidation != null && tvaAutoLiquidation.TypeOperationTVA != null && tvaAutoLiquidation.TypeOperationTVA.EstTvaAutoLiquidation)
                {
                    tvaCourante.TVAAutoLiquidationId = tvaAutoLiquidation.Id;
                }
                else
                {
                    // On sélectionne la tva d'autoliquidation depuis la base de données
                    var resultTVAAutoLiquidation = Fournisseur.DonnerTVA(tvaCourante.DossierId, ligneTVA.Field<string>(_echangeTVA.TVAAutoLiquidationCode.ColumnName));
                    resultat.Merge(resultTVAAutoLiquidation);
                    // A TVA that exists but whose operation type is not an autoliquidation type is
                    // ignored, and TVAAutoLiquidationId keeps its previous value.
                    if (resultTVAAutoLiquidation.IsSuccess && resultTVAAutoLiquidation.Value != null && resultTVAAutoLiquidation.Value.TypeOperationTVA != null && resultTVAAutoLiquidation.Value.TypeOperationTVA.EstTvaAutoLiquidation)
                    {
                        tvaCourante.TVAAutoLiquidationId = resultTVAAutoLiquidation.Value.Id;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Maps one child row to a TVAExo tied to the parent's Id. The row's start and end dates
        /// resolve the exercise, and the account number is then resolved within that exercise.
        /// </summary>
        private BusinessResult<TVAExo> LigneTVAExoVersEntiteTVAExo(IDataTransferContainerRow ligneTVAExo, Guid dossierId, Guid tvaId)
        {
            BusinessResult<TVAExo> resultat = new BusinessResult<TVAExo>();
            TVAExo tvaExoCourante = new TVAExo { TVAId = tvaId };

            var resultExercice = Fournisseur.DonnerExercice(dossierId, ligneTVAExo.Field<DateTime>(_echangeTVAExo.DtDebutExo.ColumnName), ligneTVAExo.Field<DateTime>(_echangeTVAExo.DtFinExo.ColumnName));
            resultat.Merge(resultExercice);
            // The account and the free rate are read only when an exercise is found.
            if (resultExercice.IsSuccess && resultExercice.Value != null)
            {
                tvaExoCourante.ExerciceId = resultExercice.Value.Id;

                // The account number is looked up with the dossier's account number length from
                // Definition, loading main data only.
                var resultCompte = Fournisseur.DonnerCompte(dossierId, tvaExoCourante.ExerciceId, ligneTVAExo.Field<string>(_echangeTVAExo.CompteNumero.ColumnName), (int)Definition.TailleNumeroCompte, NiveauContenuCompte.DonneesPrincipales);
                resultat.Merge(resultCompte);
                if (resultCompte.IsSuccess && resultCompte.Value != null)
                {
                    tvaExoCourante.CompteId = resultCompte.Value.Id;
                }
                tvaExoCourante.TauxLibre = ligneTVAExo.Field<decimal?>(_echangeTVAExo.TauxLibre.ColumnName);
            }

            // Value is set whenever the merged results report success, even when no exercise or
            // account was found, so ExerciceId or CompteId can keep their default values.
            if (resultat.IsSuccess)
            {
                resultat.Value = tvaExoCourante;
            }

            return resultat;
        }
        #endregion
    }
}
