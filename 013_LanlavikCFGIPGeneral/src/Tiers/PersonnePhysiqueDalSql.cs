/*
 * Reads and writes natural-person records in SQL Server, scoped to the current domain taken from
 * ServiceContext. Writes go through stored procedures: EnregistrerPersonnesPhysiques saves the
 * tiers part, checks whether the person exists, then calls the modify or add procedure for each
 * person inside one TransactionScope; photo and deletion have their own procedures. Reads start
 * from the SELECT built by GetSqlLirePersonnePhysique, append a user join and filters, and map
 * each row with RemplirPersonnePhysique. The persons then pass through
 * CompleterListePersonnePhysique, which attaches bank accounts, full users and countries. The
 * remaining methods run maintenance queries on the last-description reference and a batch update
 * of fiscal numbers, and a BusinessResult carried through the calls decides whether each session
 * or scope is completed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Transactions;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Microsoft.SqlServer.Server;
#endregion

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Couche DAL spécifique (SQL) aux personnes physiques.
    /// </summary>
    public static class PersonnePhysiqueDalSql
    {
        #region Internal Methodes

        /// <summary>
        /// Modifier la photo d'une personne physique
        /// </summary>
        /// <param name="personnePhysique">Personne physique</param>
        /// <param name="connexion">Connexion en cours</param>
        /// <returns>Résultat métier</returns>
        internal static BusinessResult ModifierPhotoPersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion)
        {
            // result
            var br = new BusinessResult();

            // A null person returns the new result untouched, before any session is opened, so the
            // photo procedure is not run at all.
            if (personnePhysique == null)
            {
                return br;
            }

            // Création de la session CFGIP 
            using (var cfgipSession = new CFGIPDataAccessSession(connexion, br))
            {
                // The procedure gets three parameters: @Photo, the current domain and the tiers
                // id. The session is built on the caller's connexion and on br, and br is read
                // after the command to decide completion.
                using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand("CFGIP.PersonnePhysiquePhotoModifier"))
                {
                    // On rentre les paramètres
                    if (personnePhysique.Photo != null)
                    {
                        // Both branches add @Photo, so the procedure always receives that
                        // parameter; it carries the photo bytes here and null in the else branch.
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter("@Photo", personnePhysique.Photo));
                    }
                    else
                    {
                        byte[] params1 = null;
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter("@Photo", params1));
                    }
                    // The domain id comes from the ambient ServiceContext, not from the person, so
                    // the update acts inside the current domain. Parameter names come from the
                    // PersonnePhysique table description rather than from literals.
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.Name, personnePhysique.Id);

                    // Lancement de la requête
                    cmd.ExecuteNonQuery();

                }  // Normalement non atteint en cas d'exception
                // Completion depends on br after the command has run; a failure recorded in br
                // leaves the session disposed without Complete.
                if (br.IsSuccess) cfgipSession.Complete();
            }
            return br;
        }
        /// <summary>
        /// Enregistrer la personne physique
        /// </summary>
        /// <param name="personnePhysique">Personne physique</param>
        /// <param name="connexion">Connexion en cours</param>
        /// <param name="businessResult">Résultat métier</param>
        internal static void EnregistrerPersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // Wraps the single person in a one-item list, so a single save shares the batch path:
            // its transaction, connection handling and existence check. A null person becomes a
            // list holding one null entry, which the loop hands to TiersDalSql.EnregistreTiers.
            EnregistrerPersonnesPhysiques(new List<PersonnePhysique> { personnePhysique }, connexion, businessResult);
        }
        /// <summary>
        /// Enregistrer la liste des personnes physiques
        /// </summary>
        /// <param name="listePersonnesPhysiques">Personne physique</param>
        /// <param name="connexion">Connexion en cours</param>
        /// <param name="businessResult">Résultat métier</param>
        internal static void EnregistrerPersonnesPhysiques(List<PersonnePhysique> listePersonnesPhysiques, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null or empty list returns at once. businessResult is left untouched, and neither
            // a transaction nor a connection is opened.
            if (listePersonnesPhysiques == null || listePersonnesPhysiques.Count == 0)
            {
                return;
            }
            // Every person of the list is written inside one TransactionScope. scope.Complete is
            // reached only when every step succeeded, so a failure on the third of five persons
            // also rolls back the first two when the scope is disposed.
            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                // With no connexion from the caller, a new Connect is created here and used for
                // every later call of the batch.
                if (connexion == null)
                {
                    connexion = new Progiciel.Data.Connect();
                }
                // The initial state is kept so that the finally block closes only a connection
                // this method opened; a connection the caller had already opened stays open for
                // the caller.
                var etat = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }
                try
                {

                    // For each person the tiers row is saved first, then the person row, with
                    // PersonnePhysiqueExiste choosing between the update and the insert procedure.
                    // The loop stops at the first failure recorded in businessResult, and later
                    // persons are not processed.
                    foreach (PersonnePhysique personnePhysique in listePersonnesPhysiques)
                    {
                        // This test sits at the top of the loop, so a failure already present in
                        // businessResult on entry also skips every person.
                        if (!businessResult.IsSuccess) break;

                        // The shared tiers data goes through TiersDalSql with the same connexion
                        // and result. A failure there prevents the person-specific step below.
                        TiersDalSql.EnregistreTiers(personnePhysique, connexion, businessResult);

                        if (businessResult.IsSuccess)
                        {
                            // Avant d'enregister, on verifie si la personne physique existe deja
                            bool existePersonnePhysique = PersonnePhysiqueExiste(personnePhysique.Id, connexion, businessResult);
                            // A failed existence check ends the batch before any add or modify
                            // call, because the returned boolean cannot be relied on once
                            // businessResult reports failure.
                            if (!businessResult.IsSuccess) break;
                            // An existing row, meaning a count of exactly one in
                            // PersonnePhysiqueExiste, goes to ModifiePersonnePhysique. Any other
                            // case, including an empty id, goes to AjoutePersonnePhysique.
                            if (existePersonnePhysique)
                            {
                                ModifiePersonnePhysique(personnePhysique, connexion, businessResult);
                            }
                            else
                            {
                                AjoutePersonnePhysique(personnePhysique, connexion, businessResult);
                            }
                        }
                    }
                }
                finally
                {
                    // The connection is closed only when it was closed on entry, whether the loop
                    // ended normally, broke on a failure or threw.
                    if (etat == ConnectionState.Closed)
                        connexion.Close();
                }

                // The commit happens only on overall success. Otherwise, disposing the scope
                // without Complete rolls back every tiers and person write of the batch.
                if (businessResult.IsSuccess)
                    scope.Complete();
            }
        }

        /// <summary>
        /// Modification d'une personne physique
        /// </summary>
        /// <param name="personnePhysique">La personne physique</param>
        /// <param name="connexion">Connection courante</param>
        /// <param name="businessResult">Résultat business</param>
        private static void ModifiePersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // Nothing is sent when businessResult already reports a failure, so several calls can
            // be chained on one result without a check between them.
            if (businessResult.IsSuccess)
            {
                // Création de la session CFGIP 
                using (var cfgipSession = new CFGIPDataAccessSession(connexion, businessResult))
                {

                    // On stocke les descriptions sous forme de procédure stockée
                    DbDescription.CFGIPProcStoPersonnePhysiqueModifieV2 procStock = DbDescription.DbDescription.CFGIP.ProcStoPersonnePhysiqueModifieV2;
                    // Parameters are bound through the field objects of the procedure description,
                    // so a renamed procedure parameter is changed in that description. Optional
                    // values (title, countries, last-description date, phone data, address) are
                    // set only when present; a parameter not set here is simply absent from the
                    // call.
                    using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand(procStock.SqlName))
                    {
                        // On rentre les paramètres
                        cmd.SetParam(procStock.DomaineId, ServiceContext.Current.DomainId);
                        cmd.SetParam(procStock.TiersId, personnePhysique.Id);
                        // Read before the null check below. A null Description sends a null date.
                        cmd.SetParam(procStock.ADate, personnePhysique.Description?.DateDescription);
                        cmd.SetParam(procStock.Nir, personnePhysique.Nir);
                        cmd.SetParam(procStock.CleControleNir, personnePhysique.CleControleNir);
                        cmd.SetParam(procStock.Prenom, personnePhysique.Prenom);
                        cmd.SetParam(procStock.NomNaissance, personnePhysique.NomNaissance);
                        cmd.SetParam(procStock.DateNaissance, personnePhysique.DateNaissance);
                        cmd.SetParam(procStock.CommuneNaissance, personnePhysique.CommuneNaissance);
                        cmd.SetParam(procStock.CodeInseeCommuneNaissance, personnePhysique.CodeInseeCommuneNaissance);
                        cmd.SetParam(procStock.DepartementNaissance, personnePhysique.DepartementNaissance);
                        cmd.SetParam(procStock.DepartementNaissanceId, personnePhysique.DepartementNaissanceId);
                        cmd.SetParam(procStock.NumeroFiscal, personnePhysique.NumeroFiscal);

                        // The last-description reference is set to the person's own id. The read
                        // query joins descriptions on DerniereDescriptionPersonnePhysiqueId and
                        // DerniereDescriptionADate, so the description row is found by the person
                        // tiers id plus its date. An empty id leaves the parameter out.
                        if (!personnePhysique.Id.IsNullOrEmpty())
                        {
                            cmd.SetParam(procStock.DerniereDescriptionPersonnePhysiqueId, personnePhysique.Id);
                        }
                        // DateTime.MinValue stands for an unset description date, so a null
                        // description and a MinValue date both leave DerniereDescriptionADate out
                        // of the call.
                        if (personnePhysique.Description != null && personnePhysique.Description.DateDescription != DateTime.MinValue)
                        {
                            cmd.SetParam(procStock.DerniereDescriptionADate, personnePhysique.Description.DateDescription);
                        }
                        // A birth country is sent only when it has a non-blank id; a Pays object
                        // whose id is empty or whitespace counts as no country.
                        if (personnePhysique.PaysNaissance != null && !string.IsNullOrWhiteSpace(personnePhysique.PaysNaissance.Id))
                        {
                            cmd.SetParam(procStock.PaysNaissanceId, personnePhysique.PaysNaissance.Id);
                        }
                        cmd.SetParam(procStock.Photo, personnePhysique.Photo);
                        // Sexe is a nullable enum. The cast to short? sends null for an unknown
                        // sex and the underlying number otherwise, which RemplirPersonnePhysique
                        // casts back to Sexe when reading.
                        cmd.SetParam(procStock.Sexe, (short?)personnePhysique.Sexe);
                        cmd.SetParam(procStock.DateDeces, personnePhysique.DateDeces);
                        cmd.SetParam(procStock.DateDebutActivite, personnePhysique.DateDebutActivite);

                        // Without a Coordonnees object, none of the three contact parameters is
                        // set. Fax and web site are not part of this call, even though the read
                        // query loads them.
                        if (personnePhysique.Coordonnees != null)
                        {
                            // Coordonnées tél. et Email
                            cmd.SetParam(procStock.TelephoneFixe, personnePhysique.Coordonnees.TelephoneFixe);
                            cmd.SetParam(procStock.TelephonePortable, personnePhysique.Coordonnees.TelephonePortable);
                            cmd.SetParam(procStock.Email, personnePhysique.Coordonnees.Email);
                        }

                        // Est ce que l'adresse est nulle ?
                        bool estAdresseNulle = true;


                        // Description de la personne physique
                        if (personnePhysique.Description != null)
                        {
                            // The two flags tell the procedure which parameter blocks were
                            // supplied. For example, a description with no Adresse sends
                            // EstDescriptionPersonneNulle = false and EstAdresseNulle = true.
                            cmd.SetParam(procStock.EstDescriptionPersonneNulle, false);
                            // Titre is a nullable Guid. It is sent only when it holds a non-empty
                            // Guid, so Guid.Empty is treated like no title.
                            if (personnePhysique.Description.Titre != null && !personnePhysique.Description.Titre.Value.IsNullOrEmpty())
                            {
                                cmd.SetParam(procStock.TitreId, personnePhysique.Description.Titre);
                            }
                            cmd.SetParam(procStock.NomUsage, personnePhysique.Description.NomUsage);
                            cmd.SetParam(procStock.EstTenuSurIsapaye, personnePhysique.Description.EstTenuSurIsapaye);
                            // SituationFamiliale is sent as short?, like Sexe. RegimeMatrimonial
                            // and StatutConjoint are passed as they are, and
                            // RemplirPersonnePhysique reads all three back as Int16 before casting
                            // them to their enums.
                            cmd.SetParam(procStock.SituationFamiliale, (short?)personnePhysique.Description.SituationFamiliale);
                            cmd.SetParam(procStock.RegimeMatrimonialId, personnePhysique.Description.RegimeMatrimonial);
                            cmd.SetParam(procStock.StatutConjointId, personnePhysique.Description.StatutConjoint);
                            if (personnePhysique.Description.PaysNationalite != null && !string.IsNullOrWhiteSpace(personnePhysique.Description.PaysNationalite.Id))
                            {
                                cmd.SetParam(procStock.PaysNationaliteId, personnePhysique.Description.PaysNationalite.Id);
                            }
                            // estAdresseNulle becomes false only here. It therefore stays true
                            // both when the description is null and when the description has no
                            // address.
                            if (personnePhysique.Description.Adresse != null)
                            {
                                estAdresseNulle = false;
                                // The address country is sent only when it is non-blank, while the
                                // other address fields are sent even when they are null or empty.
                                if (!string.IsNullOrWhiteSpace(personnePhysique.Description.Adresse.Pays))
                                {
                                    cmd.SetParam(procStock.CountryId, personnePhysique.Description.Adresse.Pays);
                                }
                                cmd.SetParam(procStock.Adresse, personnePhysique.Description.Adresse.LibelleAdresse);
                                cmd.SetParam(procStock.Complement, personnePhysique.Description.Adresse.Complement);
                                cmd.SetParam(procStock.CodePostal, personnePhysique.Description.Adresse.CodePostal);
                                cmd.SetParam(procStock.Commune, personnePhysique.Description.Adresse.Commune);
                                cmd.SetParam(procStock.CodeInseeCommune, personnePhysique.Description.Adresse.CodeInseeCommune);
                                cmd.SetParam(procStock.DepartementId, personnePhysique.Description.Adresse.Departement);
                                cmd.SetParam(procStock.Province, personnePhysique.Description.Adresse.Province);
                                cmd.SetParam(procStock.BoitePostale, personnePhysique.Description.Adresse.BoitePostale);
                                cmd.SetParam(procStock.CodePostalBureauDistrib, personnePhysique.Description.Adresse.CodePostalBureauDistrib);
                                cmd.SetParam(procStock.CommuneBureauDistrib, personnePhysique.Description.Adresse.CommuneBureauDistrib);
                                cmd.SetParam(procStock.Cedex, personnePhysique.Description.Adresse.Cedex);
                            }
                        }
                        else
                        {
                            // With no description, none of the description or address parameters
                            // is set, and this flag tells the procedure so.
                            cmd.SetParam(procStock.EstDescriptionPersonneNulle, true);
                        }

                        cmd.SetParam(procStock.EstAdresseNulle, estAdresseNulle);

                        // Lancement de la requête
                        cmd.ExecuteNonQuery();
                    }  // Normalement non atteint en cas d'exception
                    // Completion again depends on businessResult after the command. That result is
                    // shared with the whole EnregistrerPersonnesPhysiques batch, so an earlier
                    // failure also prevents it.
                    if (businessResult.IsSuccess) cfgipSession.Complete();
                }
            }
        }

        /// <summary>
        /// Création d'une personne physique
        /// </summary>
        /// <param name="personnePhysique">La personne physique</param>
        /// <param name="connexion">La connexion</param>
        /// <param name="businessResult">Résultat business</param>
        private static void AjoutePersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null person is rejected with ArgumentException rather than a failed result, unlike
            // ModifierPhotoPersonnePhysique, which returns quietly on null.
            if (personnePhysique == null)
            {
                throw new ArgumentException("CFGIP.PersonnePhysiqueDalSql.AjoutePersonnePhysique : argument null");
            }

            //Initialsation des objets
            if (personnePhysique.Description == null)
                personnePhysique.Description = new PersonnePhysiqueDescription();

            // A missing Description, Adresse or PaysNationalite is replaced by an empty object on
            // the caller's own instance. The later address reads then need no null checks, and the
            // caller sees these new objects after the call.
            if (personnePhysique.Description.Adresse == null)
                personnePhysique.Description.Adresse = new Adresse();

            if (personnePhysique.Description.PaysNationalite == null)
                personnePhysique.Description.PaysNationalite = new Pays();

            // As in the modify path, nothing runs when businessResult already holds a failure. The
            // empty defaults above are still applied in that case.
            if (businessResult.IsSuccess)
            {
                // Création de la session CFGIP 
                using (var cfgipSession = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    // The insert uses its own procedure description, AjouteV2, so its parameter
                    // fields are distinct from those bound in ModifiePersonnePhysique even where
                    // the names match.
                    DbDescription.CFGIPProcStoPersonnePhysiqueAjouteV2 ProcStockAjoutPP = DbDescription.DbDescription.CFGIP.ProcStoPersonnePhysiqueAjouteV2;

                    // On stocke les descriptions sous forme de procédure stockée
                    using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand(ProcStockAjoutPP.SqlName))
                    {
                        // On rentre les paramètres
                        cmd.SetParam(ProcStockAjoutPP.DomaineId, ServiceContext.Current.DomainId);
                        cmd.SetParam(ProcStockAjoutPP.TiersId, personnePhysique.Id);
                        cmd.SetParam(ProcStockAjoutPP.Nir, personnePhysique.Nir);
                        cmd.SetParam(ProcStockAjoutPP.CleControleNir, personnePhysique.CleControleNir);
                        cmd.SetParam(ProcStockAjoutPP.Prenom, personnePhysique.Prenom);
                        cmd.SetParam(ProcStockAjoutPP.NomNaissance, personnePhysique.NomNaissance);
                        cmd.SetParam(ProcStockAjoutPP.DateNaissance, personnePhysique.DateNaissance);
                        cmd.SetParam(ProcStockAjoutPP.CommuneNaissance, personnePhysique.CommuneNaissance);
                        cmd.SetParam(ProcStockAjoutPP.CodeInseeCommuneNaissance, personnePhysique.CodeInseeCommuneNaissance);
                        cmd.SetParam(ProcStockAjoutPP.DepartementNaissance, personnePhysique.DepartementNaissance);
                        cmd.SetParam(ProcStockAjoutPP.DepartementNaissanceId, personnePhysique.DepartementNaissanceId);
                        if (personnePhysique.PaysNaissance != null && !string.IsNullOrWhiteSpace(personnePhysique.PaysNaissance.Id))
                        {
                            cmd.SetParam(ProcStockAjoutPP.PaysNaissanceId, personnePhysique.PaysNaissance.Id);
                        }
                        cmd.SetParam(ProcStockAjoutPP.Photo, personnePhysique.Photo);
                        cmd.SetParam(ProcStockAjoutPP.Sexe, (short?)personnePhysique.Sexe);
                        cmd.SetParam(ProcStockAjoutPP.DateDeces, personnePhysique.DateDeces);
                        cmd.SetParam(ProcStockAjoutPP.DateDebutActivite, personnePhysique.DateDebutActivite);
                        cmd.SetParam(ProcStockAjoutPP.NumeroFiscal, personnePhysique.NumeroFiscal);
                        // As in ModifiePersonnePhysique, the last-description reference points to
                        // the person's own tiers id, and an empty id leaves it out.
                        if (!personnePhysique.Id.IsNullOrEmpty())
                        {
                            cmd.SetParam(ProcStockAjoutPP.DerniereDescriptionPersonnePhysiqueId, personnePhysique.Id);
                        }
                        // After the initialisation above, Description is never null here, so this
                        // block always runs. Every address parameter is set, with null values when
                        // the Adresse is a freshly created empty one.
                        if (personnePhysique.Description != null)
                        {
                            if (personnePhysique.Description.DateDescription != DateTime.MinValue)
                            {
                                cmd.SetParam(ProcStockAjoutPP.DerniereDescriptionADate, personnePhysique.Description.DateDescription);
                            }
                            // Adresse de la personne physique
                            if (!personnePhysique.Description.Adresse.Id.IsNullOrEmpty())
                            {
                                cmd.SetParam(ProcStockAjoutPP.Id, personnePhysique.Description.Adresse.Id);
                            }
                            if (!string.IsNullOrWhiteSpace(personnePhysique.Description.Adresse.Pays))
                            {
                                cmd.SetParam(ProcStockAjoutPP.CountryId, personnePhysique.Description.Adresse.Pays);
                            }

                            cmd.SetParam(ProcStockAjoutPP.Adresse, personnePhysique.Description.Adresse.LibelleAdresse);
                            cmd.SetParam(ProcStockAjoutPP.Complement, personnePhysique.Description.Adresse.Complement);
                            cmd.SetParam(ProcStockAjoutPP.CodePostal, personnePhysique.Description.Adresse.CodePostal);
                            cmd.SetParam(ProcStockAjoutPP.Commune, personnePhysique.Description.Adresse.Commune);
                            cmd.SetParam(ProcStockAjoutPP.CodeInseeCommune, personnePhysique.Description.Adresse.CodeInseeCommune);
                            cmd.SetParam(ProcStockAjoutPP.DepartementId, personnePhysique.Description.Adresse.Departement);
                            cmd.SetParam(ProcStockAjoutPP.Province, personnePhysique.Description.Adresse.Province);
                            cmd.SetParam(ProcStockAjoutPP.BoitePostale, personnePhysique.Description.Adresse.BoitePostale);
                            cmd.SetParam(ProcStockAjoutPP.CodePostalBureauDistrib, personnePhysique.Description.Adresse.CodePostalBureauDistrib);
                            cmd.SetParam(ProcStockAjoutPP.CommuneBureauDistrib, personnePhysique.Description.Adresse.CommuneBureauDistrib);
                            cmd.SetParam(ProcStockAjoutPP.Cedex, personnePhysique.Description.Adresse.Cedex);

                            // ADate takes DateDescription whatever its value, including
                            // DateTime.MinValue on a freshly created description.
                            cmd.SetParam(ProcStockAjoutPP.ADate, personnePhysique.Description.DateDescription);
                            cmd.SetParam(ProcStockAjoutPP.NomUsage, personnePhysique.Description.NomUsage);
                            cmd.SetParam(ProcStockAjoutPP.EstTenuSurIsapaye, personnePhysique.Description.EstTenuSurIsapaye);

                            if (personnePhysique.Description.PaysNationalite != null && !string.IsNullOrWhiteSpace(personnePhysique.Description.PaysNationalite.Id))
                            {
                                cmd.SetParam(ProcStockAjoutPP.PaysNationaliteId, personnePhysique.Description.PaysNationalite.Id);
                            }
                            cmd.SetParam(ProcStockAjoutPP.SituationFamiliale, (short?)personnePhysique.Description.SituationFamiliale);
                            // Null and Guid.Empty both leave TitreId out; only a real title Guid
                            // is sent.
                            if (personnePhysique.Description.Titre != null)
                            {
                                if (!personnePhysique.Description.Titre.Value.IsNullOrEmpty())
                                {
                                    cmd.SetParam(ProcStockAjoutPP.TitreId, personnePhysique.Description.Titre);
                                }
                            }
                            cmd.SetParam(ProcStockAjoutPP.RegimeMatrimonialId, personnePhysique.Description.RegimeMatrimonial);
                            cmd.SetParam(ProcStockAjoutPP.StatutConjointId, personnePhysique.Description.StatutConjoint);
                        }

                        // Lancement de la requête
                        cmd.ExecuteNonQuery();
                    }  // Normalement non atteint en cas d'exception
                    // The session is completed only when businessResult still reports success
                    // after the insert.
                    if (businessResult.IsSuccess) cfgipSession.Complete();
                }

            }
        }
        /// <summary>
        /// Méthode qui lit la personne physique avec l'id
        /// </summary>
        /// <param name="personnePhysiqueId">Id de la personne physique</param>
        /// <param name="connexion">Connection courante</param>
        /// <returns>retourne la personne physique correspondant à l'id</returns>
        internal static BusinessResult<PersonnePhysique> LirePersonnePhysique(Guid personnePhysiqueId, ConnectBase connexion)
        {

            var br = new BusinessResult<PersonnePhysique>();

            // Delegates to the list overload with a one-id set, so that overload takes its
            // @TiersId branch instead of the table parameter.
            BusinessResult<IEnumerable<PersonnePhysique>> brListe = LirePersonnePhysique(new HashSet<Guid> { personnePhysiqueId }, connexion);

            br.Merge(brListe);

            // On failure the result is returned with Value unset, and the list result is not
            // inspected.
            if (!br.IsSuccess)
                return br;

            // FirstOrDefault yields null for an unknown id, so a successful result can still carry
            // no person.
            br.Value = brListe.Value.FirstOrDefault();

            return br;
        }

        /// <summary>
        /// Méthode qui lit la liste de personne physiques correspondant à la liste d'id indiquée
        /// </summary>
        /// <param name="personnePhysiqueId">Liste des ids de personne physique</param>
        /// <param name="connexion">Connection courante</param>
        /// <returns>retourne la liste de personne physique correspondant à la liste d'id indiquée</returns>
        internal static BusinessResult<IEnumerable<PersonnePhysique>> LirePersonnePhysique(IEnumerable<Guid> personnePhysiqueId, ConnectBase connexion)
        {
            // Only null is rejected. An empty sequence is accepted: it takes the table-parameter
            // branch with no lines and returns no persons.
            Requires.NotNull(personnePhysiqueId, "personnePhysiqueId");

            // Value starts as an empty HashSet, so a failed or empty read still returns a non-null
            // collection; on success it is replaced by the completed list.
            var br = new BusinessResult<IEnumerable<PersonnePhysique>> { Value = new HashSet<PersonnePhysique>() };
            var personnePhysiques = new List<PersonnePhysique>();
            // Création de la session CFGIP avec le meme connect                                            
            using (var cfgipSession = new CFGIPDataAccessSession(connexion, br))
            {
                // The command is created with empty text because the query is assembled piece by
                // piece below and assigned through CommandText just before execution.
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(string.Empty))
                {
                    // On construit le SELECT
                    StringBuilder reqBuilder = GetSqlLirePersonnePhysique(false);

                    // The base SELECT ends with the UtilisateurId column of
                    // VuePersonnePhysiqueUtilisateur, so this join has to follow it. LEFT OUTER
                    // keeps persons that have no user; their UtilisateurId is null and Utilisateur
                    // stays unset.
                    reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "LEFT OUTER JOIN {0} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.SqlName);
                    reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "ON (({0} = {1}) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.SqlName);
                    reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "AND ({0} = {1})) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.SqlName);

                    // Count() is evaluated here and again below, and First or Distinct enumerates
                    // the sequence once more. Any count other than one, including zero, uses the
                    // table parameter. For ids {A, A}, Count is 2 and Distinct yields a single
                    // line for A.
                    if (personnePhysiqueId.Count() != 1)
                    {
                        //On utilise une table paramaètre à la place du paramètre @PersonnePhysiqueTiersId

                        string paramTable = "LISTEPPID";
                        // Each line pairs the current domain with one distinct id. The INNER JOIN
                        // on [DomainId] and [Value] below then keeps only the requested tiers.
                        var param = new DataAccessTableParameterDomainGuid(paramTable);
                        foreach (Guid id in personnePhysiqueId.Distinct())
                        {
                            param.AddLine(ServiceContext.Current.DomainId, id);
                        }

                        // Join à la table paramètre
                        reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN @{0} {0} ", paramTable);
                        // The table parameter is aliased by its own name, so its columns are
                        // written [LISTEPPID].[DomainId] and [LISTEPPID].[Value] and compared with
                        // the VueTiers domain and id.
                        reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "ON  {0} = {1} ", "[" + paramTable + "].[DomainId]", DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName);
                        reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "AND  {0} = {1} ", "[" + paramTable + "].[Value]", DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);

                        // Null is passed for the single id, so the mutual-exclusion test in
                        // SetParamSqlLirePersonnePhysique does not fire. That call also adds
                        // @DomaineId, which the WHERE clause appended next uses.
                        SetParamSqlLirePersonnePhysique(cmd, null, param);
                    }

                    // The WHERE clause must come after every JOIN, which is why the
                    // table-parameter join is appended before it. @DomaineId is bound by whichever
                    // SetParamSqlLirePersonnePhysique call runs.
                    reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "WHERE {0} = @DomaineId ", DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName);
                    // With exactly one id, the query filters directly on @TiersId instead of
                    // joining a table parameter.
                    if (personnePhysiqueId.Count() == 1)
                    {
                        reqBuilder.AppendFormat(CultureInfo.InvariantCulture, " AND {0}=@TiersId ", DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);

                        SetParamSqlLirePersonnePhysique(cmd, personnePhysiqueId.First());
                    }

                    cmd.CommandText = reqBuilder.ToString();

                    // Execution de la requête
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Each row becomes one person without a photo, matching the false flag
                        // given to GetSqlLirePersonnePhysique.
                        while (reader.Read())
                        {
                            personnePhysiques.Add(RemplirPersonnePhysique(reader, false));
                        }
                    }
                }

                // A failed read returns before completion. The session is then disposed without
                // Complete, and Value stays the empty HashSet.
                if (!br.IsSuccess)
                    return br;

                // The completion attaches bank accounts, full users and countries for every person
                // in one pass, on the same connexion.
                BusinessResult<IEnumerable<PersonnePhysique>> brCompletion = CompleterListePersonnePhysique(personnePhysiques, connexion);

                br.Merge(brCompletion);

                if (!br.IsSuccess)
                    return br;
                br.Value = brCompletion.Value;

                if (br.IsSuccess) cfgipSession.Complete();
            }
            return br;
        }

        /// <summary>
        /// Méthode qui lit la liste de personne physiques correspondant à la liste d'id indiquée
        /// </summary>
        /// <param name="listeUtilisateurId">Liste des ids de personne physique</param>
        /// <returns>retourne la liste de personne physique correspondant à la liste d'id indiquée</returns>
        internal static BusinessResult<Dictionary<Guid, PersonnePhysique>> LireListePersonnePhysiqueParUtilisateurId(List<Guid> listeUtilisateurId)
        {
            // The result dictionary is keyed by user id, and Dictionary.Add in the final loop
            // throws if two rows carry the same user id.
            var br = new BusinessResult<Dictionary<Guid, PersonnePhysique>> { Value = new Dictionary<Guid, PersonnePhysique>() };

            //On lit les personnes physique correspondant
            StringBuilder reqBuilder = GetSqlLirePersonnePhysique(false);

            // This is an INNER JOIN, unlike in LirePersonnePhysique, so only persons linked to a
            // user are returned, each with a non-null UtilisateurId.
            reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN {0} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.SqlName);
            reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "ON (({0} = {1}) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.SqlName);
            reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "AND ({0} = {1})) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);
            // The table-valued parameter @ListeTiersId, aliased lti, holds the requested user ids
            // and is joined to the user view's UtilisateurId column.
            reqBuilder.Append(String.Format(CultureInfo.CurrentCulture, "INNER JOIN @ListeTiersId lti ON lti.Id = {0}", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.SqlName));
            // The domain is compared with the ParameterName of the VueTiers DomaineId field. The
            // SetParam call on that same field binds it to the current domain.
            reqBuilder.AppendFormat(CultureInfo.InvariantCulture, "WHERE {0} = {1} ", DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.ParameterName);

            // The structured parameter has type CFGIP.GuidList and is filled with one
            // SqlDataRecord per user id. Each record uses the shared metadata array that describes
            // one uniqueidentifier column.
            var sqlProperty = new SqlParameter("ListeTiersId", SqlDbType.Structured);
            sqlProperty.Direction = ParameterDirection.Input;
            sqlProperty.TypeName = "CFGIP.GuidList";

            var list = new List<SqlDataRecord>();

            var metadata = new[]
            {
                new SqlMetaData("PersonnePhysiqueTiersId", SqlDbType.UniqueIdentifier)
            };
            // Ids are added in the order given and without removing duplicates; each id becomes
            // one record.
            foreach (Guid id in listeUtilisateurId)
            {
                var record = new SqlDataRecord(metadata);
                record.SetGuid(0, id);
                list.Add(record);
            }

            sqlProperty.Value = list;

            // Création de la session CFGIP
            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                // Rows are gathered first and completed only after the reader is disposed.
                // Completion issues its own queries on the session's connection, so it runs once
                // the reader is closed.
                var listePP = new List<PersonnePhysique>();
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqBuilder.ToString()))
                {
                    cmd.Parameters.Add(sqlProperty);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, ServiceContext.Current.DomainId);

                    PersonnePhysique pp = null;
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            pp = RemplirPersonnePhysique(reader, false);
                            listePP.Add(pp);
                        }
                    }
                }
                foreach (PersonnePhysique personne in listePP)
                {
                    // Each person is completed separately through CompleterPersonnePhysique, so
                    // bank accounts, users and the country list are read once per person rather
                    // than once for the batch. The first failure returns with the dictionary
                    // filled so far.
                    BusinessResult<PersonnePhysique> brCompletion = CompleterPersonnePhysique(personne, cfgipSession.Connection);
                    br.Merge(brCompletion);
                    if (!br.IsSuccess)
                        return br;
                    // The key is the id of the completed user, which the completion may have
                    // replaced by the full Utilisateur; the value is the completed person.
                    br.Value.Add(brCompletion.Value.Utilisateur.Id, brCompletion.Value);
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }

            return br;
        }

        /// <summary>
        /// Méthode qui lit la personne physique avec l'id utilisateur
        /// </summary>
        /// <param name="utilisateurId">Id de l'utilisateur</param>
        /// <param name="chargerPhoto">Indique si la photo est chargée</param>
        /// <param name="connexion">Connection courante</param>
        /// <returns>retourne la personne physique correspondant à l'id utilisateur</returns>
        internal static BusinessResult<PersonnePhysique> LirePersonnePhysiqueParUtilisateurId(Guid utilisateurId, bool chargerPhoto, ConnectBase connexion)
        {
            var br = new BusinessResult<PersonnePhysique>();

            // Création de la session CFGIP avec le meme connect                                            
            using (var cfgipSession = new CFGIPDataAccessSession(connexion, br))
            {
                // On construit le SELECT
                var sql = GetSqlLirePersonnePhysique(chargerPhoto).AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN {0} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.SqlName);
                // INNER JOIN on the user view: a user id with no linked person yields no row at
                // all.
                sql.AppendFormat(CultureInfo.InvariantCulture, "ON (({0} = {1}) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.SqlName);
                sql.AppendFormat(CultureInfo.InvariantCulture, "AND ({0} = {1})) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);
                // @UtilisateurId and @DomaineId in this text are bound by
                // SetParamSqlLirePersonnePhysiqueParUtilisateurId, so their names must stay the
                // same in both places.
                sql.AppendFormat(CultureInfo.InvariantCulture, "WHERE {0} = @UtilisateurId AND {1} = @DomaineId ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName);
                PersonnePhysique personnePhysique = null;
                // Execution de la requête
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(sql.ToString()))
                {
                    SetParamSqlLirePersonnePhysiqueParUtilisateurId(cmd, utilisateurId);
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read; any further rows for the same user id are
                        // ignored.
                        if (reader.Read())
                        {
                            personnePhysique = RemplirPersonnePhysique(reader, chargerPhoto);
                        }
                    }
                }
                // With no row, br stays as created and its Value is null. Otherwise br is replaced
                // by the completion result, which carries the completed person.
                if (personnePhysique != null)
                    br = CompleterPersonnePhysique(personnePhysique, cfgipSession.Connection);

                if (br.IsSuccess)
                    cfgipSession.Complete();
            }

            return br;
        }

        /// <summary>
        /// Méthode qui retourne le début de la requête 'sql pour la recherche de personne physique.</br>
        /// La suite de la requête doit contenir o point d'entré pour les recherches avec
        /// les personnes physiques en paramètre.
        /// </summary>
        /// <param name="chargerPhoto">Indique si la photo est chargée</param>
        /// <returns>
        /// Retourne le début de la requête 'sql pour la recherche de personne physique
        /// </returns>
        private static StringBuilder GetSqlLirePersonnePhysique(bool chargerPhoto)
        {
            // The builder returned is an open query: the column list, FROM VueTiers and its joins,
            // with no join to VuePersonnePhysiqueUtilisateur even though its UtilisateurId is
            // selected. Each caller appends that join and its own WHERE clause.
            var sb = new StringBuilder();

            // On construit le SELECT
            sb.AppendFormat(CultureInfo.InvariantCulture, "SELECT {0}, ", DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);
            //DateNaissance
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateNaissance.SqlName).Append(", ");
            //PaysNaissanceId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.PaysNaissanceId.SqlName).Append(", ");
            //Nir
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Nir.SqlName).Append(", ");
            //CleControleNir
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CleControleNir.SqlName).Append(", ");
            //Prenom
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom.SqlName).Append(", ");
            //NomNaissance
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.SqlName).Append(", ");
            //CommuneNaissance
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CommuneNaissance.SqlName).Append(", ");
            //CodeInseeCommuneNaissance
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CodeInseeCommuneNaissance.SqlName).Append(", ");
            //DepartementNaissance
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DepartementNaissance.SqlName).Append(", ");
            //DepartementNaissanceId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DepartementNaissanceId.SqlName).Append(", ");
            //Sexe
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Sexe.SqlName).Append(", ");
            //DerniereDescriptionADate
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.SqlName).Append(", ");
            //DerniereDescriptionPersonnePhysiqueId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId.SqlName).Append(", ");
            //DateDeces
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateDeces.SqlName).Append(", ");
            //DateDebutActivite
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateDebutActivite.SqlName).Append(", ");
            //NumeroFiscal
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NumeroFiscal.SqlName).Append(", ");
            //NomUsage
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.SqlName).Append(", ");
            //PaysNationaliteId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PaysNationaliteId.SqlName).Append(", ");
            //SituationFamiliale
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SituationFamiliale.SqlName).Append(", ");
            //TitreId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.SqlName).Append(", ");
            //RegimeMatrimonialId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.RegimeMatrimonialId.SqlName).Append(", ");
            //StatutConjointId
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.StatutConjointId.SqlName).Append(", ");

            // The address columns get AdressePPhys aliases and the coordinates id gets
            // CoordonneesId, because RemplirPersonnePhysique reads them by these literal names.
            // Changing an alias here needs the same change there.
            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.BoitePostale.SqlName).Append(" AS AdressePPhysBoitePostale, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Cedex.SqlName).Append(" AS AdressePPhysCedex, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.CodeInseeCommune.SqlName).Append(" AS AdressePPhysCodeInseeCommune, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal.SqlName).Append(" AS AdressePPhysCodePostal, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib.SqlName).Append(" AS AdressePPhysCodePostalBureauDistrib, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Commune.SqlName).Append(" AS AdressePPhysCommune, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib.SqlName).Append(" AS AdressePPhysCommuneBureauDistrib, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Complement.SqlName).Append(" AS AdressePPhysComplement, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.DepartementId.SqlName).Append(" AS AdressePPhysDepartementId, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Id.SqlName).Append(" AS AdressePPhysId, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Adresse.SqlName).Append(" AS AdressePPhysAdresse, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.CountryId.SqlName).Append(" AS AdressePPhysPaysId, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueAdresse.Province.SqlName).Append(" AS AdressePPhysProvince, ");

            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.Id.SqlName).Append(" AS CoordonneesId, ");
            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.Email.SqlName).Append(", ");
            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFax.SqlName).Append(", ");
            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.SqlName).Append(", ");
            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.SqlName).Append(", ");
            sb.Append(DbDescription.DbDescription.CFGIP.VueCoordonnees.SiteWeb.SqlName).Append(", ");

            // NrIdentification comes from the left-joined VueTiersExport, so it is null for tiers
            // that have no export row.
            sb.Append(DbDescription.DbDescription.CFGIP.VueTiersExport.NrIdentification.SqlName).Append(", ");

            //Photo
            if (chargerPhoto)
            {
                // The photo column is added only on demand and placed before UtilisateurId. The
                // column list therefore keeps a comma before its last item whether or not the
                // photo is loaded.
                sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Photo.SqlName).Append(", ");
            }
            // UtilisateurId closes the column list and is followed by a space instead of a comma.
            sb.Append(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.SqlName).Append(" ");

            sb.AppendFormat(CultureInfo.InvariantCulture, "FROM {0} ", DbDescription.DbDescription.CFGIP.VueTiers.SqlName);
            // Coordinates are LEFT joined on domain and CoordonneesId, so a tiers without
            // coordinates still returns a row, with null contact columns.
            sb.AppendFormat(CultureInfo.InvariantCulture, "LEFT OUTER JOIN {0} ON {1} = {2} ", DbDescription.DbDescription.CFGIP.VueCoordonnees.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VueCoordonnees.DomaineId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND {0} = {1} ", DbDescription.DbDescription.CFGIP.VueTiers.CoordonneesId.SqlName, DbDescription.DbDescription.CFGIP.VueCoordonnees.Id.SqlName);
            // The person view is INNER joined on domain and tiers id, which restricts the rows to
            // tiers that are natural persons.
            sb.AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN {0} ON {1} = {2} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND {0} = {1} ", DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.SqlName);
            // The description view is INNER joined on the last-description id and date. A person
            // whose reference is null, or points to no description row, is left out of every read
            // built on this query.
            sb.AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN {0} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "ON (({0} = {1}) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND ({0} = {1}) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND ({0} = {1})) ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.SqlName);
            // The address is LEFT joined through the description's AdressesId, so a description
            // without an address yields null AdressePPhys columns and RemplirPersonnePhysique
            // leaves Adresse null.
            sb.AppendFormat(CultureInfo.InvariantCulture, "LEFT OUTER JOIN {0} ON {1} = {2} ", DbDescription.DbDescription.CFGIP.VueAdresse.SqlName, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND {0} = {1} ", DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.SqlName, DbDescription.DbDescription.CFGIP.VueAdresse.Id.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "LEFT OUTER JOIN {0} ON {1} = {2} ", DbDescription.DbDescription.CFGIP.VueTiersExport.SqlName, DbDescription.DbDescription.CFGIP.VueTiersExport.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName);
            sb.AppendFormat(CultureInfo.InvariantCulture, "AND {0} = {1} ", DbDescription.DbDescription.CFGIP.VueTiersExport.TiersId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName);

            return sb;
        }

        private static void SetParamSqlLirePersonnePhysique(DataAccessCommand commande, Guid? personnePhysiqueId, DataAccessTableParameterDomainGuid paramListeId = null)
        {
            if (personnePhysiqueId.HasValue && paramListeId != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Les 2 paramètres sont mutuellement exclusifs : {0}, {1}", "personnePhysiqueId", "paramListeId"));
            }

            commande.Parameters.Add(SqlParameterHelper.GetParameter("@DomaineId", ServiceContext.Current.DomainId));

            if (paramListeId != null)
            {
                commande.SetParam(paramListeId);
            }
            else
            {
                commande.Parameters.Add(SqlParameterHelper.GetParameter("@TiersId", personnePhysiqueId.Value));
            }
        }
        /// <summary>
        /// Binds the two parameters named in the WHERE clause of
        /// LirePersonnePhysiqueParUtilisateurId; their names have to match that text exactly.
        /// </summary>
        private static void SetParamSqlLirePersonnePhysiqueParUtilisateurId(DataAccessCommand commande, Guid utilisateurId)
        {
            commande.Parameters.Add(SqlParameterHelper.GetParameter("@DomaineId", ServiceContext.Current.DomainId));

            commande.Parameters.Add(SqlParameterHelper.GetParameter("@UtilisateurId", utilisateurId));
        }
        /// <summary>
        /// Méthode qui remplit une personne physique depuis le reader de requête
        /// </summary>
        /// <param name="reader">Le reader SQL</param>
        /// <param name="chargerPhoto">Indique si la photo est chargée</param>
        /// <returns>retourne une personne physique contenant les infos du reader SQL</returns>
        private static PersonnePhysique RemplirPersonnePhysique(DataAccessReaderResult reader, bool chargerPhoto)
        {
            // Column names come from the Name of the view descriptions or from the aliases chosen
            // in GetSqlLirePersonnePhysique, so each read here needs a matching column in that
            // SELECT.
            var pp = new PersonnePhysique();

            pp.Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id.Name);
            pp.CleControleNir = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CleControleNir.Name);
            pp.CommuneNaissance = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CommuneNaissance.Name);
            pp.CodeInseeCommuneNaissance = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CodeInseeCommuneNaissance.Name);
            pp.DateNaissance = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateNaissance.Name);
            pp.DepartementNaissance = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DepartementNaissance.Name);
            pp.DepartementNaissanceId = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DepartementNaissanceId.Name);
            pp.Nir = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Nir.Name);
            pp.NomNaissance = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name);
            pp.Prenom = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom.Name);
            pp.DateDeces = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateDeces.Name);
            pp.DateDebutActivite = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DateDebutActivite.Name);
            pp.NumeroFiscal = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.NumeroFiscal.Name);
            // The flag must match the one given to GetSqlLirePersonnePhysique, since the photo
            // column exists only when it was requested. The as cast turns a database null into a
            // null array.
            if (chargerPhoto)
            {
                pp.Photo = reader[DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Photo.Name] as byte[];
            }

            // Coordonnées
            pp.Coordonnees = new Coordonnees
            {
                Id = reader.GetGuidValue("CoordonneesId"),
                Email = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.Email.Name),
                TelephoneFax = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name),
                TelephoneFixe = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name),
                TelephonePortable = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name),
                SiteWeb = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name)
            };
            // TiersExport always receives the tiers id, even when the export view had no row and
            // NrIdentification is null.
            pp.TiersExport = new TiersExport
            {
                Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id.Name),
                NrIdentification = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTiersExport.NrIdentification.Name)
            };

            // The user is only a stub holding the id; CompleterListePersonnePhysique later swaps
            // it for the full Utilisateur. A null or empty user id leaves Utilisateur null.
            Guid? utilisateurId = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId.Name);
            if (utilisateurId != null && !utilisateurId.Value.IsNullOrEmpty())
            {
                pp.Utilisateur = new Utilisateur { Id = utilisateurId.Value };
            }

            // Pays naissance
            if (!string.IsNullOrEmpty(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.PaysNaissanceId.Name)))
            {
                // The birth country is a Pays carrying only its id, read from the same column as
                // the test above. The completion step replaces it by the full Pays from the
                // country list.
                pp.PaysNaissance = new Pays { Id = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.PaysNaissanceId.Name) };
            }

            // Sexe
            Int16? sexe = reader.GetNullableValue<Int16>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Sexe.Name);
            if (sexe != null)
            {
                // The stored short is cast straight to the Sexe enum; in C# a number with no named
                // member still produces an enum value.
                pp.Sexe = (Sexe)sexe.Value;
            }
            else
            {
                pp.Sexe = null;
            }

            // Remplissage de la description concernant la personne physique
            if (!reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId.Name).IsNullOrEmpty())
            {
                // A description is built only when the last-description id is non-empty and its
                // date is non-null. Otherwise Description stays null, and a later modify sends
                // EstDescriptionPersonneNulle = true.
                if (reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name) != null)
                {
                    pp.Description = new PersonnePhysiqueDescription();

                    // PersonnePhysiqueId takes the tiers id, not the
                    // DerniereDescriptionPersonnePhysiqueId column; the save methods set both to
                    // the same value.
                    pp.Description.PersonnePhysiqueId = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id.Name);
                    // GetValue is used rather than GetNullableValue because the enclosing test has
                    // already shown that the date is not null.
                    pp.Description.DateDescription = reader.GetValue<DateTime>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name);

                    pp.Description.NomUsage = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name);
                    // Titre keeps the raw nullable Guid of the title column; no title object is
                    // looked up.
                    pp.Description.Titre = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name);

                    // Adresse
                    if (!reader.GetNullableValue<Guid>("AdressePPhysId").IsNullOrEmpty())
                    {
                        // An address object exists only when AdressePPhysId is non-empty, and its
                        // fields come from the AdressePPhys aliases.
                        pp.Description.Adresse = new Adresse();

                        pp.Description.Adresse.BoitePostale = reader.GetStringValue("AdressePPhysBoitePostale");
                        pp.Description.Adresse.Cedex = reader.GetStringValue("AdressePPhysCedex");
                        pp.Description.Adresse.CodeInseeCommune = reader.GetStringValue("AdressePPhysCodeInseeCommune");
                        pp.Description.Adresse.CodePostal = reader.GetStringValue("AdressePPhysCodePostal");
                        pp.Description.Adresse.CodePostalBureauDistrib = reader.GetStringValue("AdressePPhysCodePostalBureauDistrib");
                        pp.Description.Adresse.Commune = reader.GetStringValue("AdressePPhysCommune");
                        pp.Description.Adresse.CommuneBureauDistrib = reader.GetStringValue("AdressePPhysCommuneBureauDistrib");
                        pp.Description.Adresse.Complement = reader.GetStringValue("AdressePPhysComplement");
                        pp.Description.Adresse.Departement = reader.GetStringValue("AdressePPhysDepartementId");
                        pp.Description.Adresse.Id = reader.GetGuidValue("AdressePPhysId");
                        pp.Description.Adresse.LibelleAdresse = reader.GetStringValue("AdressePPhysAdresse");
                        pp.Description.Adresse.Pays = reader.GetStringValue("AdressePPhysPaysId");
                        pp.Description.Adresse.Province = reader.GetStringValue("AdressePPhysProvince");
                    }

                    // Pays nationalité
                    if (!string.IsNullOrEmpty(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PaysNationaliteId.Name)))
                    {
                        pp.Description.PaysNationalite = new Pays { Id = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PaysNationaliteId.Name) };
                    }

                    // Situation familiale
                    Int16? situationFam = reader.GetNullableValue<Int16>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SituationFamiliale.Name);
                    if (situationFam != null)
                    {
                        // Same pattern as Sexe: a null column stays null, and otherwise the short
                        // is cast to SituationFamiliale.
                        pp.Description.SituationFamiliale = (SituationFamiliale)situationFam.Value;
                    }
                    else
                    {
                        pp.Description.SituationFamiliale = null;
                    }

                    // Régime matrimoniale
                    Int16? regimeMat = reader.GetNullableValue<Int16>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.RegimeMatrimonialId.Name);
                    if (regimeMat != null)
                    {
                        // RegimeMatrimonial and StatutConjoint are read from their Id columns as
                        // Int16 and cast to their enums, with null kept as null.
                        pp.Description.RegimeMatrimonial = (RegimeMatrimonial)regimeMat.Value;
                    }
                    else
                    {
                        pp.Description.RegimeMatrimonial = null;
                    }

                    // Statut conjoint
                    Int16? statutConj = reader.GetNullableValue<Int16>(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.StatutConjointId.Name);
                    if (statutConj != null)
                    {
                        pp.Description.StatutConjoint = (StatutConjoint)statutConj.Value;
                    }
                    else
                    {
                        pp.Description.StatutConjoint = null;
                    }
                }
            }

            return pp;
        }

        /// <summary>
        /// Methode qui permet d'ajouter les comptes bancaires d'une personne physique pour la liste sous la forme d'un dictionnaire
        /// Methode qui permet de completer la liste des personnes physiques avec les comptes bancaires correspondants
        /// </summary>
        /// <param name="listePersonnePhysique">liste des personnes physique que l'on souhaite completer</param>
        /// <param name="connexion">connection courante</param>
        /// <returns>la liste des persones physiques avec les comptes bancaires</returns>
        private static BusinessResult<IEnumerable<PersonnePhysique>> CompleterListePersonnePhysique(IEnumerable<PersonnePhysique> listePersonnePhysique, ConnectBase connexion)
        {
            // Mutates and returns the same person instances: Value becomes listePersonnePhysique
            // itself, with bank accounts, full users and full countries attached.
            Requires.NotNull(listePersonnePhysique, "listePersonnePhysique");

            var br = new BusinessResult<IEnumerable<PersonnePhysique>> { Value = new HashSet<PersonnePhysique>() };

            // An empty list returns the empty HashSet without calling any service.
            if (!listePersonnePhysique.Any())
            {
                return br;
            }

            // On récupère la liste des tiers Id
            IEnumerable<Guid> listeTiersId = listePersonnePhysique.Select(pp => pp.Id);
            #region Liste des comptes bancaires

            var svc = new CompteBancaireService();
            // Bank accounts for all persons come from one service call and are returned as a
            // dictionary keyed by tiers id.
            BusinessResult<Dictionary<Guid, List<CompteBancaire>>> brListe = svc.LireListeComptesBancairesTiers(listeTiersId, connexion);

            br.Merge(brListe);
            if (!br.IsSuccess)
                return br;

            #endregion

            #region Liste des utilisameurs

            var listeDicoUtilisateurs = new Dictionary<Guid, Utilisateur>();

            // Only persons that hold a user stub contribute ids. When none do, no user query runs
            // and the dictionary stays empty.
            IEnumerable<Guid> listeUtilisateurIds = listePersonnePhysique.Where(p => p.Utilisateur != null).Select(l => l.Utilisateur.Id);
            if (listeUtilisateurIds.Any())
            {
                // All users are loaded in one query with both the TierPhysique and Tiers content
                // flags.
                BusinessResult<IEnumerable<Utilisateur>> brUtilisateurs = UtilisateursDalSql.LireListeUtilisateur(listeUtilisateurIds, ContenuUtilisateur.TierPhysique | ContenuUtilisateur.Tiers, connexion);

                br.Merge(brUtilisateurs);
                if (!br.IsSuccess)
                    return br;

                // On transforme la liste en dico pour plus tard
                foreach (Utilisateur uti in brUtilisateurs.Value)
                {
                    // Dictionary.Add throws if the user list returns the same id twice.
                    listeDicoUtilisateurs.Add(uti.Id, uti);
                }
            }

            #endregion

            #region Liste des pays naissance

            // The service and the country dictionary are created lazily, on the first person that
            // references a birth or nationality country, and then reused for the rest of the list.
            ParametresTiersService parametresTiersService = null;
            Dictionary<string, Pays> dicoPays = null;

            foreach (PersonnePhysique pp in listePersonnePhysique)
            {
                // On insère les comptes bancaires
                if (brListe.Value.ContainsKey(pp.Id))
                {
                    // A person without accounts gets an empty list rather than null.
                    pp.ComptesBancaires = brListe.Value[pp.Id];
                }
                else
                {
                    //Pas de compte bancaire 
                    pp.ComptesBancaires = new List<CompteBancaire>();
                }

                // && binds tighter than ||, so the test means: a birth country is present, or a
                // description with a nationality country is present.
                if (pp.PaysNaissance != null || pp.Description != null && pp.Description.PaysNationalite != null)
                {
                    if (parametresTiersService == null)
                    {
                        parametresTiersService = new ParametresTiersService();
                    }
                    if (dicoPays == null)
                    {
                        // The whole country list is loaded once and indexed by Id; ToDictionary
                        // throws if two countries share an id.
                        List<Pays> listePays = parametresTiersService.LireListePays(connexion, br);
                        if (!br.IsSuccess)
                            return br;
                        dicoPays = listePays.ToDictionary(p => p.Id, p => p);
                    }
                }
                // On insère les pays naissances / Nationalité
                if (!string.IsNullOrEmpty(pp?.PaysNaissance?.Id) && dicoPays.ContainsKey(pp.PaysNaissance.Id.ToUpper(CultureInfo.InvariantCulture)))
                {
                    // The lookup key is the invariant upper-case id, so a stored id 'ab' matches
                    // only an entry keyed 'AB'. An id with no entry keeps its Id-only Pays.
                    pp.PaysNaissance = dicoPays[pp.PaysNaissance.Id.ToUpper(CultureInfo.InvariantCulture)];
                }
                if (!string.IsNullOrEmpty(pp?.Description?.PaysNationalite?.Id) && dicoPays.ContainsKey(pp.Description.PaysNationalite.Id.ToUpper(CultureInfo.InvariantCulture)))
                {
                    // Nationality uses the same upper-case lookup. dicoPays was loaded whenever
                    // either country id is non-empty, because a non-empty id implies the Pays
                    // object tested above exists.
                    pp.Description.PaysNationalite = dicoPays[pp.Description.PaysNationalite.Id.ToUpper(CultureInfo.InvariantCulture)];
                }

                #endregion

                #region Utilisateurs
                // On insère les utilisateurs
                if (!pp.Utilisateur?.Id.IsNullOrEmpty() == true && listeDicoUtilisateurs.ContainsKey(pp.Utilisateur.Id))
                {
                    // The condition reads !(Utilisateur?.Id.IsNullOrEmpty()) == true. With no
                    // user, ?. yields null, !null stays null and null == true is false, so the
                    // person is skipped. A stub whose id is not found keeps the stub.
                    pp.Utilisateur = listeDicoUtilisateurs[pp.Utilisateur.Id];
                }
                #endregion
            }

            // The input sequence itself is returned, so callers receive the mutated instances they
            // passed in.
            br.Value = listePersonnePhysique;

            return br;

        }

        /// <summary>
        /// Methode qui permet de completer la personne physique avec les comptes bancaires, les pays et l'utilisateur
        /// </summary>
        /// <param name="personnePhysique">personne physique que l'on souhaite completer</param>
        /// <param name="connexion">connection courante</param>
        /// <returns>la personne physique complétée</returns>
        private static BusinessResult<PersonnePhysique> CompleterPersonnePhysique(PersonnePhysique personnePhysique, ConnectBase connexion)
        {
            var br = new BusinessResult<PersonnePhysique>();
            // A null person returns the new result with a null Value, and no query is run.
            if (personnePhysique == null)
                return br;

            // Runs the list completion on a one-element set and takes back its first item, which
            // is the same instance that was passed in.
            BusinessResult<IEnumerable<PersonnePhysique>> liste = CompleterListePersonnePhysique(new HashSet<PersonnePhysique> { personnePhysique }, connexion);

            br.Merge(liste);
            if (!br.IsSuccess)
                return br;

            br.Value = liste.Value.FirstOrDefault();

            return br;
        }

        /// <summary>
        /// Lire la photo à partir de l'id utilisateur donné
        /// </summary>
        /// <param name="utilisateurId">Id Utilisateur</param>
        /// <returns>Résultat Business</returns>
        internal static BusinessResult<byte[]> LirePhotoPersonnePhysiqueParUtilisateurId(Guid utilisateurId)
        {
            var br = new BusinessResult<byte[]>();

            // Création de la session
            using (var cfgipSession = new Progiciel.Data.SqlClient.DataAccessSession(br))
            {
                // The query selects only the photo column of the person linked to the user, in the
                // current domain.
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(GetSqlLirePhotoPersonnePhysiqueParUtilisateurId()))
                {
                    SetParamSqlLirePhotoPersonnePhysiqueParUtilisateurId(cmd, utilisateurId);

                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        // Value stays null when the user has no linked person or the photo column
                        // is null, since as byte[] turns a database null into null.
                        if (reader.Read())
                        {
                            br.Value = reader[DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Photo.Name] as byte[];
                        }
                    }
                }
            }

            return br;
        }


        /// <summary>
        /// Methode permettant de construire une requete permettre de selectionner la photo de la personne physique en fonction de son utilisateur
        /// </summary>
        private static string GetSqlLirePhotoPersonnePhysiqueParUtilisateurId()
        {
            // Select
            string reqQuery = DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Photo);

            // Jointure avec l'utilisateur de la personne physique
            reqQuery = reqQuery.AddJoinToQuery(JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur,
                                              new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId },
                                              new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId });

            // Ajout du paramètre recherché
            string paramReqQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId);
            // Both conditions are parameter comparisons built from field descriptions.
            // SetParamSqlLirePhotoPersonnePhysiqueParUtilisateurId binds the same two fields, so
            // the parameter names agree without literals.
            paramReqQuery = paramReqQuery.AddParamConditionToWhereClause(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId);

            // The select-with-join and the WHERE text are built separately and only concatenated
            // here.
            return reqQuery + paramReqQuery;
        }

        /// <summary>
        /// Binds the domain and the user id through the same field descriptions that produced the
        /// WHERE clause.
        /// </summary>
        private static void SetParamSqlLirePhotoPersonnePhysiqueParUtilisateurId(DataAccessCommand commande, Guid utilisateurId)
        {
            commande.SetParam(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.DomaineId, ServiceContext.Current.DomainId);

            commande.SetParam(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueUtilisateur.UtilisateurId, utilisateurId);
        }

        /// <summary>
        /// Retourne si la personne physique existe déjà
        /// </summary>
        /// <param name="idPersonnePhysique">l'id de la personne physique</param>
        /// <param name="connexion">La connexion courante</param>
        /// <param name="businessResult">Le resultat business</param>
        /// <returns>Si la personne physique existe déjà ou non</returns>
        private static bool PersonnePhysiqueExiste(Guid idPersonnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // Guid.Empty means a new person, so no query runs and the caller takes the insert
            // path.
            if (idPersonnePhysique.IsNullOrEmpty())
            {
                // Si l'Id vide case tiers n'existe pas
                return false;
            }
            int resultat = 0;
            // The count runs in its own scope, with the same open-if-closed and
            // close-only-if-opened handling as EnregistrerPersonnesPhysiques, so it works with or
            // without a caller connection.
            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Progiciel.Data.Connect();
                }
                var etat = connexion.CurrentConnection.State;
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }
                try
                {
                    // The query counts TiersId rows that match both the domain parameter and the
                    // tiers id parameter.
                    string reqSelectQuery = DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.CreeRequeteSelectCountSimple(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId);
                    string reqWhereQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId);

                    string req = reqSelectQuery + reqWhereQuery;
                    using (SqlCommand cmd = connexion.CreateSqlCommand(req))
                    {
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.ParameterName, idPersonnePhysique));
                        cmd.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.ParameterName, ServiceContext.Current.DomainId));

                        // COUNT comes back as a boxed int, so the cast unboxes it directly.
                        resultat = (int)cmd.ExecuteScalar();
                    }// Normalement non atteint en cas d'exception
                }
                finally
                {
                    if (etat == ConnectionState.Closed)
                        connexion.Close();
                }

                // The scope completes only if businessResult still reports success; this method
                // does not change businessResult itself.
                if (businessResult.IsSuccess) scope.Complete();
            }
            // Exactly one row means the person exists. A count of zero, or of two or more, returns
            // false.
            return resultat == 1;
        }

        /// <summary>
        /// Méthode appelée lors de la suppression d'une personne physique depuis un tiers
        /// </summary>
        /// <param name="idPersonnePhysique">identifiant de la personne physique</param>
        /// <param name="connexion">Connexion courante</param>
        /// <param name="businessResult">Résultat business</param>
        internal static void SupprimerPersonnePhysique(Guid idPersonnePhysique, ConnectBase connexion, BusinessResult businessResult)
        {
            // Deletion goes through the CFGIP.PersonnePhysiqueSupprime procedure with the domain
            // and tiers id. The session, built on the caller's connexion and businessResult, is
            // completed only on success.
            using (var cfgipSession = new CFGIPDataAccessSession(connexion, businessResult))
            {
                // On appelle la procédure stockée de suppression
                using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand("CFGIP.PersonnePhysiqueSupprime"))
                {
                    // On rentre les paramètres
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.Name, ServiceContext.Current.DomainId);
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.Name, idPersonnePhysique);

                    // Lancement de la requête
                    cmd.ExecuteNonQuery();
                }  // Normalement non atteint en cas d'exception

                if (businessResult.IsSuccess) cfgipSession.Complete();
            }
        }

        /// <summary>
        /// Méthode qui lit un utilisateur associé à une personne physique identifiée par son id
        /// </summary>
        /// <param name="personnePhysiqueId">l'id de la personne physique</param>
        /// <param name="connexion">la connexion courante</param>
        /// <returns>l'utilisateur associé</returns>
        internal static BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueId(Guid personnePhysiqueId, ConnectBase connexion)
        {
            var br = new BusinessResult<Utilisateur>();

            // Two steps: the tiers id is first mapped to a user id, then the full user is read. An
            // empty user id ends the call successfully with a null Value.
            BusinessResult<Guid> lireUtilisateurIdBr = UtilisateursDalSql.LireUtilisateurIdPourTiersId(personnePhysiqueId, connexion);
            br.Merge(lireUtilisateurIdBr);
            if (!br.IsSuccess || lireUtilisateurIdBr.Value.IsNullOrEmpty())
                return br;

            // The user read receives null, not connexion, as its connection argument, and loads
            // both TierPhysique and Tiers content.
            BusinessResult<Utilisateur> lireUtilisateurBr = UtilisateursDalSql.LireUtilisateur(lireUtilisateurIdBr.Value, ContenuUtilisateur.TierPhysique | ContenuUtilisateur.Tiers, null);
            br.Merge(lireUtilisateurBr);
            if (!br.IsSuccess)
                return br;

            br.Value = lireUtilisateurBr.Value;

            return br;
        }

        /// <summary>
        /// Méthode qui lit un utilisateur associé à une personne physique identifiée par son id
        /// </summary>
        /// <param name="personnePhysiqueId">l'id de la personne physique</param>
        /// <param name="connexion">la connexion courante</param>
        /// <returns>l'utilisateur associé</returns>
        internal static BusinessResult<Utilisateur> LireUtilisateurDepuisPersonnePhysiqueIdSansApplication(Guid personnePhysiqueId, ConnectBase connexion)
        {
            var br = new BusinessResult<Utilisateur>();

            // Same two steps as LireUtilisateurDepuisPersonnePhysiqueId; an empty user id again
            // returns successfully with no user.
            BusinessResult<Guid> lireUtilisateurIdBr = UtilisateursDalSql.LireUtilisateurIdPourTiersId(personnePhysiqueId, connexion);
            br.Merge(lireUtilisateurIdBr);
            if (!br.IsSuccess || lireUtilisateurIdBr.Value.IsNullOrEmpty())
                return br;

            // Only this second call differs from the other method: it goes through
            // LireUtilisateurSansApplication, again with a null connection argument.
            BusinessResult<Utilisateur> lireUtilisateurBr = UtilisateursDalSql.LireUtilisateurSansApplication(lireUtilisateurIdBr.Value, ContenuUtilisateur.TierPhysique | ContenuUtilisateur.Tiers, null);
            br.Merge(lireUtilisateurBr);
            if (!br.IsSuccess)
                return br;

            br.Value = lireUtilisateurBr.Value;

            return br;
        }

        /// <summary>
        /// Modification de toutes les références des PP à 1 sans description
        /// </summary>
        /// <param name="personnePhysiqueId">Identifiant de la personne physique concernée</param>
        /// <param name="aDate">Date d'hydratation</param>
        /// <param name="domaineId">Id du domaine</param>        
        /// <returns>Le résultat business</returns>
        internal static BusinessResult ModifiePersonnePhysiqueAucuneDescription(Guid? personnePhysiqueId, int? domaineId, DateTime? aDate)
        {
            var br = new BusinessResult();

            // Construction de la requete sql
            string reqQuery = GetSQLModifiePersonnePhysiqueAucuneReferenceDescription(personnePhysiqueId, domaineId, aDate);

            // A single UPDATE runs in its own session, without a caller connection. Its text and
            // parameters come from the two helpers below, which must agree on parameter names.
            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqQuery.ToString()))
                {
                    SetParamModifiePersonnePhysiqueAucuneReferenceDescription(personnePhysiqueId, domaineId, cmd);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }
            return br;
        }

        /// <summary>
        /// Vide la référence à la dernière description des personnes physiques dont la référence ne correspond pas à la personne physique
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Le résultat business</returns>
        internal static BusinessResult ViderMauvaiseReferenceDescriptionDansPersonnePhysique(int domaineId)
        {
            var br = new BusinessResult();

            // 1 - Update des descriptions
            string reqQuery = GetSQLViderMauvaiseReferenceDescriptionDansPersonnePhysique();

            // The UPDATE needs only the domain parameter, bound through the Tiers DomaineId field
            // that its WHERE clause uses.
            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqQuery.ToString()))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Tiers.DomaineId, domaineId);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }

            return br;
        }

        /// <summary>
        /// Liste des PP sans reference de description
        /// </summary>
        /// <param name="lienIncorrect">True si on inclue les descriptions non correctement hydratées</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Liste des PPID sans descriptions</returns>
        internal static BusinessResult<Dictionary<Guid, int>> ListePersonnePhysiqueSansReferenceDescription(bool lienIncorrect, int domaineId)
        {
            // Maps each tiers id to its domain; Dictionary.Add throws if the query returns the
            // same tiers id twice.
            var br = new BusinessResult<Dictionary<Guid, int>> { Value = new Dictionary<Guid, int>() };

            // lienIncorrect adds a NOT IN filter that further restricts the list to persons with
            // no row at all in the description table.
            string reqQuery = GetSQLListePersonnePhysiqueidSansReferenceDescription(lienIncorrect);

            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqQuery.ToString()))
                {
                    cmd.SetParam(DbDescription.DbDescription.CFGIP.Tiers.DomaineId, domaineId);
                    using (DataAccessReaderResult reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            RemplirListePersonnePhysiqueidSansReferenceDescription(br, reader);
                        }
                    }
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }
            return br;
        }

        /// <summary>
        /// Enregistrer un description pour une personne physique
        /// </summary>
        /// <param name="personnePhysiqueTiersId">Reference du tiers de la personne physique</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="adresseId">Reference de l'adresse de la description pp</param>
        /// <param name="aDate">ADate de laa description</param>
        /// <returns>OK ou pas</returns>
        internal static BusinessResult EnregistrerPersonnePhysiqueDescription(Guid personnePhysiqueTiersId, int domaineId, Guid adresseId, DateTime aDate)
        {
            // Inserts one description row linking person, date, domain and address, through a
            // generated INSERT over the four fields bound by
            // SetParamEnregistrerPersonnePhysiqueDescription.
            var br = new BusinessResult();
            // Construction de la requete sql
            string reqQuery = GetSQLEnregistrerPersonnePhysiqueDescription();

            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqQuery.ToString()))
                {
                    SetParamEnregistrerPersonnePhysiqueDescription(personnePhysiqueTiersId, domaineId, adresseId, aDate, cmd);
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }
            return br;
        }

        /// <summary>
        /// The same personnePhysiqueId fills both the TiersId filter and the
        /// DerniereDescriptionPersonnePhysiqueId value, so the person's last-description reference
        /// points to its own id. Null ids are passed on to SetParam as they are.
        /// </summary>
        private static void SetParamModifiePersonnePhysiqueAucuneReferenceDescription(Guid? personnePhysiqueId, int? domaineId, DataAccessCommand commande)
        {
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.ParameterName, domaineId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.ParameterName, personnePhysiqueId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionPersonnePhysiqueId.ParameterName, personnePhysiqueId);
        }

        /// <summary>
        /// Builds UPDATE with the reference id assignment, then the date assignment, then the WHERE
        /// on domain and tiers id. With aDate null, domaineId and personnePhysiqueId must both have
        /// values, because their .Value throws InvalidOperationException otherwise.
        /// </summary>
        private static string GetSQLModifiePersonnePhysiqueAucuneReferenceDescription(Guid? personnePhysiqueId, int? domaineId, DateTime? aDate)
        {
            string reqUpdateQuery = DbDescription.DbDescription.CFGIP.PersonnePhysique.CreateUpdateQuery(DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionPersonnePhysiqueId);
            if (aDate != null)
            {
                // The date is written as a quoted literal in the invariant ISO 8601 format, not
                // passed as a parameter.
                reqUpdateQuery = reqUpdateQuery + "," + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionADate.SqlName + " = '" + aDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";

            }
            else
            {
                // Without a date, the column takes the latest ADate of the person's descriptions
                // through a subquery. If the person has none, MAX yields NULL and the column
                // becomes NULL.
                reqUpdateQuery = reqUpdateQuery + "," + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionADate.SqlName + " = " + GetSqlSecondaireObtenirDatePersonnePhysiqueDescription(domaineId.Value, personnePhysiqueId.Value);
            }
            // The WHERE clause filters on domain and tiers id, bound by
            // SetParamModifiePersonnePhysiqueAucuneReferenceDescription.
            reqUpdateQuery = reqUpdateQuery + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId, DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId);
            return reqUpdateQuery;
        }

        private static string GetSQLEnregistrerPersonnePhysiqueDescription()
        {
            // The INSERT covers tiers id, ADate, domain and address id, the same four fields
            // SetParamEnregistrerPersonnePhysiqueDescription binds.
            return DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.CreateInsertQuery(DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.PersonnePhysiqueTiersId, DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.ADate, DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.DomaineId, DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.AdresseId);
        }

        private static void SetParamEnregistrerPersonnePhysiqueDescription(Guid personnePhysiqueId, int domaineId, Guid adresseId, DateTime aDate, DataAccessCommand commande)
        {
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.PersonnePhysiqueTiersId, personnePhysiqueId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.ADate, aDate);
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.DomaineId, domaineId);
            commande.SetParam(DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.AdresseId, adresseId);
        }

        /// <summary>
        /// Remplir la liste des Personnes physiques sans reference de description
        /// </summary>
        /// <param name="br">BusiensResult</param>
        /// <param name="reader">Le reader contenant les enregistrements</param>
        private static void RemplirListePersonnePhysiqueidSansReferenceDescription(BusinessResult<Dictionary<Guid, int>> br, DataAccessReaderResult reader)
        {
            // Columns are read by the PersonnePhysique field names of the schema description
            // instance, matching the two columns selected by
            // GetSQLListePersonnePhysiqueidSansReferenceDescription.
            int domaineId = reader.GetValue<int>(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.PersonnePhysique.DomaineId.Name);
            Guid tiersId = reader.GetGuidValue(CFGIPDataAccessSchemaDescriptionBase<DbDescription.SchemaCFGIP>.Instance.PersonnePhysique.TiersId.Name);
            br.Value.Add(tiersId, domaineId);
        }

        /// <summary>
        /// La requete qui permet de récupérer les PP sans reference de description
        /// </summary>
        /// <param name="lienIncorrect">True si on inclue les descriptions non correctement hydratées</param>
        /// <returns>La requete</returns>
        private static string GetSQLListePersonnePhysiqueidSansReferenceDescription(bool lienIncorrect)
        {
            // Selects the domain and tiers id of persons, joined to their tiers on id and domain
            // so that the domain filter can use the Tiers column.
            string reqSelecQuery = DbDescription.DbDescription.CFGIP.PersonnePhysique.CreateSelectQuery(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId, DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId);
            reqSelecQuery = reqSelecQuery + " INNER JOIN " + DbDescription.DbDescription.CFGIP.Tiers.SqlName
                                          + " ON " + DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.SqlName + " = " + DbDescription.DbDescription.CFGIP.Tiers.Id.SqlName
                                          + " AND " + DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.SqlName + " = " + DbDescription.DbDescription.CFGIP.Tiers.DomaineId.SqlName;
            string reqWhereQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.Tiers.DomaineId);
            // A person qualifies when either half of its last-description reference, the date or
            // the id, is NULL.
            reqWhereQuery = reqWhereQuery + " AND (" + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionADate.SqlName + " IS NULL OR " + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionPersonnePhysiqueId.SqlName + " IS NULL) ";
            if (lienIncorrect)
            {
                // The inner query lists every PersonnePhysiqueTiersId of the description table,
                // with no domain filter.
                string reqInterne = " SELECT " + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.PersonnePhysiqueTiersId.SqlName + " FROM " + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.SqlName;
                reqWhereQuery = reqWhereQuery + " AND " + DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.SqlName + " NOT IN ( " + reqInterne + ")";
            }
            return reqSelecQuery + reqWhereQuery;
        }

        /// <summary>
        /// Définition de la requete à effectuer, qui est de vider le lien DerniereDescriptionPersonnePhysiqueId et DerniereDescriptionADate inexistant dans la table des descriptions dans l'entité PersonnePhysique
        /// </summary>
        /// <returns>La requete</returns>
        private static string GetSQLViderMauvaiseReferenceDescriptionDansPersonnePhysique()
        {
            // Both reference columns are cleared together, using UPDATE ... FROM with a join on
            // Tiers so that the domain filter applies.
            string reqUpdateQuery = "UPDATE " + DbDescription.DbDescription.CFGIP.PersonnePhysique.SqlName + " SET " + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionPersonnePhysiqueId.SqlName + " = NULL, " + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionADate.SqlName + " = NULL";
            reqUpdateQuery = reqUpdateQuery + " FROM " + DbDescription.DbDescription.CFGIP.PersonnePhysique.SqlName + " INNER JOIN " + DbDescription.DbDescription.CFGIP.Tiers.SqlName + " ON " + DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.SqlName + " = " + DbDescription.DbDescription.CFGIP.Tiers.Id.SqlName;
            reqUpdateQuery = reqUpdateQuery + WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.Tiers.DomaineId);
            // Only rows whose reference points to another person are cleared. Rows with a NULL
            // reference are untouched, because <> with NULL is never true in SQL.
            reqUpdateQuery = reqUpdateQuery + " AND " + DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.SqlName + " <> " + DbDescription.DbDescription.CFGIP.PersonnePhysique.DerniereDescriptionPersonnePhysiqueId.SqlName;

            return reqUpdateQuery;
        }

        /// <summary>
        /// Requete permettant d'obtenir la dernière date de description pour une personne physique donnée
        /// </summary>
        /// <param name="domaine">Le domaineId </param>
        /// <param name="personnePhysique">Le tiers Id de la PP</param>
        /// <returns>La requete</returns>
        private static string GetSqlSecondaireObtenirDatePersonnePhysiqueDescription(int domaine, Guid personnePhysique)
        {
            // A subquery returning the greatest ADate among the person's descriptions, with domain
            // and tiers id written as quoted literals. For example, domain 12 gives DomaineId =
            // '12', which SQL Server compares after converting the text to int.
            string reqQuery = " (SELECT " + " MAX(" + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.ADate.SqlName + ") FROM " + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.SqlName;
            reqQuery = reqQuery + " WHERE " + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.DomaineId.SqlName + " = '" + domaine.ToString(CultureInfo.InvariantCulture) + "'";
            reqQuery = reqQuery + " AND " + DbDescription.DbDescription.CFGIP.PersonnePhysiqueDescription.PersonnePhysiqueTiersId.SqlName + " =  '" + personnePhysique.ToString() + "') ";

            return reqQuery;
        }

        /// <summary>
        /// Modifier le numéro fiscal de l'associé si besoin
        /// </summary>
        /// <param name="dicoAssocieIdNumeroFiscal">Dictionnaire Guid Associe / numero fiscal de l'associé</param>
        /// <returns>Resultat de l'opération</returns>
        internal static BusinessResult ModifierNumeroFiscalAssocie(Dictionary<Guid, string> dicoAssocieIdNumeroFiscal)
        {
            var br = new BusinessResult();

            // The SQL text and the parameters are built in two separate loops over the same
            // dictionary. Both number entries from 0 in enumeration order, so @NumeroFiscal0 is
            // the first pair's number in each loop, and the dictionary must not change between
            // them.
            string reqQuery = GetSQLModifierNumeroFiscalAssocie(ServiceContext.Current.DomainId, dicoAssocieIdNumeroFiscal);

            using (var cfgipSession = new CFGIPDataAccessSession(br))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateSqlCommand(reqQuery.ToString()))
                {
                    int index = 0;
                    foreach (KeyValuePair<Guid, string> k in dicoAssocieIdNumeroFiscal)
                    {
                        // A null fiscal number is sent as DBNull.Value, which sets the column to
                        // NULL for that person.
                        cmd.Parameters.Add(new SqlParameter("@NumeroFiscal" + index.ToString(CultureInfo.InvariantCulture), (object)k.Value ?? DBNull.Value));
                        index++;
                    }
                    // An empty dictionary produces only the table declaration and an UPDATE joined
                    // to an empty table, which changes no row.
                    cmd.ExecuteNonQuery();
                }
                if (br.IsSuccess)
                    cfgipSession.Complete();
            }
            return br;
        }

        /// <summary>
        /// Construire la requete permettant de modifier le numero fiscal avec un critere pour chacun des associés
        /// </summary>
        /// <param name="domaineId">Domaine Id</param>
        /// <param name="dicoAssocieIdNumeroFiscal">Dictionnaire Guid Associé / numero fiscal de l'associé</param>
        /// <returns>Le script SQL</returns>
        private static string GetSQLModifierNumeroFiscalAssocie(int domaineId, Dictionary<Guid, string> dicoAssocieIdNumeroFiscal)
        {
            // The script declares a table variable, inserts one row per associate, then updates
            // PersonnePhysique joined to that table on domain and tiers id. Two entries, for
            // example, give two INSERT rows using @NumeroFiscal0 and @NumeroFiscal1.
            var sb = new StringBuilder();

            string tmpTable = "@TableNumeroFiscal";
            string listeAssocie = "ListeAssocie";
            string pp = "PersonnePhysique";

            sb.Append("DECLARE " + tmpTable + " TABLE(");
            sb.Append(DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.Name + " int,");
            sb.Append(DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.Name + " uniqueidentifier,");
            // The table variable's fiscal-number column is nvarchar(13), so each value must fit in
            // thirteen characters.
            sb.Append(DbDescription.DbDescription.CFGIP.PersonnePhysique.NumeroFiscal.Name + " nvarchar(13))");

            int index = 0;
            foreach (KeyValuePair<Guid, string> k in dicoAssocieIdNumeroFiscal)
            {
                // Domain and tiers id are written into the script as literals, and only the fiscal
                // number goes through a parameter. AppendLine separates the INSERT statements.
                sb.AppendLine("INSERT INTO " + tmpTable + " VALUES (" + domaineId + ", '" + k.Key.ToString() + "', @NumeroFiscal" + index.ToString(CultureInfo.InvariantCulture) + ")");
                index++;
            }

            // The UPDATE aliases the target as PersonnePhysique and the table variable as
            // ListeAssocie, and copies NumeroFiscal from the matching row.
            sb.Append(String.Format("UPDATE {0} ", DbDescription.DbDescription.CFGIP.PersonnePhysique.SqlName));
            sb.Append(String.Format("SET {0} = {1}.{0} ", DbDescription.DbDescription.CFGIP.PersonnePhysique.NumeroFiscal.Name, listeAssocie));
            sb.Append(String.Format("FROM {0} {1} ", DbDescription.DbDescription.CFGIP.PersonnePhysique.SqlName, pp));
            sb.Append(String.Format("INNER JOIN {0} {1} ", tmpTable, listeAssocie));
            sb.Append(String.Format("ON {0}.{1} = {2}.{1} ", pp, DbDescription.DbDescription.CFGIP.PersonnePhysique.DomaineId.Name, listeAssocie));
            sb.Append(String.Format("AND {0}.{1} = {2}.{1} ", pp, DbDescription.DbDescription.CFGIP.PersonnePhysique.TiersId.Name, listeAssocie));

            return sb.ToString();
        }

        #endregion Internal Methodes
    }
}
