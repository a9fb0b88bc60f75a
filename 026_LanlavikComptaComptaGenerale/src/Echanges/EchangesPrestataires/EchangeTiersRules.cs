namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CFGIP.Common;
    using CFGIP.General.Parametres.Tiers;
    using CFGIP.General.Tiers;
    using Data;
    using Data.Transfer;

    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau;

    public static class EchangeTiersRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Ajoute les coordonnées 
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="coordonnees">les coordonnées à importer</param> 
        public static void AjouteCoordonnees(IDataTransferContainer conteneur, Coordonnees coordonnees)
        {
            // Null coordinates are ignored. Rows are keyed on the coordinates id, so shared
            // coordinates are written once.
            if (coordonnees != null)
            {
                EchangeCoordonnees echangeCoordonnees = new EchangeCoordonnees();
                if (conteneur.Find(echangeCoordonnees.NomTable, coordonnees.Id) == null)
                {
                    conteneur.AddRow(echangeCoordonnees.NomTable, coordonnees.Id, coordonnees.TelephoneFixe, coordonnees.TelephonePortable, coordonnees.TelephoneFax, coordonnees.Email, coordonnees.SiteWeb);
                }
            }
        }

        /// <summary>
        /// Ajoute l'adresse 
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="adresse">Adresse à importer</param>
        public static void AjouteAdresse(IDataTransferContainer conteneur, Adresse adresse)
        {
            // Null addresses are ignored. The first address written for an id wins, and later ones
            // with the same id are dropped.
            if (adresse != null)
            {
                EchangeAdresse echangeAdresse = new EchangeAdresse();
                if (conteneur.Find(echangeAdresse.NomTable, adresse.Id) == null)
                {
                    conteneur.AddRow(echangeAdresse.NomTable, adresse.Id, adresse.Pays, adresse.LibelleAdresse, adresse.Complement, adresse.CodePostal, adresse.Commune, adresse.CodeInseeCommune, adresse.Departement, adresse.Province, adresse.BoitePostale, adresse.CodePostalBureauDistrib, adresse.CommuneBureauDistrib, adresse.Cedex);
                }
            }
        }

        /// <summary>
        /// Ajoute une personne physique sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="personnePhysique">Personne physique à importer</param>
        /// <param name="listeTitre">Liste des civilités du dossier de destination. Si elle n'est pas donnée, le titre n'est pas transmis à l'autre application</param>
        public static void AjoutePersonnePhysique(IDataTransferContainer conteneur, PersonnePhysique personnePhysique, List<Titre> listeTitre = null)
        {
            if (personnePhysique != null)
            {
                // Coordinates and address rows are written before the person row, which refers to
                // them by id. AjouteCoordonnees itself ignores null coordinates.
                AjouteCoordonnees(conteneur, personnePhysique.Coordonnees);

                // Stays null when there is no description, no address or an empty address id. The
                // row then holds a null address reference and no address row is added.
                Guid? adresseId = null;
                if (personnePhysique.Description != null && personnePhysique.Description.Adresse != null && !GuidHelper.IsNullOrEmpty(personnePhysique.Description.Adresse.Id))
                {
                    adresseId = personnePhysique.Description.Adresse.Id;
                    AjouteAdresse(conteneur, personnePhysique.Description.Adresse);
                }

                EchangePersonnePhysique echangePersonnePhysique = new EchangePersonnePhysique();
                // Values are positional: the order here must match the columns of the
                // EchangePersonnePhysique table exactly. The first two are the tiers id and the
                // coordinates id.
                List<object> valeursPersonnePhysique = new List<object>()
                    {
                        personnePhysique.Id,
                        personnePhysique.Coordonnees.Id
                    };

                if (personnePhysique.TiersExport != null)
                {
                    valeursPersonnePhysique.AddRange(new List<object>()
                    {
                        personnePhysique.TiersExport.Id,
                        personnePhysique.TiersExport.NrIdentification,
                        personnePhysique.TiersExport.AutreIdentifiant,
                        personnePhysique.TiersExport.TypeIdentifiant
                    });
                }
                else
                {
                    // Four nulls keep the later columns in place when there is no TiersExport.
                    // Removing them would shift Prenom and the following values into the wrong
                    // columns.
                    valeursPersonnePhysique.AddRange(new List<object>()
                    {
                        null,
                        null,
                        null,
                        null
                    });
                }

                // Description is dereferenced here without a check, so a PersonnePhysique must
                // carry a Description even when the address test above found none. Coordonnees
                // must likewise be set, for the Id read above.
                valeursPersonnePhysique.AddRange(new List<object>()
                {
                    personnePhysique.Prenom,
                    personnePhysique.Description.DateDescription,
                    personnePhysique.NomNaissance,
                    personnePhysique.Description.NomUsage,
                    adresseId,
                    DonneCodeTitreDepuisId(listeTitre, personnePhysique.Description.Titre)
                });

                // The row is built before the duplicate check but only written the first time this
                // tiers id appears.
                if (conteneur.Find(echangePersonnePhysique.NomTable, personnePhysique.Id) == null)
                {
                    conteneur.AddRow(echangePersonnePhysique.NomTable, valeursPersonnePhysique.ToArray());
                }

                // Bank accounts are sent even when the person row already existed.
                // AjouteCompteBancaire dedupes them on its own key. ComptesBancaires must not be
                // null.
                foreach (var compteBancaire in personnePhysique.ComptesBancaires)
                {
                    AjouteCompteBancaire(conteneur, personnePhysique.Id, compteBancaire);
                }
            }
        }

        /// <summary>
        /// Ajoute une entreprise sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="entreprise">Entreprise à importer</param>
        /// <param name="listeTitre">Liste des civilités du dossier de destination. Si elle n'est pas donnée, le titre n'est pas transmis à l'autre application</param>
        public static void AjouteEntreprise(IDataTransferContainer conteneur, Entreprise entreprise, List<Titre> listeTitre = null)
        {
            if (entreprise != null)
            {
                AjouteCoordonnees(conteneur, entreprise.Coordonnees);

                // Each address is only referenced and written when its id is non-empty. If both
                // ids are the same, AjouteAdresse writes one row.
                Guid? adresseSiegeSocialId = null;
                if (entreprise.Description != null && entreprise.Description.AdresseSiegeSocial != null && !GuidHelper.IsNullOrEmpty(entreprise.Description.AdresseSiegeSocial.Id))
                {
                    adresseSiegeSocialId = entreprise.Description.AdresseSiegeSocial.Id;
                    AjouteAdresse(conteneur, entreprise.Description.AdresseSiegeSocial);
                }

                Guid? adresseCorrespondanceId = null;
                if (entreprise.Description != null && entreprise.Description.AdresseCorrespondance != null && !GuidHelper.IsNullOrEmpty(entreprise.Description.AdresseCorrespondance.Id))
                {
                    adresseCorrespondanceId = entreprise.Description.AdresseCorrespondance.Id;
                    AjouteAdresse(conteneur, entreprise.Description.AdresseCorrespondance);
                }

                EchangeEntreprise echangeEntreprise = new EchangeEntreprise();
                // Positional like the person row: the order must match the EchangeEntreprise table
                // columns. The head-office and correspondence address ids come in that order
                // further down.
                List<object> valeursEntreprise = new List<object>()
                    {
                        entreprise.Id,
                        entreprise.Coordonnees.Id
                    };

                if (entreprise.TiersExport != null)
                {
                    valeursEntreprise.AddRange(new List<object>()
                    {
                        entreprise.TiersExport.Id,
                        entreprise.TiersExport.NrIdentification,
                        entreprise.TiersExport.AutreIdentifiant,
                        entreprise.TiersExport.TypeIdentifiant
                    });
                }
                else
                {
                    // Placeholders keep Siren and the later values in their columns when there is
                    // no TiersExport.
                    valeursEntreprise.AddRange(new List<object>()
                    {
                        null,
                        null,
                        null,
                        null
                    });
                }

                // Description must not be null here even though the address checks above allow it.
                valeursEntreprise.AddRange(new List<object>()
                {
                    entreprise.Siren,
                    entreprise.NrTvaIntracommunautaire,
                    entreprise.Description.DateDescription,
                    entreprise.Description.CategorieJuridique,
                    adresseSiegeSocialId,
                    adresseCorrespondanceId,
                    entreprise.Description.Nom,
                    entreprise.Description.Prenom,
                    entreprise.Description.Denomination,
                    entreprise.Description.NomCommercial,
                    EnumHelper.GetDataValue(entreprise.Description.TypeEntreprise),
                    entreprise.Description.Commentaire,
                    DonneCodeTitreDepuisId(listeTitre, entreprise.Description.Titre)
                });

                if (conteneur.Find(echangeEntreprise.NomTable, entreprise.Id) == null)
                {
                    conteneur.AddRow(echangeEntreprise.NomTable, valeursEntreprise.ToArray());
                }

                // Same as for a person: accounts go through even when the company row was already
                // present.
                foreach (var compteBancaire in entreprise.ComptesBancaires)
                {
                    AjouteCompteBancaire(conteneur, entreprise.Id, compteBancaire);
                }
            }
        }

        /// <summary>
        /// Ajoute un établissement
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="etablissement">Établissement à importer</param>
        public static void AjouteEtablissement(IDataTransferContainer conteneur, Etablissement etablissement)
        {
            if (etablissement != null)
            {
                AjouteCoordonnees(conteneur, etablissement.Coordonnees);

                // Despite its name, this holds the establishment's own address. Null when the
                // address is missing or has an empty id.
                Guid? idAdresseSiegeSocial = null;
                if (etablissement.Description != null && etablissement.Description.Adresse != null && !GuidHelper.IsNullOrEmpty(etablissement.Description.Adresse.Id))
                {
                    idAdresseSiegeSocial = etablissement.Description.Adresse.Id;
                    AjouteAdresse(conteneur, etablissement.Description.Adresse);
                }

                EchangeEtablissement echangeEtablissement = new EchangeEtablissement();
                if (conteneur.Find(echangeEtablissement.NomTable, etablissement.Id) == null)
                {
                    // Column order: parent company id first, then the establishment id.
                    // Coordonnees must not be null because its Id is read.
                    conteneur.AddRow(echangeEtablissement.NomTable, etablissement.EntrepriseTiersId, etablissement.Id, etablissement.Nic, etablissement.Principal, etablissement.Coordonnees.Id, idAdresseSiegeSocial);
                }
            }
        }

        /// <summary>
        /// Ajoute un fournisseur CFGIP sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="fournisseur">Fournisseur à importer</param>
        /// <param name="typePerimetreOrigine">Type de périmêtre dans lequel a été ajouté l'enregistrement</param>
        public static void AjouteFournisseur(IDataTransferContainer conteneur, FournisseurCFGIP fournisseur, TypePerimetre typePerimetreOrigine)
        {
            if (fournisseur != null)
            {
                EchangeFournisseur echangeFournisseur = new EchangeFournisseur();
                if (conteneur.Find(echangeFournisseur.NomTable, fournisseur.TiersId) == null)
                {
                    // Link rows to account numbers are only written when the supplier row is new.
                    // A supplier already in the container does not get its numbers added.
                    conteneur.AddRow(echangeFournisseur.NomTable, fournisseur.TiersId, fournisseur.Code, fournisseur.Reference, fournisseur.NumeroCompte, EnumHelper.GetNumericValue(typePerimetreOrigine), fournisseur.Profession);

                    foreach (string numeroCompte in fournisseur.ListeNumeroCompte)
                    {
                        // Empty account numbers are skipped, and a number is only linked once per
                        // tiers.
                        if (conteneur.Find(echangeFournisseur.NomTableLiensComptes, fournisseur.TiersId, numeroCompte) == null && !string.IsNullOrEmpty(numeroCompte))
                        {
                            conteneur.AddRow(echangeFournisseur.NomTableLiensComptes, fournisseur.TiersId, numeroCompte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un client CFGIP sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="client">Client à importer</param>
        /// <param name="typePerimetreOrigine">Type de périmêtre dans lequel a été ajouté l'enregistrement</param>
        public static void AjouteClient(IDataTransferContainer conteneur, ClientCFGIP client, TypePerimetre typePerimetreOrigine)
        {
            if (client != null)
            {
                EchangeClient echangeClient = new EchangeClient();
                if (conteneur.Find(echangeClient.NomTable, client.TiersId) == null)
                {
                    // The perimeter type is stored as its numeric value. ExtraireClient reads it
                    // as an int.
                    conteneur.AddRow(echangeClient.NomTable, client.TiersId, client.Code, client.NumeroCompte, EnumHelper.GetNumericValue(typePerimetreOrigine));

                    // As for suppliers, account links are only added together with a new client
                    // row. Empty or repeated numbers are ignored.
                    foreach (string numeroCompte in client.ListeNumeroCompte)
                    {
                        if (conteneur.Find(echangeClient.NomTableLiensComptes, client.TiersId, numeroCompte) == null && !string.IsNullOrEmpty(numeroCompte))
                        {
                            conteneur.AddRow(echangeClient.NomTableLiensComptes, client.TiersId, numeroCompte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un salarie CFGIP sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="salarie">Salarie à importer</param>
        /// <param name="typePerimetreOrigine">Type de périmêtre dans lequel a été ajouté l'enregistrement</param>
        public static void AjouteSalarie(IDataTransferContainer conteneur, Salarie salarie, TypePerimetre typePerimetreOrigine)
        {
            if (salarie != null)
            {
                EchangeSalarie echangeSalarie = new EchangeSalarie();
                // Employees are keyed on the linked person's tiers id, not on a tiers id of their
                // own.
                if (conteneur.Find(echangeSalarie.NomTable, salarie.PersonnePhysiqueTiersId) == null)
                {
                    conteneur.AddRow(echangeSalarie.NomTable, salarie.PersonnePhysiqueTiersId, salarie.Code, EnumHelper.GetNumericValue(typePerimetreOrigine));

                    foreach (string numeroCompte in salarie.ListeNumeroCompte)
                    {
                        if (conteneur.Find(echangeSalarie.NomTableLiensComptes, salarie.PersonnePhysiqueTiersId, numeroCompte) == null && !string.IsNullOrEmpty(numeroCompte))
                        {
                            conteneur.AddRow(echangeSalarie.NomTableLiensComptes, salarie.PersonnePhysiqueTiersId, numeroCompte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un cooperateur CFGIP sur un domaine prestataire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="cooperateur">Cooperateur à importer</param>
        /// <param name="typePerimetreOrigine">Type de périmêtre dans lequel a été ajouté l'enregistrement</param>
        public static void AjouteCooperateur(IDataTransferContainer conteneur, Cooperateur cooperateur, TypePerimetre typePerimetreOrigine)
        {
            if (cooperateur != null)
            {
                EchangeCooperateur echangeCooperateur = new EchangeCooperateur();
                // The cooperator row and its account links are written once per tiers id.
                if (conteneur.Find(echangeCooperateur.NomTable, cooperateur.TiersId) == null)
                {
                    conteneur.AddRow(echangeCooperateur.NomTable, cooperateur.TiersId, cooperateur.Code, EnumHelper.GetNumericValue(typePerimetreOrigine));

                    foreach (string numeroCompte in cooperateur.ListeNumeroCompte)
                    {
                        if (conteneur.Find(echangeCooperateur.NomTableLiensComptes, cooperateur.TiersId, numeroCompte) == null && !string.IsNullOrEmpty(numeroCompte))
                        {
                            conteneur.AddRow(echangeCooperateur.NomTableLiensComptes, cooperateur.TiersId, numeroCompte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un compte bancaire
        /// </summary>
        /// <param name="conteneur">Le domaine du prestataire</param>
        /// <param name="tiersId">Tiers auquel le compte bancaire est lié</param>
        /// <param name="compteBancaire">CompteBancaire à importer</param>
        public static void AjouteCompteBancaire(IDataTransferContainer conteneur, Guid tiersId, CompteBancaire compteBancaire)
        {
            // An account is skipped when the owner id is null or empty, so it never becomes a row
            // without a tiers.
            if (compteBancaire != null && !GuidHelper.IsNullOrEmpty(tiersId))
            {
                EchangeCompteBancaire echangeCompteBancaire = new EchangeCompteBancaire();

                // Must run before Find. The lookup key holds Iban, CodeBic, CodeBanque and both
                // dates, so unnormalised blanks and nulls would not match an existing row.
                ValoriserIdentifiantsfonctionnelCptBancaire(compteBancaire);

                // Duplicate key is Iban, CodeBic, CodeBanque, DateCloture, DateDesactivation and
                // the owning tiers. Two accounts that differ only in guichet, number or holder
                // count as one, and only the first is written.
                if (conteneur.Find(echangeCompteBancaire.NomTable, compteBancaire.Iban, compteBancaire.CodeBic, compteBancaire.CodeBanque, compteBancaire.DateCloture, compteBancaire.DateDesactivation, tiersId) == null)
                {
                    // Column order must follow the EchangeCompteBancaire table definition. The
                    // Find key uses a different subset and order of these values.
                    conteneur.AddRow(echangeCompteBancaire.NomTable, compteBancaire.Iban, compteBancaire.CodeBic, compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.Domiciliation, compteBancaire.NumeroCompte, compteBancaire.CleRib, compteBancaire.Titulaire, compteBancaire.Libelle, compteBancaire.DateCloture, compteBancaire.NumeroContrat, compteBancaire.Pays, compteBancaire.NormeSEPA, compteBancaire.EstDefaut, compteBancaire.DateDesactivation, tiersId);
                }
            }
        }

        /// <summary>
        /// Fonction permettant de découper la liste des e-mails destinataires 
        /// </summary>
        /// <param name="emailsDestinataires">La liste des adresses e-mail sous forme de chaîne de caractère</param>
        /// <param name="separateur">Le séparateur utilisé dans la liste des e-mails</param>
        /// <param name="nbCaractereMax">Le nombre de caractères autorisés dans la liste des e-mails destinataires</param>
        /// <returns>Les e-mails destinataires modifiés</returns>
        public static string DecouperEmailsDestinatairesAvecNbCaractereMax(string emailsDestinataires, char separateur, int nbCaractereMax)
        {
            // Strings at or under the limit come back unchanged. A null list is not checked here
            // and throws on Length.
            if (emailsDestinataires.Length > nbCaractereMax)
            {
                // Drops the last address on each pass until the joined text fits. Example:
                // "a@x;b@y;c@z" with ';' and a limit of 8 loses "c@z" and then "b@y", and returns
                // "a@x". Addresses at the front are always the ones kept.
                do
                {
                    string[] destinatairesTableau = emailsDestinataires.Split(separateur);

                    if (destinatairesTableau.Length == 0)
                    {
                        return string.Empty;
                    }

                    // When only one address is left and it is still longer than the limit, Take(0)
                    // gives an empty array. The join then yields an empty string, whose length
                    // ends the loop.
                    destinatairesTableau = destinatairesTableau.Take(destinatairesTableau.Length - 1).ToArray();
                    // Rejoins with the same single separator. Spaces that followed a separator
                    // stay on the kept addresses and count toward the limit.
                    emailsDestinataires = string.Join(separateur.ToString(), destinatairesTableau);
                }
                while (emailsDestinataires.Length > nbCaractereMax);
            }

            return emailsDestinataires;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Enlève les valeurs null dans les caractères identifiants d'un compte bancaire
        /// </summary>
        /// <param name="compteBancaire">Compte bancaire à valoriser</param>
        private static void ValoriserIdentifiantsfonctionnelCptBancaire(CompteBancaire compteBancaire)
        {
            // Blank identifiers become empty strings and missing dates become DateTime.MinValue.
            // This happens before the Find key is built in AjouteCompteBancaire, so a null and an
            // empty value give the same key. The change is made on the caller's CompteBancaire
            // instance.
            compteBancaire.Iban = string.IsNullOrWhiteSpace(compteBancaire.Iban) ? string.Empty : compteBancaire.Iban;
            compteBancaire.CodeBic = string.IsNullOrWhiteSpace(compteBancaire.CodeBic) ? string.Empty : compteBancaire.CodeBic;
            compteBancaire.CodeBanque = string.IsNullOrWhiteSpace(compteBancaire.CodeBanque) ? string.Empty : compteBancaire.CodeBanque;
            // DateTime.MinValue stands for "no date" in the exchange table.
            // LigneCompteBancaireVersCompteBancaire turns it back into null.
            compteBancaire.DateCloture = compteBancaire.DateCloture.HasValue ? compteBancaire.DateCloture : DateTime.MinValue;
            compteBancaire.DateDesactivation = compteBancaire.DateDesactivation.HasValue ? compteBancaire.DateDesactivation : DateTime.MinValue;
        }

        /// <summary>
        /// Donne le code du titre correspondant a l'Id utilise dans le dossier courant parmi la liste des titres du dossier de destination.
        /// </summary>
        /// <param name="listeTitre">Liste des titres du dossier de destination</param>
        /// <param name="idTitre">Id du titre a chercher dans la liste des titres</param>
        /// <returns>Code du titre ou null si non trouve</returns>
        private static string DonneCodeTitreDepuisId(List<Titre> listeTitre, Guid? idTitre)
        {
            string codeTitre = null;
            // Returns null when either the list or the id is missing. Titles are matched on their
            // id in the source dossier, and the code is what travels.
            if (!listeTitre.IsNullOrEmpty() && !idTitre.IsNullOrEmpty())
            {
                // The first title with that id is used.
                Titre titrechoisit = listeTitre.FirstOrDefault(t => t.Id.IsEqual(idTitre));
                if (titrechoisit != null)
                {
                    codeTitre = titrechoisit.Code;
                }
            }

            return codeTitre;
        }

        #region Lignes vers objets
        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un compte bancaire en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeCompteBancaire">Objet représentant une ligne d'un compte bancaire d'un tiers CFGIP dans le conteneur de données</param>
        /// <returns>Le compte bancaire demandé</returns>
        public static CompteBancaire LigneCompteBancaireVersCompteBancaire(IDataTransferContainerRow ligne, EchangeCompteBancaire echangeCompteBancaire = null)
        {
            if (echangeCompteBancaire == null)
            {
                echangeCompteBancaire = new EchangeCompteBancaire();
            }

            CompteBancaire result = new CompteBancaire
            {
                Id = Guid.NewGuid(),
                CleRib = ligne.Field<string>(echangeCompteBancaire.CleRib.ColumnName),
                CodeBanque = EchangesPrestataires.MisesANiveau.MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligne.Field<string>(echangeCompteBancaire.CodeBanque.ColumnName)),
                CodeBic = EchangesPrestataires.MisesANiveau.MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligne.Field<string>(echangeCompteBancaire.CodeBic.ColumnName)),
                CodeGuichet = ligne.Field<string>(echangeCompteBancaire.CodeGuichet.ColumnName),
                DateCloture = !Equals(ligne.Field<DateTime?>(echangeCompteBancaire.DateCloture.ColumnName), DateTime.MinValue) ? ligne.Field<DateTime?>(echangeCompteBancaire.DateCloture.ColumnName) : null,
                DateDesactivation = !Equals(ligne.Field<DateTime?>(echangeCompteBancaire.DateDesactivation.ColumnName), DateTime.MinValue) ? ligne.Field<DateTime?>(echangeCompteBancaire.DateDesactivation.ColumnName) : null,
                Domiciliation = ligne.Field<string>(echangeCompteBancaire.Domiciliation.ColumnName),
                EstDefaut = ligne.Field<bool>(echangeCompteBancaire.EstDefaut.ColumnName),
                Iban = EchangesPrestataires.MisesANiveau.MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligne.Field<string>(echangeCompteBancaire.IBan.ColumnName)),
                Libelle = ligne.Field<string>(echangeCompteBancaire.Libelle.ColumnName),
                ListeAutorisations = new List<ReferenceUniqueMandat>(),
                NormeSEPA = EnumHelper.GetValueOfEnum<NormeSEPA>(ligne.Field<int>(echangeCompteBancaire.NormeSEPA.ColumnName)),
                NumeroCompte = ligne.Field<string>(echangeCompteBancaire.NumeroCompte.ColumnName),
                NumeroContrat = ligne.Field<string>(echangeCompteBancaire.NumeroContrat.ColumnName),
                Pays = ligne.Field<string>(echangeCompteBancaire.CountryId.ColumnName),
                Titulaire = ligne.Field<string>(echangeCompteBancaire.Titulaire.ColumnName)
            };

            return result;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant des coordonnées en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeCoordonnees">Objet représentant les coordonnées d'un tiers CFGIP dans le conteneur de données</param>
        /// <returns>Les coordonnées demandées</returns>
        public static Coordonnees LigneCoordonneesVersCoordonnees(IDataTransferContainerRow ligne, EchangeCoordonnees echangeCoordonnees = null)
        {
            if (echangeCoordonnees == null)
            {
                echangeCoordonnees = new EchangeCoordonnees();
            }

            Coordonnees result = new Coordonnees
            {
                Id = ligne.Field<Guid>(echangeCoordonnees.CoordonneesId.ColumnName),
                TelephoneFixe = ligne.Field<string>(echangeCoordonnees.TelephoneFixe.ColumnName),
                TelephonePortable = ligne.Field<string>(echangeCoordonnees.TelephonePortable.ColumnName),
                TelephoneFax = ligne.Field<string>(echangeCoordonnees.TelephoneFax.ColumnName),
                Email = ligne.Field<string>(echangeCoordonnees.Email.ColumnName),
                SiteWeb = ligne.Field<string>(echangeCoordonnees.SiteWeb.ColumnName)
            };

            return result;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant une adresse en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeAdresse">Objet représentant une adresse d'un tiers CFGIP dans le conteneur de données</param>
        /// <returns>L'adresse demandée</returns>
        public static Adresse LigneAdresseVersAdresse(IDataTransferContainerRow ligne, EchangeAdresse echangeAdresse = null)
        {
            if (echangeAdresse == null)
            {
                echangeAdresse = new EchangeAdresse();
            }

            Adresse result = new Adresse
            {
                Id = ligne.Field<Guid>(echangeAdresse.AdresseId.ColumnName),
                Pays = ligne.Field<string>(echangeAdresse.PaysCodeIso.ColumnName),
                LibelleAdresse = ligne.Field<string>(echangeAdresse.LibelleAdresse.ColumnName),
                Complement = ligne.Field<string>(echangeAdresse.Complement.ColumnName),
                CodePostal = ligne.Field<string>(echangeAdresse.CodePostal.ColumnName),
                Commune = ligne.Field<string>(echangeAdresse.Commune.ColumnName),
                CodeInseeCommune = ligne.Field<string>(echangeAdresse.CodeInseeCommune.ColumnName),
                Departement = ligne.Field<string>(echangeAdresse.Departement.ColumnName),
                Province = ligne.Field<string>(echangeAdresse.Province.ColumnName),
                BoitePostale = ligne.Field<string>(echangeAdresse.BoitePostale.ColumnName),
                CodePostalBureauDistrib = ligne.Field<string>(echangeAdresse.CodePostalBureauDistrib.ColumnName),
                CommuneBureauDistrib = ligne.Field<string>(echangeAdresse.CommuneBureauDistrib.ColumnName),
                Cedex = ligne.Field<string>(echangeAdresse.Cedex.ColumnName)
            };

            return result;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un tiers en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeTiers">Objet représentant un tiers CFGIP dans le conteneur de données</param>
        /// <returns>Le tiers d'export demandé</returns>
        public static TiersExport LigneTiersVersTiersExport(IDataTransferContainerRow ligne, EchangeTiers echangeTiers)
        {
            if (echangeTiers == null)
            {
                echangeTiers = new EchangeTiers();
            }

            TiersExport result = null;
            // A null or empty export id means no TiersExport was sent, since the export writes
            // four nulls. The result is then null.
            if (!GuidHelper.IsNullOrEmpty(ligne.Field<Guid?>(echangeTiers.TiersExportId.ColumnName)))
            {
                result = new TiersExport
                {
                    Id = ligne.Field<Guid>(echangeTiers.TiersExportId.ColumnName),
                    NrIdentification = ligne.Field<string>(echangeTiers.TiersExportNrIdentification.ColumnName),
                    AutreIdentifiant = ligne.Field<string>(echangeTiers.TiersExportAutreIdentifiant.ColumnName),
                    TypeIdentifiant = ligne.Field<string>(echangeTiers.TiersExportTypeIdentifiant.ColumnName)
                };
            }

            return result;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant une personne physique en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangePersonnePhysique">Objet représentant une personne physique d'un tiers CFGIP dans le conteneur de données</param>
        /// <param name="listeTitre">Liste des civilités du dossier de destination. Si elle n'est pas donnée, le titre n'est pas transmis à l'autre application</param>
        /// <returns>La personne physique demandée</returns>
        public static PersonnePhysique LignePersonnePhysiqueVersPersonnePhysique(IDataTransferContainerRow ligne, EchangePersonnePhysique echangePersonnePhysique = null, List<Titre> listeTitre = null)
        {
            if (echangePersonnePhysique == null)
            {
                echangePersonnePhysique = new EchangePersonnePhysique();
            }

            // Coordinates, address and bank accounts are not rebuilt here. Only the ids and values
            // of the person row are read.
            PersonnePhysique personnePhysique = new PersonnePhysique
            {
                Id = ligne.Field<Guid>(echangePersonnePhysique.TiersId.ColumnName),
                TiersExport = LigneTiersVersTiersExport(ligne, echangePersonnePhysique),
                NomNaissance = ligne.Field<string>(echangePersonnePhysique.NomNaissance.ColumnName),
                Prenom = ligne.Field<string>(echangePersonnePhysique.Prenom.ColumnName),
                Description = new PersonnePhysiqueDescription
                {
                    DateDescription = ligne.Field<DateTime>(echangePersonnePhysique.DateDescription.ColumnName),
                    NomUsage = ligne.Field<string>(echangePersonnePhysique.NomUsage.ColumnName),
                    Titre = DonneIdTitreDepuisCode(listeTitre, ligne.Field<string>(echangePersonnePhysique.CodeTitre.ColumnName))
                }
            };

            return personnePhysique;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant une entreprise en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeEntreprise">Objet représentant une entreprise d'un tiers CFGIP dans le conteneur de données</param>
        /// <param name="listeTitre">Liste des civilités du dossier de destination. Si elle n'est pas donnée, le titre n'est pas transmis à l'autre application</param>
        /// <returns>L'entreprise demandée</returns>
        public static Entreprise LigneEntrepriseVersEntreprise(IDataTransferContainerRow ligne, EchangeEntreprise echangeEntreprise, List<Titre> listeTitre = null)
        {
            if (echangeEntreprise == null)
            {
                echangeEntreprise = new EchangeEntreprise();
            }

            // Addresses, coordinates and accounts are not rebuilt from this row.
            Entreprise entreprise = new Entreprise
            {
                Id = ligne.Field<Guid>(echangeEntreprise.TiersId.ColumnName),
                TiersExport = LigneTiersVersTiersExport(ligne, echangeEntreprise),
                Siren = ligne.Field<string>(echangeEntreprise.Siren.ColumnName),
                NrTvaIntracommunautaire = ligne.Field<string>(echangeEntreprise.NrTvaIntracommunautaire.ColumnName),
                Description = new EntrepriseDescription
                {
                    DateDescription = ligne.Field<DateTime>(echangeEntreprise.DateDescription.ColumnName),
                    CategorieJuridique = ligne.Field<string>(echangeEntreprise.CategorieJuridique.ColumnName),
                    TypeEntreprise = EnumHelper.GetValueOfEnum<TypeDenomination>(ligne.Field<string>(echangeEntreprise.TypeEntreprise.ColumnName)),
                    Denomination = ligne.Field<string>(echangeEntreprise.Denomination.ColumnName),
                    NomCommercial = ligne.Field<string>(echangeEntreprise.NomCommercial.ColumnName),
                    Prenom = ligne.Field<string>(echangeEntreprise.Prenom.ColumnName),
                    Nom = ligne.Field<string>(echangeEntreprise.Nom.ColumnName),
                    Commentaire = ligne.Field<string>(echangeEntreprise.Commentaire.ColumnName),
                    Titre = DonneIdTitreDepuisCode(listeTitre, ligne.Field<string>(echangeEntreprise.CodeTitre.ColumnName))
                }
            };

            return entreprise;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un établissement d'une entreprise en objet métier
        /// </summary>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeEtablissement">Objet représentant un établissement d'une entreprise dans le conteneur de données</param>
        /// <returns>L'établissement demandé</returns>
        public static Etablissement LigneEtablissementVersEtablissement(IDataTransferContainerRow ligne, EchangeEtablissement echangeEtablissement)
        {
            if (echangeEtablissement == null)
            {
                echangeEtablissement = new EchangeEtablissement();
            }

            Etablissement etablissement = new Etablissement
            {
                EntrepriseTiersId = ligne.Field<Guid>(echangeEtablissement.EntrepriseTiersId.ColumnName),
                Id = ligne.Field<Guid>(echangeEtablissement.EtablissementId.ColumnName),
                Nic = ligne.Field<string>(echangeEtablissement.NIC.ColumnName),
                Principal = ligne.Field<bool?>(echangeEtablissement.EstPrincipal.ColumnName),
                Description = new EtablissementDescription()
                {
                }
            };

            return etablissement;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un client CFGIP en objet métier
        /// </summary>
        /// <param name="conteneur">Le conteneur de données ayant servi pour la récupération de la ligne</param>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeClient">Objet représentant un client CFGIP dans le conteneur de données</param>
        /// <param name="perimetreDossierId">Le PerimetreDossierID du dossier receveur (destinataire)</param>
        /// <param name="perimetreDomaineId">Le Perimetre ID du domaine receveur (destinataire)</param>
        /// <returns>Le client demandé</returns>
        public static ClientCFGIP ExtraireClient(IDataTransferContainer conteneur, IDataTransferContainerRow ligne, EchangeClient echangeClient, Guid perimetreDossierId, Guid perimetreDomaineId)
        {
            if (echangeClient == null)
            {
                echangeClient = new EchangeClient();
            }

            ClientCFGIP client = new ClientCFGIP
            {
                TiersId = ligne.Field<Guid>(echangeClient.TiersId.ColumnName),
                Code = ligne.Field<string>(echangeClient.Code.ColumnName),
                NumeroCompte = ligne.Field<string>(echangeClient.NumeroCompte.ColumnName),
                PerimetreId = DonnePerimetreId(EnumHelper.GetValueOfEnum<TypePerimetre>(ligne.Field<int>(echangeClient.TypePerimetreOrigine.ColumnName)), perimetreDossierId, perimetreDomaineId),
                ListeNumeroCompte = new List<string>(),
                VisibleDansLesListes = true
            };

            // Account numbers come from the child rows of the link table for this row. The column
            // name is the one taken from the NumeroCompte definition.
            foreach (IDataTransferContainerRow ligneEchange in conteneur.GetChildRows(ligne, echangeClient.NomTableLiensComptes))
            {
                client.ListeNumeroCompte.Add(ligneEchange.Field<string>(echangeClient.NumeroCompte.ColumnName));
            }

            return client;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un fournisseur CFGIP en objet métier
        /// </summary>
        /// <param name="conteneur">Le conteneur de données ayant servi pour la récupération de la ligne</param>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeFournisseur">Objet représentant un fournisseur CFGIP dans le conteneur de données</param>
        /// <param name="perimetreDossierId">Le PerimetreDossierID du dossier receveur (destinataire)</param>
        /// <param name="perimetreDomaineId">Le Perimetre ID du domaine receveur (destinataire)</param>
        /// <returns>Le fournisseur demandé</returns>
        public static FournisseurCFGIP ExtraireFournisseur(IDataTransferContainer conteneur, IDataTransferContainerRow ligne, EchangeFournisseur echangeFournisseur, Guid perimetreDossierId, Guid perimetreDomaineId)
        {
            if (echangeFournisseur == null)
            {
                echangeFournisseur = new EchangeFournisseur();
            }

            FournisseurCFGIP fournisseur = new FournisseurCFGIP
            {
                TiersId = ligne.Field<Guid>(echangeFournisseur.TiersId.ColumnName),
                Code = ligne.Field<string>(echangeFournisseur.Code.ColumnName),
                NumeroCompte = ligne.Field<string>(echangeFournisseur.NumeroCompte.ColumnName),
                PerimetreId = DonnePerimetreId(EnumHelper.GetValueOfEnum<TypePerimetre>(ligne.Field<int>(echangeFournisseur.TypePerimetreOrigine.ColumnName)), perimetreDossierId, perimetreDomaineId),
                ListeNumeroCompte = new List<string>(),
                VisibleDansLesListes = true,
                Profession = ligne.Field<string>(echangeFournisseur.Profession.ColumnName)
            };

            foreach (IDataTransferContainerRow ligneEchange in conteneur.GetChildRows(ligne, echangeFournisseur.NomTableLiensComptes))
            {
                fournisseur.ListeNumeroCompte.Add(ligneEchange.Field<string>(echangeFournisseur.NumeroCompte.ColumnName));
            }

            return fournisseur;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un cooperateur CFGIP en objet métier
        /// </summary>
        /// <param name="conteneur">Le conteneur de données ayant servi pour la récupération de la ligne</param>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeCooperateur">Objet représentant un cooperateur CFGIP dans le conteneur de données</param>
        /// <param name="perimetreDossierId">Le PerimetreDossierID du dossier receveur (destinataire)</param>
        /// <param name="perimetreDomaineId">Le Perimetre ID du domaine receveur (destinataire)</param>
        /// <returns>Le cooperateur demandé</returns>
        public static Cooperateur ExtraireCooperateur(IDataTransferContainer conteneur, IDataTransferContainerRow ligne, EchangeCooperateur echangeCooperateur, Guid perimetreDossierId, Guid perimetreDomaineId)
        {
            if (echangeCooperateur == null)
            {
                echangeCooperateur = new EchangeCooperateur();
            }

            Cooperateur cooperateur = new Cooperateur
            {
                TiersId = ligne.Field<Guid>(echangeCooperateur.TiersId.ColumnName),
                Code = ligne.Field<string>(echangeCooperateur.Code.ColumnName),
                PerimetreId = DonnePerimetreId(EnumHelper.GetValueOfEnum<TypePerimetre>(ligne.Field<int>(echangeCooperateur.TypePerimetreOrigine.ColumnName)), perimetreDossierId, perimetreDomaineId),
                ListeNumeroCompte = new List<string>()
            };

            foreach (IDataTransferContainerRow ligneEchange in conteneur.GetChildRows(ligne, echangeCooperateur.NomTableLiensComptes))
            {
                cooperateur.ListeNumeroCompte.Add(ligneEchange.Field<string>(echangeCooperateur.NumeroCompte.ColumnName));
            }

            return cooperateur;
        }

        /// <summary>
        /// Transforme une ligne de conteneur de données représentant un salarie CFGIP en objet métier
        /// </summary>
        /// <param name="conteneur">Le conteneur de données ayant servi pour la récupération de la ligne</param>
        /// <param name="ligne">Ligne du conteneur de données à transformer</param>
        /// <param name="echangeSalarie">Objet représentant un salarie CFGIP dans le conteneur de données</param>
        /// <param name="perimetreDossierId">Le PerimetreDossierID du dossier receveur (destinataire)</param>
        /// <param name="perimetreDomaineId">Le Perimetre ID du domaine receveur (destinataire)</param>
        /// <returns>Le salarie demandé</returns>
        public static Salarie ExtraireSalarie(IDataTransferContainer conteneur, IDataTransferContainerRow ligne, EchangeSalarie echangeSalarie, Guid perimetreDossierId, Guid perimetreDomaineId)
        {
            if (echangeSalarie == null)
            {
                echangeSalarie = new EchangeSalarie();
            }

            Salarie salarie = new Salarie
            {
                PersonnePhysiqueTiersId = ligne.Field<Guid>(echangeSalarie.PersonnePhysiqueTiersId.ColumnName),
                Code = ligne.Field<string>(echangeSalarie.Code.ColumnName),
                PerimetreId = DonnePerimetreId(EnumHelper.GetValueOfEnum<TypePerimetre>(ligne.Field<int>(echangeSalarie.TypePerimetreOrigine.ColumnName)), perimetreDossierId, perimetreDomaineId),
                ListeNumeroCompte = new List<string>()
            };

            foreach (IDataTransferContainerRow ligneEchange in conteneur.GetChildRows(ligne, echangeSalarie.NomTableLiensComptes))
            {
                salarie.ListeNumeroCompte.Add(ligneEchange.Field<string>(echangeSalarie.NumeroCompte.ColumnName));
            }

            return salarie;
        }

        /// <summary>
        /// Permet de "retourner" le Périmètre auquel le domaine a été ajouté
        /// </summary>
        /// <param name="typePerimetre">Le Type de périmètre de création du domaine</param>
        /// <param name="perimetreDossierId">Le PerimetreDossierID du dossier receveur (destinataire)</param>
        /// <param name="perimetreDomaineId">Le Perimetre ID du domaine receveur (destinataire)</param>
        /// <returns>Guid du périmètre renseigné au domaine</returns>
        private static Guid DonnePerimetreId(TypePerimetre typePerimetre, Guid perimetreDossierId, Guid perimetreDomaineId)
        {
            // Only TypePerimetre.Entreprise chooses the dossier. Every other value, including ones
            // added later, falls back to the domain.
            return (typePerimetre == TypePerimetre.Entreprise) ? perimetreDossierId : perimetreDomaineId;
        }

        /// <summary>
        /// Donne l'Id du titre correspondant au code utilise dans le dossier courant parmi la liste des titres du dossier de destination.
        /// </summary>
        /// <param name="listeTitre">Liste des titres du dossier de destination</param>
        /// <param name="codeTitre">Code du titre a chercher dans la liste des titres</param>
        /// <returns>Id du titre ou null si non trouve</returns>
        private static Guid? DonneIdTitreDepuisCode(List<Titre> listeTitre, string codeTitre)
        {
            Guid? idTitre = null;
            // Codes are compared with ordinal, case-sensitive string equality. The first title
            // that matches is used.
            if (!listeTitre.IsNullOrEmpty() && !string.IsNullOrEmpty(codeTitre))
            {
                Titre titrechoisit = listeTitre.FirstOrDefault(t => string.Equals(t.Code, codeTitre));
                if (titrechoisit != null)
                {
                    idTitre = titrechoisit.Id;
                }
            }

            return idTitre;
        }

        /// <summary>
        /// Permet de savoir si l'objet de l'id passé correspond à un objet entreprise
        /// </summary>
        /// <param name="tiersId">L'id du tiers qui est potentiellement un id d'entreprise</param>
        /// <param name="entreprises">Liste des entreprises auquel l'id sera comparé</param>
        /// <returns>
        /// True, si l'id passé correspond à un id d'entreprise. False sinon
        /// </returns>
        public static bool EstIdEntreprise(Guid tiersId, List<Entreprise> entreprises)
        {
            bool estIdEntreprise = false;
            // A null or empty list always answers false.
            if (!entreprises.IsNullOrEmpty())
            {
                estIdEntreprise = entreprises.Any(entreprise => Equals(entreprise.Id, tiersId));
            }

            return estIdEntreprise;
        }
        #endregion

        /// <summary>
        /// Supprime un tiers des listes en paramètres
        /// </summary>
        /// <param name="tiersId">Id du tiers à supprimer des listes en paramètres</param>
        /// <param name="personnesPhysiques">List de personnes physiques dans laquelle le tiers doit être supprimé</param>
        /// <param name="entreprises">List d'entreprises dans laquelle le tiers doit être supprimé</param>
        /// <param name="etablissements">List d'établissements dans laquelle le tiers doit être supprimé</param>
        public static void SupprimerTiersDansListesTiers(Guid tiersId, List<PersonnePhysique> personnesPhysiques = null, List<Entreprise> entreprises = null, List<Etablissement> etablissements = null)
        {
            // Null or empty lists are skipped, so any of them can be left out.
            if (!personnesPhysiques.IsNullOrEmpty())
            {
                personnesPhysiques.RemoveWhere(persPhysique => Equals(persPhysique.Id, tiersId));
            }

            if (!entreprises.IsNullOrEmpty())
            {
                entreprises.RemoveWhere(entreprise => Equals(entreprise.Id, tiersId));
            }

            if (!etablissements.IsNullOrEmpty())
            {
                // Establishments are removed by their parent company id. Removing a company's
                // tiers removes all of its establishments as well.
                etablissements.RemoveWhere(etablissement => Equals(etablissement.EntrepriseTiersId, tiersId));
            }
        }

        /// <summary>
        /// Recodifie une personne de la base passée en paramètre
        /// </summary>
        /// <param name="personnePhysiqueARecodifier">la personne physique à recodifier</param>
        /// <param name="personnePhysiqueEnBase">la personne physique en base</param>
        /// <param name="estSynchro">Indique si la recodification qui se fait est faite dans un contexte de synchro ou non</param>
        public static void RecodifierPersonnePhysique(PersonnePhysique personnePhysiqueARecodifier, PersonnePhysique personnePhysiqueEnBase, bool estSynchro = false)
        {
            // Gives the incoming person the stored ids so that it updates the stored record rather
            // than adding one. Coordonnees must be present on both sides.
            personnePhysiqueARecodifier.Id = personnePhysiqueEnBase.Id;
            personnePhysiqueARecodifier.Coordonnees.Id = personnePhysiqueEnBase.Coordonnees.Id;
            // Bank accounts are matched one by one. Accounts with no stored match keep the id they
            // were given when read.
            RecodifierComptesBancaires(personnePhysiqueARecodifier.ComptesBancaires, personnePhysiqueEnBase.ComptesBancaires);
            if (personnePhysiqueARecodifier.TiersExport != null && personnePhysiqueEnBase.TiersExport != null)
            {
                personnePhysiqueARecodifier.TiersExport.Id = personnePhysiqueEnBase.TiersExport.Id;
            }

            if (personnePhysiqueARecodifier.Description != null && personnePhysiqueEnBase.Description != null)
            {
                personnePhysiqueARecodifier.Description.PersonnePhysiqueId = personnePhysiqueEnBase.Description.PersonnePhysiqueId;
                // The stored description date is kept in place of the one received.
                personnePhysiqueARecodifier.Description.DateDescription = personnePhysiqueEnBase.Description.DateDescription;

                // In a synchronisation the received title is kept. Otherwise the stored title
                // overrides it.
                if (!estSynchro)
                {
                    personnePhysiqueARecodifier.Description.Titre = personnePhysiqueEnBase.Description.Titre;
                }

                // The address id is only copied when both sides have an address. An address on one
                // side only keeps its id.
                if (personnePhysiqueARecodifier.Description.Adresse != null && personnePhysiqueEnBase.Description.Adresse != null)
                {
                    personnePhysiqueARecodifier.Description.Adresse.Id = personnePhysiqueEnBase.Description.Adresse.Id;
                }
            }
        }

        /// <summary>
        /// Recodifie une entreprise de la base passée en paramètre
        /// </summary>
        /// <param name="entrepriseARecodifier">l'entreprise à recodifier</param>
        /// <param name="entrepriseEnBase">l'entreprise en base</param>
        /// <param name="etablissementsARecodifier">la liste des etablissements de l'entreprise en cours</param>
        /// <param name="estSynchro">Indique si la recodification qui se fait est faite dans un contexte de synchro ou non</param>
        public static void RecodifierEntreprise(Entreprise entrepriseARecodifier, Entreprise entrepriseEnBase, IEnumerable<Etablissement> etablissementsARecodifier, bool estSynchro = false)
        {
            // Same rules as for a person, applied to the company and both of its addresses.
            entrepriseARecodifier.Id = entrepriseEnBase.Id;
            entrepriseARecodifier.Coordonnees.Id = entrepriseEnBase.Coordonnees.Id;
            RecodifierComptesBancaires(entrepriseARecodifier.ComptesBancaires, entrepriseEnBase.ComptesBancaires);
            if (entrepriseARecodifier.TiersExport != null && entrepriseEnBase.TiersExport != null)
            {
                entrepriseARecodifier.TiersExport.Id = entrepriseEnBase.TiersExport.Id;
            }

            if (entrepriseARecodifier.Description != null && entrepriseEnBase.Description != null)
            {
                entrepriseARecodifier.Description.EntrepriseId = entrepriseEnBase.Description.EntrepriseId;
                entrepriseARecodifier.Description.DateDescription = entrepriseEnBase.Description.DateDescription;

                if (!estSynchro)
                {
                    entrepriseARecodifier.Description.Titre = entrepriseEnBase.Description.Titre;
                }

                if (entrepriseARecodifier.Description.AdresseSiegeSocial != null && entrepriseEnBase.Description.AdresseSiegeSocial != null)
                {
                    entrepriseARecodifier.Description.AdresseSiegeSocial.Id = entrepriseEnBase.Description.AdresseSiegeSocial.Id;
                }

                if (entrepriseARecodifier.Description.AdresseCorrespondance != null && entrepriseEnBase.Description.AdresseCorrespondance != null)
                {
                    entrepriseARecodifier.Description.AdresseCorrespondance.Id = entrepriseEnBase.Description.AdresseCorrespondance.Id;
                }
            }

            // Every establishment passed in is reattached to the stored company id, even if the
            // description check above failed. The sequence must not be null.
            foreach (Etablissement etablissement in etablissementsARecodifier)
            {
                etablissement.EntrepriseTiersId = entrepriseEnBase.Id;
            }
        }

        /// <summary>
        /// Recodifie des comptes bancaires à partir de ceux de la base passés en paramètre
        /// </summary>
        /// <param name="cptbancairesARecodifier">les comptes bancaires à recodifier</param>
        /// <param name="cptBancairesEnBase">les comptes bancaires en base</param> 
        private static void RecodifierComptesBancaires(List<CompteBancaire> cptbancairesARecodifier, List<CompteBancaire> cptBancairesEnBase)
        {
            foreach (CompteBancaire cptBancaire in cptbancairesARecodifier)
            {
                // A stored account matches when DateDesactivation is equal and either the IBAN is
                // equal or the bank code, guichet and account number are all equal. The first
                // match in the stored list wins, and one stored account can give its id to several
                // incoming ones.
                CompteBancaire cptBancaireEnBase = cptBancairesEnBase.Find(cpt => Equals(cpt.DateDesactivation, cptBancaire.DateDesactivation)
                                                                                    && (string.Equals(cpt.Iban, cptBancaire.Iban)
                                                                                    || (string.Equals(cpt.CodeBanque, cptBancaire.CodeBanque)
                                                                                    && string.Equals(cpt.CodeGuichet, cptBancaire.CodeGuichet)
                                                                                    && string.Equals(cpt.NumeroCompte, cptBancaire.NumeroCompte))));

                if (cptBancaireEnBase != null)
                {
                    cptBancaire.Id = cptBancaireEnBase.Id;
                }
            }
        }
        #endregion
    }
}
