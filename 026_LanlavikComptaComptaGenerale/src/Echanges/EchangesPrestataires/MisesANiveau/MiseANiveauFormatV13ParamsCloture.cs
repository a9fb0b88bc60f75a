/*
 * Turns the single V13 closing-parameters row into a ClotureParam entity, added under the entity
 * name. The fiscal year is found from the row's start and end dates within the definition's
 * dossier. The method stops with no entity when that lookup fails, when the year already has a
 * closing date, or when its state is CloturePeriodesHorsCloture. Otherwise it copies the flags,
 * journal codes and result amounts, then builds the reversal-journal and A-N account lists from
 * the row's child rows.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise à niveau du format V13 au format V15 pour les paramètres de clôture de l'échange Prestataire.
    /// </summary>
    public class MiseANiveauFormatV13ParamsCloture : MiseANiveauFormatV13EchangePrestBase
    {
        #region Attributs

        /// <summary>
        /// Give the table, entity and column names of the closing parameters and their two child
        /// tables; all three are created in the constructor.
        /// </summary>
        private EchangeParamsCloture _echangeParamCloture;
        private EchangeParamsClotureJnlExtourne _echangeParamClotureJnlExtourne;
        private EchangeParamsClotureCptAN _echangeParamClotureCptAN;

        #endregion Attributs

        #region Constructeur

        /// <summary>
        /// Constructeur de la classe MiseANiveauFormatV13ParamClôture.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <param name="definition">Définition de l'échange.</param>
        public MiseANiveauFormatV13ParamsCloture(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
            _echangeParamCloture = new EchangeParamsCloture();
            _echangeParamClotureCptAN = new EchangeParamsClotureCptAN();
            _echangeParamClotureJnlExtourne = new EchangeParamsClotureJnlExtourne();
        }

        #endregion Constructeur

        #region Méthodes Publiques

        /// <summary>
        /// Méthode de mise à niveau du conteneur de paramètres de clôture.
        /// </summary>
        /// <param name="conteneur">Conteneur d'échanges.</param>
        /// <returns>BusinessResult.</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // All the work is delegated to the private converter.
            return ConteneurParamClotureVersEntiteParamCloture(conteneur);
        }

        #endregion Méthodes Publiques

        #region Méthodes privées

        private BusinessResult ConteneurParamClotureVersEntiteParamCloture(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // Exactly one parameters row is required; a null container, an empty table or several
            // rows give a successful result with no entity.
            if (conteneur != null && conteneur.RowCount(_echangeParamCloture.NomTable) == 1)
            {
                Periodes.Exercices.ClotureParam paramCloture = new Periodes.Exercices.ClotureParam();

                // Index 0 is always present here, because the row count was just checked to be 1.
                IDataTransferContainerRow ligneParamCloture = conteneur[_echangeParamCloture.NomTable].ToList()[0];

                // The dossier comes from the exchange definition, not from the row, and is used
                // for the fiscal-year lookup.
                paramCloture.DossierId = Definition.DossierId;
                BusinessResult<Periodes.Exercices.Exercice> exoResu = this.Fournisseur.DonnerExercice(paramCloture.DossierId, ligneParamCloture.Field<DateTime>(_echangeParamCloture.DtDebutExo.ColumnName), ligneParamCloture.Field<DateTime>(_echangeParamCloture.DtFinExo.ColumnName));

                resultat.Merge(exoResu);
                if (exoResu.IsSuccess && exoResu.Value != null)
                {
                    paramCloture.ExerciceId = exoResu.Value.Id;
                }
                else
                {
                    // A failed lookup, or one that finds no year, returns the merged result (which
                    // carries any error) before any parameter is copied.
                    return resultat;
                }

                DateTime? dtCloture = exoResu.Value.DtCloture;
                // A year that is already closed, or in state CloturePeriodesHorsCloture, returns
                // without an error and without an entity, so its parameters are not imported.
                if (dtCloture != null || exoResu.Value.EtatExerciceId == Periodes.Enumerations.EtatExercice.CloturePeriodesHorsCloture)
                {
                    return resultat;
                }

                // Flags are read as non-nullable bool, while the journal codes are strings and may
                // be null.
                paramCloture.EstReportAN = ligneParamCloture.Field<bool>(_echangeParamCloture.EstReportAN.ColumnName);
                paramCloture.CodeJournalAN = ligneParamCloture.Field<string>(_echangeParamCloture.CodeJnlAN.ColumnName);
                paramCloture.EstReportQtes = ligneParamCloture.Field<bool>(_echangeParamCloture.EstReportQtes.ColumnName);
                paramCloture.EstDetailMvtNonLettres = ligneParamCloture.Field<bool>(_echangeParamCloture.EstDetailMvtNonLettres.ColumnName);
                paramCloture.EstDetailMvtNonPointes = ligneParamCloture.Field<bool>(_echangeParamCloture.EstDetailMvtNonPointes.ColumnName);
                paramCloture.EstSupprCptesNonUtilises = ligneParamCloture.Field<bool>(_echangeParamCloture.EstSupprCptesNonUtilises.ColumnName);
                paramCloture.EstSupprActisNonUtilisees = ligneParamCloture.Field<bool>(_echangeParamCloture.EstSupprActisNonUtilisees.ColumnName);
                paramCloture.EstPassageExtournes = ligneParamCloture.Field<bool>(_echangeParamCloture.EstPassageExtournes.ColumnName);
                paramCloture.EstReportValeursQteAna = ligneParamCloture.Field<bool>(_echangeParamCloture.EstReportValeursQteAna.ColumnName);
                paramCloture.EstReportRepartAna = ligneParamCloture.Field<bool>(_echangeParamCloture.EstReportRepartAna.ColumnName);
                paramCloture.EstReportVEC = ligneParamCloture.Field<bool>(_echangeParamCloture.EstReportVEC.ColumnName);
                paramCloture.EstRecopieParamStocks = ligneParamCloture.Field<bool>(_echangeParamCloture.EstRecopieParamStocks.ColumnName);
                paramCloture.EstAffectationResultat = ligneParamCloture.Field<bool>(_echangeParamCloture.EstAffectationResult.ColumnName);
                paramCloture.CodeJournalResultatMixte = ligneParamCloture.Field<string>(_echangeParamCloture.CodeJnlResultMixte.ColumnName);
                paramCloture.CodeJournalResultatFiscal = ligneParamCloture.Field<string>(_echangeParamCloture.CodeJnlResultFiscal.ColumnName);
                paramCloture.CodeJournalResultatGestion = ligneParamCloture.Field<string>(_echangeParamCloture.CodeJnlResultGest.ColumnName);
                // The fiscal and management results stay nullable, so a missing amount remains
                // null rather than zero.
                paramCloture.ResultFisc = ligneParamCloture.Field<decimal?>(_echangeParamCloture.ResultFisc.ColumnName);
                paramCloture.ResultGest = ligneParamCloture.Field<decimal?>(_echangeParamCloture.ResultGest.ColumnName);

                // The list is created before reading the child rows, so a parameter set with no
                // reversal journal gets an empty list, not null.
                paramCloture.ListeJnlExtourne = new List<string>();
                foreach (var ligneClotureJnlExtourne in conteneur.GetChildRowsAsList(ligneParamCloture, _echangeParamClotureJnlExtourne.NomTable))
                {
                    paramCloture.ListeJnlExtourne.Add(ligneClotureJnlExtourne.Field<string>(_echangeParamClotureJnlExtourne.Journal.ColumnName));
                }

                // The A-N accounts come from the child rows of the same parameters row, one
                // account code per row.
                paramCloture.ListeCptAN = new List<string>();
                foreach (var ligneClotureCptAN in conteneur.GetChildRowsAsList(ligneParamCloture, _echangeParamClotureCptAN.NomTable))
                {
                    paramCloture.ListeCptAN.Add(ligneClotureCptAN.Field<string>(_echangeParamClotureCptAN.Compte.ColumnName));
                }

                // The complete ClotureParam object becomes the only value of the new entity row.
                conteneur.AddRow(_echangeParamCloture.NomEntite, new object[] { paramCloture });
            }

            return resultat;
        }
        #endregion Méthodes privées
    }
}
