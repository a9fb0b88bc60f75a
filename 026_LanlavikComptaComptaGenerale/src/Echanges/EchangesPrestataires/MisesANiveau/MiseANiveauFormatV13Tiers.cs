/*
 * Upgrades a provider-exchange container of third parties to the V13 format. It rebuilds typed
 * objects from the container's tables: natural persons, companies and establishments, plus client,
 * supplier, employee and cooperator roles. It checks each role against the database, then writes
 * the surviving objects back into the container as entity rows. MettreANiveauConteneur drives a
 * fixed order: optional title loading, extraction of every list, four filter-and-recode passes
 * (clients, suppliers, employees, cooperators), then write-back. The person, company and
 * establishment lists are shared by all passes and changed in place, and a single BusinessResult
 * gates each step, so a failure skips everything after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Cette classe représente la classe de mise à niveau V13 (R15) du format
    /// échange prestataire pour les Tiers
    /// </summary>
    public class MiseANiveauFormatV13Tiers : MiseANiveauFormatV13EchangePrestBase
    {
        #region Propriétés

        /// <summary>
        /// Table and column descriptors, all built in the constructor. They give the table name
        /// (NomTable) that rows are read from, the entity name (NomEntite) that objects are written
        /// under, and column names such as CoordonneesId and AdresseId.
        /// </summary>
        private EchangeCoordonnees EchangeCoordonnees { get; }

        private EchangeAdresse EchangeAdresse { get; }

        private EchangePersonnePhysique EchangePersonnePhysique { get; }

        private EchangeEntreprise EchangeEntreprise { get; }

        private EchangeEtablissement EchangeEtablissement { get; }

        /// <summary>
        /// Only its table name and its TiersId column are used here, to select the bank account
        /// rows that belong to one third party.
        /// </summary>
        private EchangeCompteBancaire EchangeCompteBancaire { get; }

        private EchangeClient EchangeClient { get; }

        private EchangeFournisseur EchangeFournisseur { get; }

        private EchangeCooperateur EchangeCooperateur { get; }

        private EchangeSalarie EchangeSalarie { get; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fournisseur">Fournisseur</param>
        /// <param name="definition">Définition</param>
        public MiseANiveauFormatV13Tiers(IFournisseurDonneesEchangePrest fournisseur,
                                         DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        {
            // Every descriptor is created once here, so extraction and write-back in this instance
            // use the same table, entity and column names.
            EchangeCoordonnees = new EchangeCoordonnees();
            EchangeAdresse = new EchangeAdresse();
            EchangePersonnePhysique = new EchangePersonnePhysique();
            EchangeEntreprise = new EchangeEntreprise();
            EchangeEtablissement = new EchangeEtablissement();
            EchangeCompteBancaire = new EchangeCompteBancaire();
            EchangeClient = new EchangeClient();
            EchangeFournisseur = new EchangeFournisseur();
            EchangeCooperateur = new EchangeCooperateur();
            EchangeSalarie = new EchangeSalarie();
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Mise à niveau du conteneur en format V13 R15
        /// </summary>
        /// <param name="conteneur">Conteneur à mettre à niveau</param>
        /// <returns>Résultat d'opération métier</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // All lists start as null. If reading the titles fails, they stay null, but no later
            // block touches them because each one checks IsSuccess first.
            BusinessResult businessResult = new BusinessResult();
            List<Titre> listeTitres = null;
            List<PersonnePhysique> personnesPhysiques = null;
            List<Entreprise> entreprises = null;
            List<Etablissement> etablissements = null;
            List<ClientCFGIP> clients = null;
            List<FournisseurCFGIP> fournisseurs = null;
            List<Salarie> salaries = null;
            List<Cooperateur> cooperateurs = null;

            // Titles are read only when the definition is a synchronisation, and a null EstSynchro
            // counts as false. Otherwise listeTitres stays null and is passed as null to the
            // person and company converters.
            if (Definition.EstSynchro.GetValueOrDefault())
            {
                BusinessResult<List<Titre>> resultLireListeTitres = Fournisseur.LireListeTitres();
                businessResult.Merge(resultLireListeTitres);
                if (businessResult.IsSuccess)
                {
                    listeTitres = resultLireListeTitres.Value;
                }
            }

            if (businessResult.IsSuccess)
            {
                // Every list is built before any filtering, because the filter passes below remove
                // entries from, and recode entries of, the person, company and establishment
                // lists. Only persons and companies receive the titles. Roles are built with the
                // definition's dossier and domain perimeter ids.
                personnesPhysiques = ExtraireListePersonnePhysique(conteneur, listeTitres);
                entreprises = ExtraireListeEntreprise(conteneur, listeTitres);
                etablissements = ExtraireListeEtablissement(conteneur);
                clients = ExtraireListeClient(conteneur);
                fournisseurs = ExtraireListeFournisseur(conteneur);
                salaries = ExtraireListeSalarie(conteneur);
                cooperateurs = ExtraireListeCooperateur(conteneur);

                // Clients are processed first. Each pass gets the same shared lists, so whatever a
                // pass removes or recodes in them is what the later passes and the final
                // write-back see.
                businessResult.Merge(FiltreEtRecodifieClients(clients,
                                                              personnesPhysiques,
                                                              entreprises,
                                                              etablissements));
            }

            if (businessResult.IsSuccess)
            {
                // The supplier pass runs only if the client pass ended without error. It follows
                // the same rules, reading existing suppliers through LireFournisseurSurPerimetre.
                businessResult.Merge(FiltreEtRecodifieFournisseurs(fournisseurs,
                                                                   personnesPhysiques,
                                                                   entreprises,
                                                                   etablissements));
            }

            if (businessResult.IsSuccess)
            {
                // Employees are tied only to natural persons, so this pass receives only the
                // person list.
                businessResult.Merge(FiltreEtRecodifieListeSalarie(salaries,
                                                                   personnesPhysiques));
            }

            if (businessResult.IsSuccess)
            {
                // Cooperators, like clients and suppliers, can point at a person, a company or an
                // establishment third party.
                businessResult.Merge(FiltreEtRecodifieCooperateurs(cooperateurs,
                                                                   personnesPhysiques,
                                                                   entreprises,
                                                                   etablissements));
            }

            if (businessResult.IsSuccess)
            {
                // The objects are written back only when every pass succeeded. On any failure,
                // none of the rebuilt rows are added to the container.
                ValoriserListesAIntegrer(conteneur,
                                         personnesPhysiques,
                                         entreprises,
                                         etablissements,
                                         clients,
                                         fournisseurs,
                                         salaries,
                                         cooperateurs);
            }

            return businessResult;
        }

        /// <summary>
        /// Adds each remaining object as a row of its entity, in this order: persons, companies,
        /// establishments, clients, suppliers, employees, cooperators. An empty list adds nothing.
        /// Objects removed by the filter passes are no longer in the lists, so they are not
        /// written.
        /// </summary>
        private void ValoriserListesAIntegrer(IDataTransferContainer conteneur,
                                              List<PersonnePhysique> personnesPhysiques,
                                              List<Entreprise> entreprises,
                                              List<Etablissement> etablissements,
                                              List<ClientCFGIP> clients,
                                              List<FournisseurCFGIP> fournisseurs,
                                              List<Salarie> salaries,
                                              List<Cooperateur> cooperateurs)
        {
            foreach (PersonnePhysique personnePhysique in personnesPhysiques)
            {
                conteneur.AddRow(EchangePersonnePhysique.NomEntite, personnePhysique);
            }

            foreach (Entreprise entreprise in entreprises)
            {
                conteneur.AddRow(EchangeEntreprise.NomEntite, entreprise);
            }

            foreach (Etablissement etablissement in etablissements)
            {
                conteneur.AddRow(EchangeEtablissement.NomEntite, etablissement);
            }

            foreach (ClientCFGIP client in clients)
            {
                conteneur.AddRow(EchangeClient.NomEntite, client);
            }

            foreach (FournisseurCFGIP fournisseur in fournisseurs)
            {
                conteneur.AddRow(EchangeFournisseur.NomEntite, fournisseur);
            }

            foreach (Salarie sal in salaries)
            {
                conteneur.AddRow(EchangeSalarie.NomEntite, sal);
            }

            foreach (Cooperateur coop in cooperateurs)
            {
                conteneur.AddRow(EchangeCooperateur.NomEntite, coop);
            }
        }

        /// <summary>
        /// Collects the bank accounts of one third party by selecting rows whose TiersId column
        /// equals tiersId. The filter is text formatted with the invariant culture; for a column
        /// named C and a Guid g it reads "C = 'g'", with g in the Guid's default hyphenated form.
        /// With no matching rows, it returns an empty list, not null.
        /// </summary>
        private List<CompteBancaire> ExtraireListeCompteBancaire(IDataTransferContainer conteneur,
                                                                 Guid tiersId)
        {
            List<CompteBancaire> listeCompteBancaire = new List<CompteBancaire>();
            IEnumerable<IDataTransferContainerRow> lignesCompte = conteneur.Select(EchangeCompteBancaire.NomTable,
                                                                                   string.Format(CultureInfo.InvariantCulture,
                                                                                                 "{0} = '{1}'",
                                                                                                 EchangeCompteBancaire
                                                                                                     .TiersId.ColumnName,
                                                                                                 tiersId));

            foreach (IDataTransferContainerRow ligneCompteBancaire in lignesCompte)
            {
                listeCompteBancaire.Add(EchangeTiersRules.LigneCompteBancaireVersCompteBancaire(ligneCompteBancaire,
                                                                                                EchangeCompteBancaire));
            }

            return listeCompteBancaire;
        }

        /// <summary>
        /// Builds one natural person per row of the person table, completed with contact details,
        /// an optional address and bank accounts. The titles, when given, go to the row converter.
        /// </summary>
        private List<PersonnePhysique> ExtraireListePersonnePhysique(IDataTransferContainer conteneur,
                                                                     List<Titre> listeTitres = null)
        {
            List<PersonnePhysique> listePersonnePhysique = new List<PersonnePhysique>();
            Guid coordonneesId;
            Guid? adresseId;
            PersonnePhysique personnePhysique;

            foreach (IDataTransferContainerRow ligneTiers in conteneur[EchangePersonnePhysique.NomTable])
            {
                personnePhysique = EchangeTiersRules.LignePersonnePhysiqueVersPersonnePhysique(ligneTiers,
                                                                                               EchangePersonnePhysique,
                                                                                               listeTitres);
                // The coordinates id is read as a non-nullable Guid, so each person row is
                // expected to reference a coordinates row, which Find looks up by id.
                coordonneesId = ligneTiers.Field<Guid>(EchangePersonnePhysique.CoordonneesId.ColumnName);
                personnePhysique.Coordonnees =
                    EchangeTiersRules.LigneCoordonneesVersCoordonnees(conteneur.Find(EchangeCoordonnees.NomTable, coordonneesId));
                adresseId = ligneTiers.Field<Guid?>(EchangePersonnePhysique.AdresseId.ColumnName);
                // The address is optional. A null or empty id skips the lookup and leaves
                // Description.Adresse as the row converter set it.
                if (!GuidHelper.IsNullOrEmpty(adresseId))
                {
                    personnePhysique.Description.Adresse =
                        EchangeTiersRules.LigneAdresseVersAdresse(conteneur.Find(EchangeAdresse.NomTable, adresseId.Value));
                }

                // Bank accounts are matched on the Id of the object the converter built, not on a
                // column of the row.
                personnePhysique.ComptesBancaires = ExtraireListeCompteBancaire(conteneur, personnePhysique.Id);

                listePersonnePhysique.Add(personnePhysique);
            }

            return listePersonnePhysique;
        }

        /// <summary>
        /// Builds one company per row, like persons, except that it has two optional addresses:
        /// head office (AdresseId column) and correspondence (CorrespondanceId column). Each is
        /// looked up only when its id is neither null nor empty.
        /// </summary>
        private List<Entreprise> ExtraireListeEntreprise(IDataTransferContainer conteneur,
                                                         List<Titre> listeTitres = null)
        {
            List<Entreprise> listeEntreprise = new List<Entreprise>();
            Guid coordonneesId;
            Guid? adresseSiegeSociauxId;
            Guid? adresseCorrespondanceId;
            Entreprise entreprise;

            foreach (IDataTransferContainerRow ligneTiers in conteneur[EchangeEntreprise.NomTable])
            {
                entreprise = EchangeTiersRules.LigneEntrepriseVersEntreprise(ligneTiers, EchangeEntreprise, listeTitres);
                coordonneesId = ligneTiers.Field<Guid>(EchangeEntreprise.CoordonneesId.ColumnName);
                entreprise.Coordonnees =
                    EchangeTiersRules.LigneCoordonneesVersCoordonnees(conteneur.Find(EchangeCoordonnees.NomTable, coordonneesId));
                // A null or empty head office id leaves Description.AdresseSiegeSocial as the
                // converter set it.
                adresseSiegeSociauxId = ligneTiers.Field<Guid?>(EchangeEntreprise.AdresseId.ColumnName);
                if (!GuidHelper.IsNullOrEmpty(adresseSiegeSociauxId))
                {
                    entreprise.Description.AdresseSiegeSocial =
                        EchangeTiersRules.LigneAdresseVersAdresse(conteneur.Find(EchangeAdresse.NomTable, adresseSiegeSociauxId.Value));
                }

                // The correspondence address is handled independently, so a company can have
                // either address, both or neither.
                adresseCorrespondanceId = ligneTiers.Field<Guid?>(EchangeEntreprise.CorrespondanceId.ColumnName);
                if (!GuidHelper.IsNullOrEmpty(adresseCorrespondanceId))
                {
                    entreprise.Description.AdresseCorrespondance =
                        EchangeTiersRules.LigneAdresseVersAdresse(conteneur.Find(EchangeAdresse.NomTable,
                                                                                 adresseCorrespondanceId.Value));
                }

                // The company's bank accounts are selected on entreprise.Id, as for persons.
                entreprise.ComptesBancaires = ExtraireListeCompteBancaire(conteneur, entreprise.Id);

                listeEntreprise.Add(entreprise);
            }

            return listeEntreprise;
        }

        /// <summary>
        /// Builds establishments with contact details and an optional address. They get no titles
        /// and no bank accounts.
        /// </summary>
        private List<Etablissement> ExtraireListeEtablissement(IDataTransferContainer conteneur)
        {
            List<Etablissement> listeEtablissement = new List<Etablissement>();
            Guid coordonneesId;
            Guid? adresseId;
            Etablissement etablissement;

            foreach (IDataTransferContainerRow ligneTiers in conteneur[EchangeEtablissement.NomTable])
            {
                etablissement = EchangeTiersRules.LigneEtablissementVersEtablissement(ligneTiers, EchangeEtablissement);
                coordonneesId = ligneTiers.Field<Guid>(EchangeEtablissement.CoordonneesId.ColumnName);
                etablissement.Coordonnees =
                    EchangeTiersRules.LigneCoordonneesVersCoordonnees(conteneur.Find(EchangeCoordonnees.NomTable, coordonneesId));
                adresseId = ligneTiers.Field<Guid?>(EchangeEtablissement.AdresseId.ColumnName);
                // Here the address is looked up whenever the column is not null.
                if (adresseId.HasValue)
                {
                    etablissement.Description.Adresse =
                        EchangeTiersRules.LigneAdresseVersAdresse(conteneur.Find(EchangeAdresse.NomTable, adresseId.Value));
                }

                listeEtablissement.Add(etablissement);
            }

            return listeEtablissement;
        }

        /// <summary>
        /// Each client is built by EchangeTiersRules.ExtraireClient from its row, the whole
        /// container and the definition's dossier and domain perimeter ids. The supplier,
        /// cooperator and employee extractors below follow the same pattern with their own
        /// descriptor.
        /// </summary>
        private List<ClientCFGIP> ExtraireListeClient(IDataTransferContainer conteneur)
        {
            List<ClientCFGIP> listeClient = new List<ClientCFGIP>();

            foreach (IDataTransferContainerRow ligneClient in conteneur[EchangeClient.NomTable])
            {
                listeClient.Add(EchangeTiersRules.ExtraireClient(conteneur,
                                                                 ligneClient,
                                                                 EchangeClient,
                                                                 Definition.PerimetreDossierId,
                                                                 Definition.PerimetreDomaineId));
            }

            return listeClient;
        }

        /// <summary>
        /// Same pattern as clients, one supplier per row of the supplier table.
        /// </summary>
        private List<FournisseurCFGIP> ExtraireListeFournisseur(IDataTransferContainer conteneur)
        {
            List<FournisseurCFGIP> listeFournisseur = new List<FournisseurCFGIP>();

            foreach (IDataTransferContainerRow ligneFourn in conteneur[EchangeFournisseur.NomTable])
            {
                listeFournisseur.Add(EchangeTiersRules.ExtraireFournisseur(conteneur,
                                                                           ligneFourn,
                                                                           EchangeFournisseur,
                                                                           Definition.PerimetreDossierId,
                                                                           Definition.PerimetreDomaineId));
            }

            return listeFournisseur;
        }

        /// <summary>
        /// Same pattern, one cooperator per row of the cooperator table.
        /// </summary>
        private List<Cooperateur> ExtraireListeCooperateur(IDataTransferContainer conteneur)
        {
            List<Cooperateur> listeCooperateur = new List<Cooperateur>();

            foreach (IDataTransferContainerRow ligneCoop in conteneur[EchangeCooperateur.NomTable])
            {
                listeCooperateur.Add(EchangeTiersRules.ExtraireCooperateur(conteneur,
                                                                           ligneCoop,
                                                                           EchangeCooperateur,
                                                                           Definition.PerimetreDossierId,
                                                                           Definition.PerimetreDomaineId));
            }

            return listeCooperateur;
        }

        /// <summary>
        /// Same pattern, one employee per row of the employee table.
        /// </summary>
        private List<Salarie> ExtraireListeSalarie(IDataTransferContainer conteneur)
        {
            List<Salarie> listeSalarie = new List<Salarie>();

            foreach (IDataTransferContainerRow ligneSalarie in conteneur[EchangeSalarie.NomTable])
            {
                listeSalarie.Add(EchangeTiersRules.ExtraireSalarie(conteneur,
                                                                   ligneSalarie,
                                                                   EchangeSalarie,
                                                                   Definition.PerimetreDossierId,
                                                                   Definition.PerimetreDomaineId));
            }

            return listeSalarie;
        }

        /// <summary>
        /// Decides, for each client, whether to drop it or to keep it. A refused client has its
        /// third party passed to SupprimerTiersDansListesTiers along with the shared lists, and it
        /// is queued for removal. An accepted client that already exists in the database has its
        /// third party recoded to the database id. An accepted client with no database match is
        /// kept unchanged. Removal is deferred to a second list because the list being enumerated
        /// cannot be changed inside foreach.
        /// </summary>
        private BusinessResult FiltreEtRecodifieClients(List<ClientCFGIP> clients,
                                                        List<PersonnePhysique> personnesPhysiques,
                                                        List<Entreprise> entreprises,
                                                        List<Etablissement> etablissements)
        {
            BusinessResult businessResult = new BusinessResult();
            List<ClientCFGIP> clientsAItererCopy = new List<ClientCFGIP>();
            foreach (ClientCFGIP client in clients)
            {
                // PerimetreId is nullable on clients, and its value is read directly. The client
                // is looked up in the database by code and perimeter through
                // LireClientSurPerimetre.
                BusinessResult<bool> resultPeutEnregistrerTiers = PeutEnregistrerTiers(client.Code,
                                                                                       client.PerimetreId.Value,
                                                                                       client.ListeNumeroCompte,
                                                                                       Fournisseur
                                                                                           .LireClientSurPerimetre,
                                                                                       out ClientCFGIP clientExistant);
                businessResult.Merge(resultPeutEnregistrerTiers);
                // The first failure stops the loop. Clients queued before it are still removed
                // below, and the failed result is returned.
                if (!businessResult.IsSuccess)
                {
                    break;
                }

                // Value false means the client must not be integrated: it is on the domain
                // perimeter, it uses a general-ledger attachment account, or it exists but may not
                // be modified.
                if (!resultPeutEnregistrerTiers.Value)
                {
                    EchangeTiersRules.SupprimerTiersDansListesTiers(client.TiersId,
                                                                    personnesPhysiques,
                                                                    entreprises,
                                                                    etablissements);
                    clientsAItererCopy.Add(client);
                }
                else if (clientExistant != null)
                {
                    // A database match exists and may be modified. The file's third party is
                    // rewritten with the database data so that it replaces the existing record.
                    businessResult.Merge(RecodifierTiers(client.TiersId,
                                                         clientExistant.TiersId,
                                                         personnesPhysiques,
                                                         entreprises,
                                                         etablissements));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }

                    // The client now references the database third party id, so the row written
                    // back points at the recoded third party.
                    client.TiersId = clientExistant.TiersId;
                }
            }

            // Runs even after a break, so every client refused so far is taken out of the list
            // before returning.
            clients.RemoveRange(clientsAItererCopy);

            return businessResult;
        }

        /// <summary>
        /// Same rules as for clients, applied to suppliers and read through
        /// LireFournisseurSurPerimetre. Refused suppliers are removed from the list after the loop,
        /// and matches are recoded to the database third party id.
        /// </summary>
        private BusinessResult FiltreEtRecodifieFournisseurs(List<FournisseurCFGIP> fournisseurs,
                                                             List<PersonnePhysique> personnesPhysiques,
                                                             List<Entreprise> entreprises,
                                                             List<Etablissement> etablissements)
        {
            BusinessResult businessResult = new BusinessResult();
            List<FournisseurCFGIP> fournisseursAItererCopy = new List<FournisseurCFGIP>();
            foreach (FournisseurCFGIP fournisseur in fournisseurs)
            {
                // The supplier's nullable PerimetreId is read directly, as for clients.
                BusinessResult<bool> resultPeutEnregistrerTiers = PeutEnregistrerTiers(fournisseur.Code,
                                                                                       fournisseur.PerimetreId.Value,
                                                                                       fournisseur.ListeNumeroCompte,
                                                                                       Fournisseur
                                                                                           .LireFournisseurSurPerimetre,
                                                                                       out FournisseurCFGIP
                                                                                           fournisseurExistant);
                businessResult.Merge(resultPeutEnregistrerTiers);
                if (!businessResult.IsSuccess)
                {
                    break;
                }

                // A refused supplier has its third party handed to the removal helper and is
                // queued for removal.
                if (!resultPeutEnregistrerTiers.Value)
                {
                    EchangeTiersRules.SupprimerTiersDansListesTiers(fournisseur.TiersId,
                                                                    personnesPhysiques,
                                                                    entreprises,
                                                                    etablissements);
                    fournisseursAItererCopy.Add(fournisseur);
                }
                else if (fournisseurExistant != null)
                {
                    businessResult.Merge(RecodifierTiers(fournisseur.TiersId,
                                                         fournisseurExistant.TiersId,
                                                         personnesPhysiques,
                                                         entreprises,
                                                         etablissements));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }

                    // The supplier is repointed to the database third party after a successful
                    // recode.
                    fournisseur.TiersId = fournisseurExistant.TiersId;
                }
            }

            fournisseurs.RemoveRange(fournisseursAItererCopy);

            return businessResult;
        }

        /// <summary>
        /// Same rules for employees, but an employee is always a natural person. Removal therefore
        /// passes null for companies and establishments, and recoding goes straight to
        /// RecodifierPersonnePhysique using PersonnePhysiqueTiersId.
        /// </summary>
        private BusinessResult FiltreEtRecodifieListeSalarie(List<Salarie> salaries,
                                                             List<PersonnePhysique> personnesPhysiques)
        {
            BusinessResult businessResult = new BusinessResult();
            List<Salarie> salariesAItererCopy = new List<Salarie>();
            foreach (Salarie salarie in salaries)
            {
                // Employees carry a non-nullable PerimetreId, so it is passed as it is.
                BusinessResult<bool> resultPeutEnregistrerTiers = PeutEnregistrerTiers(salarie.Code,
                                                                                       salarie.PerimetreId,
                                                                                       salarie.ListeNumeroCompte,
                                                                                       Fournisseur
                                                                                           .LireSalarieSurPerimetre,
                                                                                       out Salarie salarieExistant);
                businessResult.Merge(resultPeutEnregistrerTiers);
                if (!businessResult.IsSuccess)
                {
                    break;
                }

                if (!resultPeutEnregistrerTiers.Value)
                {
                    EchangeTiersRules.SupprimerTiersDansListesTiers(salarie.PersonnePhysiqueTiersId,
                                                                    personnesPhysiques,
                                                                    null,
                                                                    null);
                    salariesAItererCopy.Add(salarie);
                }
                else if (salarieExistant != null)
                {
                    // The company or person dispatch is skipped, since the employee's third party
                    // is known to be a natural person.
                    businessResult.Merge(RecodifierPersonnePhysique(salarie.PersonnePhysiqueTiersId,
                                                                    salarieExistant.PersonnePhysiqueTiersId,
                                                                    personnesPhysiques));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }

                    // The employee's person id now matches the database person that was recoded.
                    salarie.PersonnePhysiqueTiersId = salarieExistant.PersonnePhysiqueTiersId;
                }
            }

            salaries.RemoveRange(salariesAItererCopy);

            return businessResult;
        }

        /// <summary>
        /// Same rules as clients, for cooperators read through LireCooperateurSurPerimetre. Their
        /// third party may be a person or a company, so recoding goes through RecodifierTiers.
        /// </summary>
        private BusinessResult FiltreEtRecodifieCooperateurs(List<Cooperateur> cooperateurs,
                                                             List<PersonnePhysique> personnesPhysiques,
                                                             List<Entreprise> entreprises,
                                                             List<Etablissement> etablissements)
        {
            BusinessResult businessResult = new BusinessResult();
            List<Cooperateur> cooperateursAItererCopy = new List<Cooperateur>();
            foreach (Cooperateur cooperateur in cooperateurs)
            {
                BusinessResult<bool> resultPeutEnregistrerTiers = PeutEnregistrerTiers(cooperateur.Code,
                                                                                       cooperateur.PerimetreId,
                                                                                       cooperateur.ListeNumeroCompte,
                                                                                       Fournisseur
                                                                                           .LireCooperateurSurPerimetre,
                                                                                       out Cooperateur
                                                                                           cooperateurExistant);
                businessResult.Merge(resultPeutEnregistrerTiers);
                if (!businessResult.IsSuccess)
                {
                    break;
                }

                if (!resultPeutEnregistrerTiers.Value)
                {
                    EchangeTiersRules.SupprimerTiersDansListesTiers(cooperateur.TiersId,
                                                                    personnesPhysiques,
                                                                    entreprises,
                                                                    etablissements);
                    cooperateursAItererCopy.Add(cooperateur);
                }
                else if (cooperateurExistant != null)
                {
                    businessResult.Merge(RecodifierTiers(cooperateur.TiersId,
                                                         cooperateurExistant.TiersId,
                                                         personnesPhysiques,
                                                         entreprises,
                                                         etablissements));
                    if (!businessResult.IsSuccess)
                    {
                        break;
                    }

                    // The cooperator is repointed to the database third party after a successful
                    // recode.
                    cooperateur.TiersId = cooperateurExistant.TiersId;
                }
            }

            // Refused cooperators are removed after the loop, including when it stopped on an
            // error.
            cooperateurs.RemoveRange(cooperateursAItererCopy);

            return businessResult;
        }

        /// <summary>
        /// Decides whether a role may be integrated and returns any matching database record
        /// through tiersEnBase. Three cases give false: the perimeter is the domain perimeter; the
        /// attachment-account check fails or finds a general-ledger account; the record exists but
        /// modification is not allowed. Otherwise it gives true. Example: code C1 on a dossier
        /// perimeter, with no general-ledger account and found in the database, in a provider,
        /// non-collaborative installation, gives true with tiersEnBase set, so the caller recodes.
        /// </summary>
        private BusinessResult<bool> PeutEnregistrerTiers<TRoleTiers>(string codeTiers,
                                                                      Guid perimetreId,
                                                                      List<string> listeNumeroCptRattachement,
                                                                      Func<string, Guid, BusinessResult<TRoleTiers>>
                                                                          methodeLectureTiersEnbase,
                                                                      out TRoleTiers tiersEnBase)
            where TRoleTiers : class
        {
            // Starts from "may integrate, nothing found". Each later branch can only set the value
            // to false or fill tiersEnBase.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };
            tiersEnBase = null;

            // A role on the domain perimeter is refused without any database read.
            if (GuidHelper.IsEqual(perimetreId, Definition.PerimetreDomaineId))
            {
                result.Value = false;
            }
            else
            {
                BusinessResult<bool> resultContentCompteRattachementGC =
                    ContientUnCompteRattachementGC(listeNumeroCptRattachement);
                result.Merge(resultContentCompteRattachementGC);
                // The database is read only when the account check succeeded and found no
                // general-ledger account.
                if (result.IsSuccess && !resultContentCompteRattachementGC.Value)
                {
                    BusinessResult<TRoleTiers> resultLireTiers = methodeLectureTiersEnbase(codeTiers, perimetreId);
                    result.Merge(resultLireTiers);
                    // A missing record keeps true with tiersEnBase null, so the caller keeps the
                    // role and its third party as they are in the file.
                    if (result.IsSuccess && resultLireTiers.Value != null)
                    {
                        // An existing record is reused only when the installation allows modifying
                        // it; otherwise the role is refused.
                        if (PeutModifierTiersDApresInstallation())
                        {
                            tiersEnBase = resultLireTiers.Value;
                        }
                        else
                        {
                            result.Value = false;
                        }
                    }
                }
                else
                {
                    // Reached when the account check failed or found a general-ledger account.
                    // Either way the role is refused, and a failure also shows in IsSuccess.
                    result.Value = false;
                }
            }

            return result;
        }

        private bool PeutModifierTiersDApresInstallation()
        {
#pragma warning disable 612 // dans le cas de maj collaborative utilisation de la propriété
            return Definition.EstVersionPrestataire && !((DefinitionCollaboratif)Definition).EstBaseCollaborative;
#pragma warning restore 612
        }

        /// <summary>
        /// Tells whether any of the given account numbers is a general-ledger attachment account.
        /// In a provider version, it reads nothing and returns success with Value false. Otherwise
        /// it loads the accounts for the dossier, first on exercise 1 and then, if set, on exercise
        /// 2. The result is true if any loaded account is flagged EstCompteGC.
        /// </summary>
        private BusinessResult<bool> ContientUnCompteRattachementGC(List<string> numerosComptes)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            if (!Definition.EstVersionPrestataire)
            {
                var filtre = new ComptaGenerale.ParametresGeneraux.Comptes.
                    FiltreCompte
                             {
                                 DossierId = Definition.DossierId,
                                 ExerciceId = Definition.Exercice1Id
                             };

                // The accounts are loaded by number in one call per exercise, using a filter on
                // the dossier and the first exercise.
                BusinessResult<List<ComptaGenerale.ParametresGeneraux.Comptes.Compte>> resultLireCompte =
                    Fournisseur.ChargerListeCompteParListeNumero(filtre,
                                                                 numerosComptes);
                result.Merge(resultLireCompte);

                List<ComptaGenerale.ParametresGeneraux.Comptes.Compte> listeComptes = resultLireCompte.Value;

                if (result.IsSuccess)
                {
                    // The second exercise reuses the same filter with only ExerciceId changed. Its
                    // accounts are appended to the first list, so an account flagged in either
                    // exercise counts.
                    if (Definition.Exercice2Id.HasValue)
                    {
                        filtre.ExerciceId = Definition.Exercice2Id.Value;

                        resultLireCompte =
                            Fournisseur.ChargerListeCompteParListeNumero(filtre,
                                                                         numerosComptes);
                        result.Merge(resultLireCompte);
                        listeComptes.AddRange(resultLireCompte.Value);
                    }
                }

                if (result.IsSuccess)
                {
                    // An empty account list gives false, since Any over no elements is false.
                    result.Value = listeComptes.Any(compte => compte.CompteInfosBase.EstCompteGC);
                }
            }

            return result;
        }

        /// <summary>
        /// Chooses between company and person recoding. If idDansFichier is recognised as a company
        /// id, the company and its establishments are recoded; anything else is treated as a
        /// natural person.
        /// </summary>
        private BusinessResult RecodifierTiers(Guid idDansFichier,
                                               Guid idEnBase,
                                               List<PersonnePhysique> personnesPhysiques,
                                               List<Entreprise> entreprises,
                                               List<Etablissement> etablissements)
        {
            BusinessResult businessResult = new BusinessResult();

            if (EchangeTiersRules.EstIdEntreprise(idDansFichier, entreprises))
            {
                businessResult.Merge(RecodifierEntreprise(idDansFichier,
                                                          idEnBase,
                                                          entreprises,
                                                          etablissements));
            }
            else
            {
                businessResult.Merge(RecodifierPersonnePhysique(idDansFichier,
                                                                idEnBase,
                                                                personnesPhysiques));
            }

            return businessResult;
        }

        /// <summary>
        /// Reads the existing company by its database id. If none is found, nothing changes and
        /// success is returned. Otherwise it hands the file company, the database company, the file
        /// establishments whose EntrepriseTiersId is the file id, and the synchronisation flag to
        /// the recoding rule.
        /// </summary>
        private BusinessResult RecodifierEntreprise(Guid idDansFichier,
                                                    Guid idEnBase,
                                                    List<Entreprise> entreprises,
                                                    List<Etablissement> etablissements)
        {
            BusinessResult businessResult = new BusinessResult();
            BusinessResult<Entreprise> resultLireEntreprise = Fournisseur.LireEntreprise(idEnBase);
            businessResult.Merge(resultLireEntreprise);
            if (businessResult.IsSuccess && resultLireEntreprise.Value != null)
            {
                // The establishment filter is a lazy Where, so it is evaluated against the current
                // list when the rule enumerates it.
                EchangeTiersRules.RecodifierEntreprise(entreprises.Find(entreprise => Equals(entreprise.Id, idDansFichier)),
                                                       resultLireEntreprise.Value,
                                                       etablissements.Where(etab => Equals(etab.EntrepriseTiersId, idDansFichier)),
                                                       Definition.EstSynchro.GetValueOrDefault());
            }

            return businessResult;
        }

        /// <summary>
        /// Reads the existing person by its database id. When found, it hands the file person with
        /// idDansFichier, the database person and the synchronisation flag (null counted as false)
        /// to the recoding rule. A missing database person leaves the list unchanged and returns
        /// success.
        /// </summary>
        private BusinessResult RecodifierPersonnePhysique(Guid idDansFichier,
                                                          Guid idEnBase,
                                                          List<PersonnePhysique> personnesPhysiques)
        {
            BusinessResult businessResult = new BusinessResult();
            BusinessResult<PersonnePhysique> resultLirePersonnePhysique = Fournisseur.LirePersonnePhysique(idEnBase);
            businessResult.Merge(resultLirePersonnePhysique);
            if (businessResult.IsSuccess && resultLirePersonnePhysique.Value != null)
            {
                EchangeTiersRules.RecodifierPersonnePhysique(personnesPhysiques.Find(persPhysique => Equals(persPhysique.Id, idDansFichier)),
                                                             resultLirePersonnePhysique.Value,
                                                             Definition.EstSynchro.GetValueOrDefault());
            }

            return businessResult;
        }
        #endregion
    }
}
