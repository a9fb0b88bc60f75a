using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Dto = Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Gère l'intégration des taux bancaire et des taux fiscaux
    /// </summary>
    public class IntegrateurTauxBancaireFiscal
    {
        private const string _tableTempo = "#TempTauxConversion";

        private DataTable _dataTableTaux;

        /// <summary>
        /// Créer la table en mémoire puis l'alimenter
        /// (en colonnes avec les noms de colonnes qui matchent avec la table de base)
        /// </summary>
        private void InitialiserDataTablePourImport()
        {
            if (_dataTableTaux == null)
            {
                _dataTableTaux = new DataTable() {Locale = CultureInfo.InvariantCulture};

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.DomaineId.Name, typeof(int)));

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.Date.Name, typeof(DateTime)));

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdDepart.Name, typeof(string)));

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdArrivee.Name, typeof(string)));

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxBancaire.Name, typeof(decimal)));

                _dataTableTaux.Columns.Add(new DataColumn(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxFiscal.Name, typeof(decimal)));
            }
            else
            {
                // Clear removes the rows but keeps the columns, so the schema is built only once
                // per instance.
                _dataTableTaux.Clear();
            }
        }

        /// <summary>
        /// Créer la table tempo identique à la table finale avec retrait:
        ///     - des index
        /// et ajout d'index clustered optimal pour le merge vers la table finale
        /// </summary>
        /// <param name="commande">Commande associée à la connexion</param>
        private static void CreerTableTempo(DataAccessCommand commande)
        {
            // SELECT INTO with a predicate that is always false copies the column layout of the
            // rate table and no rows. The clustered index on the four key columns matches the ON
            // clause of the MERGE.
            StringBuilder sb = new StringBuilder(
                string.Format(CultureInfo.CurrentCulture,
                              "SELECT * INTO {0} FROM {1} WHERE 1=2",
                              _tableTempo,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                                 .TauxConversion.SqlName));

            sb.AppendLine(
                string.Format(CultureInfo.CurrentCulture,
                              "CREATE CLUSTERED INDEX IDX_TempTauxConversion ON {0} ({1}, {2}, {3}, {4});",
                              _tableTempo,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.DomaineId.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.Date.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdDepart.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdArrivee.Name));

            commande.CommandText = sb.ToString();

            commande.ExecuteNonQuery();
        }

        /// <summary>
        /// Supprimer la table tempo
        /// </summary>
        /// <param name="commande">Commande associée à la connexion</param>
        private static void SupprimerTableTempo(DataAccessCommand commande)
        {
            // The temporary table lasts as long as the connection, which the session may keep
            // open. It is therefore dropped explicitly, and Integrer calls this from a finally
            // block.
            commande.CommandText = string.Format(CultureInfo.CurrentCulture, "DROP TABLE {0}", _tableTempo);

            commande.ExecuteNonQuery();
        }

        /// <summary>
        /// Mettre à jour les taux bancaires et fiscaux pour une devise donnée dans le dico des taux
        /// pour l'intégration, si le taux provenant du fichier est différent de zéro
        /// et si le taux en base est nul
        /// </summary>
        /// <param name="tauxBancaireFiscal">Taux bancaire et fiscal à traiter</param>
        /// <param name="domaineId">Domaine de taux</param>
        /// <param name="listDevise">Liste des devises</param>
        /// <param name="dicoTaux">Dictionnaire des taux</param>
        private void TraiterTauxBancaireFiscal(
            TauxBancaireFiscal tauxBancaireFiscal,
            int domaineId,
            List<Devise> listDevise,
            Dictionary<string, TauxBancaireFiscal> dicoTaux)
        {
            // Lines whose target currency is not among the currencies read for the period are
            // dropped silently.
            if (listDevise.Exists(d => d.Id == tauxBancaireFiscal.DeviseArrivee))
            {
                TauxBancaireFiscal taux;

                if (dicoTaux.TryGetValue(DevisesRules.ObtenirKeyDicoPourImport(tauxBancaireFiscal), out taux))
                {
                    // Mise à jour du taux et donc de la source de taux
                    // si le taux en base est null
                    // et si le taux provenant du fichier importé est différent de zéro
                    bool tauxModifie = false;

                    if (tauxBancaireFiscal.TauxBancaire != 0 && taux.TauxBancaire == null)
                    {
                        taux.TauxBancaire = tauxBancaireFiscal.TauxBancaire;
                        tauxModifie = true;
                    }

                    if (tauxBancaireFiscal.TauxFiscal != 0 && taux.TauxFiscal == null)
                    {
                        taux.TauxFiscal = tauxBancaireFiscal.TauxFiscal;
                        tauxModifie = true;
                    }

                    if (tauxModifie)
                    {
                        AlimenterDataTable(domaineId, taux);
                    }
                }
                else
                {
                    // A key that is not in the stored rates is staged exactly as it came from the
                    // file, with both rates, and the MERGE then inserts it.
                    AlimenterDataTable(domaineId, tauxBancaireFiscal);
                }
            }
        }

        /// <summary>
        /// Insérer les données dans la table temporaire
        /// </summary>
        /// <param name="commande">Commande associée à la connexion</param>
        private void InsererDonneesDansTableTempo(DataAccessCommand commande)
        {
            // The bulk copy opens on the command's own connection. A # temporary table is visible
            // only to the connection that created it, so the copy has to use that same connection.
            using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(commande.Connection.CurrentConnection))
            {
                sqlBulkCopy.DestinationTableName = _tableTempo;

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.DomaineId.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.DomaineId.Name);

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.Date.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.Date.Name);

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdDepart.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdDepart.Name);

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdArrivee.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.CurrencyIdArrivee.Name);

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxBancaire.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxBancaire.Name);

                sqlBulkCopy.ColumnMappings.Add(
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxFiscal.Name,
                    CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>
                        .Instance.TauxConversion.TauxFiscal.Name);

                sqlBulkCopy.WriteToServer(_dataTableTaux);
            }
        }

        /// <summary>
        /// Alimenter la table taux tempo à partir des données des taux bancaires avec les taux fiscaux
        /// </summary>
        /// <param name="domaineId">Domaine de taux</param>
        /// <param name="tauxBancaireFiscal">Taux bancaire et fiscale à insérer</param>
        private void AlimenterDataTable(int domaineId, TauxBancaireFiscal tauxBancaireFiscal)
        {
            // A null rate is written as DBNull, because DataTable cannot store a null Nullable
            // value.
            DataRow row = _dataTableTaux.NewRow();

            row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.DomaineId.Name] = domaineId;
            row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.Date.Name] = tauxBancaireFiscal.Date;
            row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.CurrencyIdDepart.Name] = tauxBancaireFiscal.DeviseDepart;
            row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.CurrencyIdArrivee.Name] = tauxBancaireFiscal.DeviseArrivee;

            if (tauxBancaireFiscal.TauxBancaire.HasValue)
            {
                row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.TauxBancaire.Name] = tauxBancaireFiscal.TauxBancaire;
            }
            else
            {
                row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.TauxBancaire.Name] = DBNull.Value;
            }

            if (tauxBancaireFiscal.TauxFiscal.HasValue)
            {
                row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.TauxFiscal.Name] = tauxBancaireFiscal.TauxFiscal;
            }
            else
            {
                row[CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance.TauxConversion.TauxFiscal.Name] = DBNull.Value;
            }

            _dataTableTaux.Rows.Add(row);
        }

        /// <summary>
        /// Merge de la table tempo vers la table finale
        /// </summary>
        /// <param name="commande">Commande associée à la connexion</param>
        private static void MergeTableTempoVersTableFinale(DataAccessCommand commande)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format(CultureInfo.CurrentCulture,
                                        "MERGE {0} AS T USING {1} AS S",
                                        CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                                           .TauxConversion.SqlName,
                                        _tableTempo));

            sb.AppendLine(
                string.Format(CultureInfo.CurrentCulture,
                              "ON T.{0} = S.{0} AND T.{1} = S.{1} AND T.{2} = S.{2} AND T.{3} = S.{3}",
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.DomaineId.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.Date.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdDepart.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdArrivee.Name));

            // Keys that are missing in the target table are inserted with both rates exactly as
            // staged, including any nulls.
            sb.AppendLine("WHEN NOT MATCHED BY TARGET THEN");

            sb.AppendLine(
                string.Format(CultureInfo.CurrentCulture,
                              "INSERT ({0}, {1}, {2}, {3}, {4}, {5}) VALUES (S.{0}, S.{1}, S.{2}, S.{3}, S.{4}, S.{5})",
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.DomaineId.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.Date.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdDepart.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.CurrencyIdArrivee.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.TauxBancaire.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.TauxFiscal.Name));

            // A matched row has both rates overwritten. This is why staged rows carry the full
            // stored pair and not only the value that changed.
            sb.AppendLine("WHEN MATCHED THEN");

            sb.AppendLine(
                string.Format(CultureInfo.CurrentCulture,
                              "UPDATE SET T.{0}=S.{0}, T.{1}=S.{1}",
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.TauxBancaire.Name,
                              CFGIPDataAccessSchemaDescriptionBase<Dto.DbDescription.SchemaCFGIP>.Instance
                                                           .TauxConversion.TauxFiscal.Name));

            sb.AppendLine(";");

            commande.CommandText = sb.ToString();

            commande.ExecuteNonQuery();
        }

        /// <summary>
        /// Intégrer les fichiers des taux bancaires et fiscaux
        /// </summary>
        /// <param name="domaineId">Domaine de taux</param>
        /// <param name="listTauxBancaireFiscal">Liste des taux bancaires et fiscaux à intégrer</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date fin</param>
        /// <param name="codeDeviseBase">Code devise de base</param>
        /// <returns>Résultat de la méthode</returns>
        public BusinessResult Integrer(int domaineId, List<TauxBancaireFiscal> listTauxBancaireFiscal,
                                       DateTime dateDebut, DateTime dateFin, string codeDeviseBase)
        {
            // The import runs only when the currencies for the period are read without error, the
            // list is not empty, and the base currency is in it. Otherwise nothing is written and
            // the result is returned without an error being added for that case.
            BusinessResult result = new BusinessResult();

            BusinessResult<List<Devise>> resultDevises = DevisesDalSql.LireListeDevise(NiveauContenuDevise.TauxDansInterval,
                                                                                       dateDebut, dateFin);
            result.Merge(resultDevises);

            if (result.IsSuccess && !resultDevises.Value.IsNullOrEmpty())
            {
                Devise devise = resultDevises.Value.Find(d => d.Id == codeDeviseBase);

                if (devise != null)
                {
                    InitialiserDataTablePourImport();

                    // All the SQL below runs in one session. Its work is completed only when the
                    // result is still a success after the merge.
                    using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
                    {
                        using (DataAccessCommand commande = session.CreateSqlCommand(string.Empty))
                        {
                            // Créer la table tempo
                            CreerTableTempo(commande);

                            // The try starts after the table exists, so the finally block only
                            // drops a table that was actually created.
                            try
                            {
                                // Récupérer les actuels taux tels qu'en base
                                Dictionary<string, TauxBancaireFiscal> dicoTaux =
                                    ObtenirDicoTaux(devise.ListeTauxBancaireFiscaux);

                                // puis pour chaque taux à importer
                                // mettre à jour les taux en base
                                // en faisant attention à ce que :
                                // - si le taux du fichier vaut 0 on ne met pas à jour le taux en base
                                // - si le taux en base n'est pas nul on ne met pas à jour le taux
                                foreach (TauxBancaireFiscal tauxBancaireFiscal in listTauxBancaireFiscal)
                                {
                                    TraiterTauxBancaireFiscal(tauxBancaireFiscal, domaineId, resultDevises.Value, dicoTaux);
                                }

                                InsererDonneesDansTableTempo(commande);

                                // Exécuter le merge avec la table definitive
                                MergeTableTempoVersTableFinale(commande);
                            }
                            finally
                            {
                                // Nettoyer la table tempo même si on a des exceptions puisque le objet command
                                // sera perdu mais pas la session
                                SupprimerTableTempo(commande);
                            }
                        }

                        if (result.IsSuccess)
                        {
                            // If this call is skipped, the session is disposed without being
                            // completed.
                            session.Complete();
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Récupérer un dictionnaire des taux en base pour faciliter la comparaison en cœur applicatif
        /// avec les taux à importer
        /// </summary>
        /// <param name="listeTauxBancaireFiscal">Liste des taux bancaires et fiscaux</param>
        /// <returns>Dictionnaire des taux pour la devise en cours</returns>
        private static Dictionary<string, TauxBancaireFiscal> ObtenirDicoTaux(
            List<TauxBancaireFiscal> listeTauxBancaireFiscal)
        {
            // The keys come from DevisesRules.ObtenirKeyDicoPourImport, which is the same function
            // used to look up file lines. Both sides must therefore build keys the same way.
            Dictionary<string, TauxBancaireFiscal> dicoTaux = new Dictionary<string, TauxBancaireFiscal>();

            foreach (TauxBancaireFiscal taux in listeTauxBancaireFiscal)
            {
                // Dictionary.Add throws if two stored rates produce the same import key.
                dicoTaux.Add(DevisesRules.ObtenirKeyDicoPourImport(taux), taux);
            }

            return dicoTaux;
        }
    }
}
