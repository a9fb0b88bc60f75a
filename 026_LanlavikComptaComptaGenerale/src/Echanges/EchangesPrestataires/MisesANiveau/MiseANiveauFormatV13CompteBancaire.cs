/*
 * Turns the bank-account rows and bank-statement-account rows of a received exchange container
 * into domain entities, comparing them with the records already stored for the company or folder.
 * MettreANiveauConteneur runs two passes in order, and the second pass runs only if the first
 * succeeds. The bank-account pass matches each row against the loaded accounts and appends the
 * resulting CompteBancaire entities back into the container under the entity name. The
 * statement-account pass does not touch the container. It records each CptReleveBancaire, flagged
 * as new or existing, in the shared EntrepotDonnees list held by the base class.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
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
    /// Classe servant à mettre à niveau les champs du fichier reçu
    /// </summary>
    public class MiseANiveauFormatV13CompteBancaire
        : MiseANiveauFormatV13CollaboratifEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Passes the data provider, the format definition and the shared data repository to the
        /// base class, which exposes them as Fournisseur, Definition and EntrepotDonnees.
        /// </summary>
        public MiseANiveauFormatV13CompteBancaire(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
        }

        #endregion Constructeurs

        #region Méthodes protégées

        /// <summary>
        /// Bank accounts are processed before statement accounts, and the statement pass is skipped
        /// if the first pass failed. When it does run, its result is merged into the first result,
        /// so one BusinessResult carries the messages from both passes.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult resultatConteneurCompteBancaire = ConteneurCompteBancaireVersEntiteCompteBancaire(conteneur);

            if (resultatConteneurCompteBancaire.IsSuccess)
            {
                resultatConteneurCompteBancaire.Merge(ConteneurCptReleveBancaireVersEntiteCptReleveBancaire(conteneur));
            }

            return resultatConteneurCompteBancaire;
        }

        #endregion Méthodes protégées

        #region Méthodes privées

        /// <summary>
        /// Returns an empty, successful result without touching the container when the container is
        /// null or the definition has no EntrepriseId. If loading the company's stored accounts
        /// fails, no row is transformed and that failure is returned.
        /// </summary>
        private BusinessResult ConteneurCompteBancaireVersEntiteCompteBancaire(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                if (Definition.EntrepriseId.HasValue == true)
                {
                    EchangeCompteBancaire echangeCompteBancaire = new EchangeCompteBancaire();
                    BusinessResult<List<CompteBancaire>> resultatListeCompteBancaire = Fournisseur.ChargerListeCompteBancaire(Definition.EntrepriseId.Value);
                    resultat.Merge(resultatListeCompteBancaire);
                    if (resultat.IsSuccess == true)
                    {
                        // This list is shared by every row of the loop. It records the ids of
                        // stored accounts already claimed by an earlier row, so that two file rows
                        // cannot both update the same stored account.
                        List<Guid> listeCompteBancaireMisAJour = new List<Guid>();
                        // Rows are read from the exchange table name, while the resulting entities
                        // are added under the entity name at the end of
                        // TransformerUneLigneCompteBancaire.
                        foreach (IDataTransferContainerRow ligneCompteBancaire in conteneur[echangeCompteBancaire.NomTable])
                        {
                            TransformerUneLigneCompteBancaire(conteneur, ligneCompteBancaire, resultatListeCompteBancaire.Value, listeCompteBancaireMisAJour);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds one CompteBancaire from a file row, decides whether it updates a stored account
        /// or creates a new one, and appends it to the container when the condition below holds.
        /// </summary>
        private static void TransformerUneLigneCompteBancaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCompteBancaire, List<CompteBancaire> listeCompteBancaire, List<Guid> listeCompteBancaireMisAJour)
        {
            EchangeCompteBancaire echangeCompteBancaire = new EchangeCompteBancaire();
            // Only the fields used for the lookup against stored accounts are filled here. The
            // remaining fields are copied after the existing account has been determined.
            CompteBancaire compteBancaireFichier = new CompteBancaire()
            {
                ListeAutorisations = new List<ReferenceUniqueMandat>(),
                Iban = MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligneCompteBancaire.Field<string>(echangeCompteBancaire.IBan.ColumnName)),
                CodeBanque = MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligneCompteBancaire.Field<string>(echangeCompteBancaire.CodeBanque.ColumnName)),
                NumeroCompte = ligneCompteBancaire.Field<string>(echangeCompteBancaire.NumeroCompte.ColumnName),
                DateCloture = ligneCompteBancaire.Field<DateTime?>(echangeCompteBancaire.DateCloture.ColumnName),
                DateDesactivation = ligneCompteBancaire.Field<DateTime?>(echangeCompteBancaire.DateDesactivation.ColumnName)
            };

            // CompteBancaireExisteEnBase may also rewrite the two dates of compteBancaireFichier,
            // turning DateTime.MinValue into null. The entity added to the container keeps those
            // normalised dates.
            CompteBancaire compteBancaireExistant = CompteBancaireExisteEnBase(listeCompteBancaire, compteBancaireFichier);

            // A stored account already claimed by an earlier row is ignored, so the current row
            // becomes a new account. For example, if two file rows carry the same IBAN as one
            // stored account, the first keeps the stored Id and the second gets a fresh Guid.
            if (compteBancaireExistant != null && listeCompteBancaireMisAJour.Exists(cbid => object.Equals(cbid, compteBancaireExistant.Id)))
            {
                compteBancaireExistant = null;
            }

            bool ajoutDuCompteBancaire = (compteBancaireExistant == null);

            compteBancaireFichier.CodeBic = MiseANiveauCompteBancaireRules.DeterminerValeurChampAvecVPD(ligneCompteBancaire.Field<string>(echangeCompteBancaire.CodeBic.ColumnName));
            compteBancaireFichier.CodeGuichet = ligneCompteBancaire.Field<string>(echangeCompteBancaire.CodeGuichet.ColumnName);
            compteBancaireFichier.Domiciliation = ligneCompteBancaire.Field<string>(echangeCompteBancaire.Domiciliation.ColumnName);
            compteBancaireFichier.CleRib = ligneCompteBancaire.Field<string>(echangeCompteBancaire.CleRib.ColumnName);
            compteBancaireFichier.Titulaire = ligneCompteBancaire.Field<string>(echangeCompteBancaire.Titulaire.ColumnName);
            compteBancaireFichier.Libelle = ligneCompteBancaire.Field<string>(echangeCompteBancaire.Libelle.ColumnName);
            compteBancaireFichier.NumeroContrat = ligneCompteBancaire.Field<string>(echangeCompteBancaire.NumeroContrat.ColumnName);
            compteBancaireFichier.Pays = ligneCompteBancaire.Field<string>(echangeCompteBancaire.CountryId.ColumnName);
            // The row stores the SEPA norm as an integer, which EnumHelper.GetValueOfEnum turns
            // into the NormeSEPA enum value.
            compteBancaireFichier.NormeSEPA = EnumHelper.GetValueOfEnum<NormeSEPA>(ligneCompteBancaire.Field<int>(echangeCompteBancaire.NormeSEPA.ColumnName));
            // Calling Value on a nullable bool throws InvalidOperationException when it is null,
            // so every row must carry a value in the EstDefaut column.
            compteBancaireFichier.EstDefaut = ligneCompteBancaire.Field<bool?>(echangeCompteBancaire.EstDefaut.ColumnName).Value;

            if (ajoutDuCompteBancaire == true)
            {
                compteBancaireFichier.Id = Guid.NewGuid();
                compteBancaireFichier.ListeAutorisations = new List<ReferenceUniqueMandat>();
            }
            else
            {
                // The stored Id is claimed here so later rows skip this account. Reusing the
                // stored Id and authorisation list keeps the existing mandate references attached
                // to the updated account.
                listeCompteBancaireMisAJour.Add(compteBancaireExistant.Id);
                compteBancaireFichier.Id = compteBancaireExistant.Id;
                compteBancaireFichier.ListeAutorisations = compteBancaireExistant.ListeAutorisations;
            }

            // A new account is always appended to the container. An existing account is appended
            // only when EstCompteBancaireModifiee returns true.
            if (ajoutDuCompteBancaire == true || EstCompteBancaireModifiee(compteBancaireExistant, compteBancaireFichier) == true)
            {
                conteneur.AddRow(echangeCompteBancaire.NomEntite, compteBancaireFichier);
            }
        }

        /// <summary>
        /// Looks for a stored account whose IBAN matches, or whose bank code, account number and
        /// branch code all match. It returns the single match, or null when there is no match or
        /// the list is null or empty.
        /// </summary>
        private static CompteBancaire CompteBancaireExisteEnBase(List<CompteBancaire> listeCompteBancaire, CompteBancaire compteBancaireCourant)
        {
            CompteBancaire compteBancaireRetour;

            // DateTime.MinValue is normalised to null before comparison, so that it equals a
            // stored account that has no closing or deactivation date.
            compteBancaireCourant.DateCloture = (object.Equals(compteBancaireCourant.DateCloture, DateTime.MinValue) ? (DateTime?)null : compteBancaireCourant.DateCloture);
            compteBancaireCourant.DateDesactivation = (object.Equals(compteBancaireCourant.DateDesactivation, DateTime.MinValue) ? (DateTime?)null : compteBancaireCourant.DateDesactivation);

            if (listeCompteBancaire.IsNullOrEmpty() == false)
            {
                List<CompteBancaire> listeResultatsTrouves = listeCompteBancaire.FindAll(d => string.Equals(d.Iban, compteBancaireCourant.Iban) ||
                                                                                                (string.Equals(d.CodeBanque, compteBancaireCourant.CodeBanque) && string.Equals(d.NumeroCompte, compteBancaireCourant.NumeroCompte) && string.Equals(d.CodeGuichet, compteBancaireCourant.CodeGuichet)));

                // With two or more candidates, the closing and deactivation dates break the tie,
                // and the first stored account whose dates also match is returned. For example, if
                // one candidate is closed and the other has no closing date, a file row with no
                // closing date selects the open one. If no candidate has matching dates, null is
                // returned and the row becomes a new account.
                if (listeResultatsTrouves.Count >= 2)
                {
                    // traitement des anomalies : il existe plusieurs résultats iban ou (codebanque & compte & guichet) identiques.
                    // --> vérification de clôture et désactivation.
                    compteBancaireRetour = listeCompteBancaire.FirstOrDefault(d => (string.Equals(d.Iban, compteBancaireCourant.Iban) ||
                                                                                                   (string.Equals(d.CodeBanque, compteBancaireCourant.CodeBanque) &&
                                                                                                    string.Equals(d.CodeGuichet, compteBancaireCourant.CodeGuichet) &&
                                                                                                    string.Equals(d.NumeroCompte, compteBancaireCourant.NumeroCompte)))
                                                                        && object.Equals(d.DateCloture, compteBancaireCourant.DateCloture)
                                                                        && object.Equals(d.DateDesactivation, compteBancaireCourant.DateDesactivation));
                }
                else if (listeResultatsTrouves.Count == 1)
                {
                    compteBancaireRetour = listeResultatsTrouves[0];
                }
                else
                {
                    compteBancaireRetour = null;
                }
            }
            else
            {
                compteBancaireRetour = null;
            }

            return compteBancaireRetour;
        }

        private static bool EstCompteBancaireModifiee(CompteBancaire compteBancaireEnBase, CompteBancaire compteBancaireFichier)
        {
            return string.Equals(compteBancaireEnBase.Iban, compteBancaireFichier.Iban) ||//Champ IBAN
                    string.Equals(compteBancaireEnBase.CodeBanque, compteBancaireFichier.CodeBanque) || //Champ CodeBanque
                    string.Equals(compteBancaireEnBase.NumeroCompte, compteBancaireFichier.NumeroCompte) ||//Champ NumeroCompte
                    string.Equals(compteBancaireEnBase.CodeBic, compteBancaireFichier.CodeBic) || //Champ CodeBic
                    string.Equals(compteBancaireEnBase.CodeGuichet, compteBancaireFichier.CodeGuichet) || //Champ CodeGuichet
                    string.Equals(compteBancaireEnBase.Domiciliation, compteBancaireFichier.Domiciliation) || //Champ Domiciliation
                    string.Equals(compteBancaireEnBase.CleRib, compteBancaireFichier.CleRib) || //Champ CleRib
                    string.Equals(compteBancaireEnBase.Titulaire, compteBancaireFichier.Titulaire) || //Champ Titulaire
                    string.Equals(compteBancaireEnBase.Libelle, compteBancaireFichier.Libelle) || //Champ Libelle
                    object.Equals(compteBancaireEnBase.DateCloture, compteBancaireFichier.DateCloture) || //Champ DateCloture
                    string.Equals(compteBancaireEnBase.NumeroContrat, compteBancaireFichier.NumeroContrat) || //Champ NumeroContrat
                    string.Equals(compteBancaireEnBase.Pays, compteBancaireFichier.Pays) || //Champ Country
                    object.Equals(compteBancaireEnBase.NormeSEPA, compteBancaireFichier.NormeSEPA) || //Champ NormeSEPA
                    object.Equals(compteBancaireEnBase.EstDefaut, compteBancaireFichier.EstDefaut) || //Champ EstDefaut
                    object.Equals(compteBancaireEnBase.DateDesactivation, compteBancaireFichier.DateDesactivation); //Champ DateDesactivation
        }

        /// <summary>
        /// Loads the stored statement accounts by DossierId, once the definition has been checked
        /// for an EntrepriseId. If the container is null, the EntrepriseId is missing or the load
        /// fails, it returns without processing any row.
        /// </summary>
        private BusinessResult ConteneurCptReleveBancaireVersEntiteCptReleveBancaire(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            EchangeCptReleveBancaire echangeCptReleveBancaire = new EchangeCptReleveBancaire();

            if (conteneur != null)
            {
                if (Definition.EntrepriseId.HasValue == true)
                {
                    BusinessResult<List<CptReleveBancaire>> resultatListeCptReleveBancaire = Fournisseur.ChargerListeCompteReleveBancaire(Definition.DossierId);

                    resultat.Merge(resultatListeCptReleveBancaire);
                    if (resultat.IsSuccess == true)
                    {
                        foreach (IDataTransferContainerRow ligneCptRBancaire in conteneur[echangeCptReleveBancaire.NomTable])
                        {
                            // Each row's result is merged into the running result, and the loop
                            // stops at the first row that leaves it unsuccessful. Rows after that
                            // row are not recorded.
                            resultat.Merge(TransformationUneLigneCptReleveBancaire(ligneCptRBancaire, resultatListeCptReleveBancaire.Value));

                            if (resultat.IsSuccess == false)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// When the definition has no DossierId, the row is skipped and an empty, successful result
        /// is returned.
        /// </summary>
        private BusinessResult TransformationUneLigneCptReleveBancaire(IDataTransferContainerRow ligneCptReleveBancaire, List<CptReleveBancaire> listeCptReleveBancaire)
        {
            BusinessResult resultat = new BusinessResult();
            EchangeCptReleveBancaire echangeCptReleveBancaire = new EchangeCptReleveBancaire();

            if (Definition.DossierId.IsNullOrEmpty() == false)
            {
                // Matching uses the Id carried by the row. A loaded statement account with that Id
                // is updated in place, and any other Id produces a new entity that keeps the
                // received Id.
                Guid cptReleveBancaireIdRecu = ligneCptReleveBancaire.Field<Guid>(echangeCptReleveBancaire.Id.ColumnName);
                CptReleveBancaire cptReleveBancaire = listeCptReleveBancaire.FirstOrDefault(cptRb => object.Equals(cptRb.Id, cptReleveBancaireIdRecu));

                bool ajoutCptReleveBancaire;
                if (cptReleveBancaire != null)
                {
                    ajoutCptReleveBancaire = false;
                }
                else
                {
                    ajoutCptReleveBancaire = true;
                    cptReleveBancaire = new CptReleveBancaire();
                }

                // The domain and folder always come from the definition, whatever the row
                // contains, so an existing statement account is reassigned to the current folder.
                cptReleveBancaire.DomaineId = Definition.DomaineId;
                cptReleveBancaire.DossierId = Definition.DossierId;
                cptReleveBancaire.Id = cptReleveBancaireIdRecu;
                cptReleveBancaire.Compte = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.NumeroCompteComptable.ColumnName);
                cptReleveBancaire.LibelleCompte = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.LibelleCompte.ColumnName);
                cptReleveBancaire.Identifiant = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.Identifiant.ColumnName);
                cptReleveBancaire.IdentifiantInterne = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.IdentifiantInterne.ColumnName);
                cptReleveBancaire.DateDebut = ligneCptReleveBancaire.Field<DateTime?>(echangeCptReleveBancaire.DateDebut.ColumnName);
                cptReleveBancaire.DateFin = ligneCptReleveBancaire.Field<DateTime?>(echangeCptReleveBancaire.DateFin.ColumnName);
                // The provenance is stored in the row as an integer and converted to the
                // ProvenanceReleveBancaire enum value.
                cptReleveBancaire.ProvenanceReleveBancaire = EnumHelper.GetValueOfEnum<ProvenanceReleveBancaire>(ligneCptReleveBancaire.Field<int>(echangeCptReleveBancaire.ProvenanceReleveBancaireId.ColumnName));

                if (resultat.IsSuccess == true)
                {
                    // The bank account is identified here by its functional fields (IBAN, bank
                    // code, branch code and bank account number) rather than by a stored Id.
                    IdFonctionnelCompteBancaire idFonctionnelCompteBancaire = new IdFonctionnelCompteBancaire()
                    {
                        IBAN = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.Iban.ColumnName),
                        CodeBanque = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.CodeBanque.ColumnName),
                        CodeGuichet = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.CodeGuichet.ColumnName),
                        NumeroCompte = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.NumeroCompteBancaire.ColumnName)
                    };

                    // The entity is not written to the container. It goes into the repository list
                    // shared through the base class, with EstEnAjout telling consumers whether to
                    // insert or update it. The accounting code read from the row is stored again
                    // beside the entity.
                    EntrepotDonnees.ListeCptReleveBancaireEchangePrest.Add(new CptReleveBancaireEchangePrest()
                    {
                        CptReleveBancaire = cptReleveBancaire,
                        EstEnAjout = ajoutCptReleveBancaire,
                        CodeCompteComptable = ligneCptReleveBancaire.Field<string>(echangeCptReleveBancaire.NumeroCompteComptable.ColumnName),
                        IdFonctionnelCptBq = idFonctionnelCompteBancaire
                    });
                }
            }//if (Definition.DossierId.IsNullOrEmpty() == false)

            return resultat;
        }

        #endregion Méthodes privées
    }
}
