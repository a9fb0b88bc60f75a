/*
 * Converts the model-entry tables received from the provider into model-entry description entities
 * for the current file (dossier), then removes the raw source tables from the container. Each row
 * of the description table yields one description with a category and, when it carries a journal
 * code, a linked model entry whose movements and analytic assignments are collected from child
 * rows. Descriptions already known in the file by their code keep their existing identifier and
 * are flagged as updates; new codes get a fresh identifier and are flagged as additions. Each
 * result is added to the container's entity table as a pair of the description and that flag, and
 * only then are the analytic, movement and description tables cleared.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Les conteneurs en provenance du prestataire ont les caractéristiques suivantes :
    /// - Nom client
    /// - Code client (ssiidentifiant = 1) permettant d'obtenir l'id client LANLAVIK
    /// - Date échange
    /// - Heure échange
    /// - Nom poste
    /// - Nom dossier
    /// - Exercice 1 et 2
    /// - Tableau des écritures modèles
    ///     - Libellé
    ///     - Code journal concerné par la modèle qui sera une journalisation
    ///     - Objet de l'écriture modèle mixable qui sera une écriture modèle
    ///     - Type d'écriture qui sera forcé en description
    ///     - Périodicité qui sera forcé en description
    ///     - Compte de contrepartie qui sera forcé en description
    ///     - Jour d'échéance facultatif
    ///     - Montant à cheval facultatif
    ///     - Objet de Piece/No pièce qui sera forcé en description
    ///     - Montant débit qui sera forcé en description
    ///     - Montant crédit qui sera forcé en description
    /// - Tableau des lignes modèles écritures
    ///     - Type de document qui sera dans le pere de l'ecritures'
    ///     - Bilaté qui sera dans le pere
    ///     - Tiers qui sera dans le pere
    ///     - Commentaire auxiliaire qui sera dans le pere
    ///     - Nom tiers qui sera dans le pere
    ///     - Numéro contrepartie qui sera dans le pere
    ///     - Masque de saisie écriture qui sera dans le pere
    ///     - Id ligne modèle écriture
    /// - Tableau des lignes modèles mouvements
    ///     - Id lignes modèles écritures
    ///     - Classe écriture qui sera forcée en description
    ///     - Qulalifiant de mouvement qui sera forcé en description
    ///     - Numéro de mouvement qui sera forcé en description
    ///     - N° de pièce qui sera forcé en description
    ///     - N° d'ordre de la ligne qui sera forcé en description
    ///     - Montant débit
    ///     - Montant crédit
    ///     - Date 1
    ///     - Date 2
    ///     - Libellé ligne
    ///     - Numéro de compte
    ///     - Type de mouvement de tva qui sera forcé en description
    ///     - Code TVA
    ///     - Taux de TVA
    ///     - Code Produit
    ///     - Quantité 1
    ///     - Quantité 2
    ///     - Quantité 3
    ///     - Quantité 4
    ///     - Quantité 5
    /// - Tableau des lignes modèles analytique
    ///     - Id ligne modèle mouvement
    ///     - Axe
    ///     - Activité
    ///     - Découpe
    ///     - Répartition prorata qui sera forcé en description
    ///     - Prc
    ///     - Code quantité
    /// - Tableau des caisses (Pas d'équivalence : N/A)
    /// </summary>
    public class MiseANiveauFormatV13ModeleEcriture : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Column and table descriptors of the exchange format, used only to read names; each one
        /// is created once in the constructor and never replaced.
        /// </summary>
        private readonly EchangeEcritureModele _echangeEcritureModele;
        /// <summary>
        /// Used only for the category label column, which is read from the description row itself.
        /// </summary>
        private readonly EchangeEcritureModeleCategorie _echangeEcritureModeleCategorie;
        /// <summary>
        /// Gives both the source table read row by row (NomTable) and the entity table that
        /// receives the converted descriptions (NomEntite).
        /// </summary>
        private readonly EchangeEcritureModeleDescription _echangeEcritureModeleDescription;
        private readonly EchangeMouvementModele _echangeMouvementModele;
        /// <summary>
        /// Analytic assignment descriptor; its table is a child of the movement table and is
        /// cleared after conversion.
        /// </summary>
        private readonly EchangeModeleAnaLigneAffMvt _echangeModeleAnalytique;

        public MiseANiveauFormatV13ModeleEcriture(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
            _echangeEcritureModele = new EchangeEcritureModele();
            _echangeMouvementModele = new EchangeMouvementModele();
            _echangeModeleAnalytique = new EchangeModeleAnaLigneAffMvt();
            _echangeEcritureModeleCategorie = new EchangeEcritureModeleCategorie();
            _echangeEcritureModeleDescription = new EchangeEcritureModeleDescription();
        }

        /// <summary>
        /// Conversion has to run before the clears because it reads the analytic, movement and
        /// description tables through child-row navigation. The provider's result (including any
        /// failure from loading the known codes) is returned after the cleanup, so those three
        /// tables are cleared even when nothing was converted.
        /// </summary>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            var resultat = ConteneurEcritureModeleVersEntiteEcritureModele(conteneur);
            conteneur.ClearTable(_echangeModeleAnalytique.NomTable);
            conteneur.ClearTable(_echangeMouvementModele.NomTable);
            conteneur.ClearTable(_echangeEcritureModeleDescription.NomTable);
            return resultat;
        }

        /// <summary>
        /// Returns a new result with nothing merged into it when the container is null, without
        /// calling the provider.
        /// </summary>
        private BusinessResult ConteneurEcritureModeleVersEntiteEcritureModele(IDataTransferContainer conteneur)
        {
            var resultat = new BusinessResult();
            if(conteneur == null)
            {
                return resultat;
            }
            // Dictionary from description code to existing identifier for this file; it lets a
            // resent model update the stored description instead of creating a duplicate.
            var resultChargerIdEcritureCodeAFaire = Fournisseur.ChargerDictionnaireEcritureModeleDescriptionIdCode(Definition.DossierId);
            resultat.Merge(resultChargerIdEcritureCodeAFaire);
            // Rows are converted only if loading the dictionary succeeded; otherwise the merged
            // failure is returned and no entity row is added.
            if(resultat.IsSuccess == true)
            {
                // Set in both branches for every row, so the value from a previous row never
                // carries over.
                bool estAjout = false;
                foreach (var ligneEcritureModeldescription in conteneur[_echangeEcritureModeleDescription.NomTable])
                {
                    var ecritureDescription = new EcritureModeleDescription();
                    ecritureDescription.IdDossier = Definition.DossierId;
                    ecritureDescription.Code = ligneEcritureModeldescription.Field<string>(_echangeEcritureModeleDescription.Code.ColumnName);
                    Guid idEcritureAFaire;
                    // Example: if code "LOYER" is already in the dictionary, its stored identifier
                    // is reused and the row is added with the flag false; an unknown code gets
                    // Guid.NewGuid() and the flag true.
                    var isIdEcritureAFaire = resultChargerIdEcritureCodeAFaire.Value.TryGetValue(ecritureDescription.Code, out idEcritureAFaire);
                    if (isIdEcritureAFaire)
                    {
                        ecritureDescription.Id = idEcritureAFaire;
                        estAjout = false;
                    }
                    else
                    {
                        ecritureDescription.Id = Guid.NewGuid();
                        estAjout = true;
                    }
                    ecritureDescription.Libelle = ligneEcritureModeldescription.Field<string>(_echangeEcritureModeleDescription.LibelleEcriModeleDescription.ColumnName);
                    ecritureDescription.JourEcheance1 = ligneEcritureModeldescription.Field<int?>(_echangeEcritureModeleDescription.JourEcheance1.ColumnName);
                    ecritureDescription.JourEcheance2 = ligneEcritureModeldescription.Field<int?>(_echangeEcritureModeleDescription.JourEcheance2.ColumnName);
                    // The periodicity is read as a plain int, unlike the nullable due-day columns,
                    // and mapped to the enum.
                    ecritureDescription.Periodicite = EnumHelper.GetValueOfEnum<PeriodiciteEcritureModele>(ligneEcritureModeldescription.Field<int>(_echangeEcritureModeleDescription.PeriodiciteEcriId.ColumnName));
                    ecritureDescription.ProchaineEcheance = ligneEcritureModeldescription.Field<DateTime?>(_echangeEcritureModeleDescription.DateEcheance.ColumnName);
                    ecritureDescription.RepriseMontants = ligneEcritureModeldescription.Field<bool>(_echangeEcritureModeleDescription.RepriseMontants.ColumnName);
                    // Each description gets its own new category object, so two rows with the same
                    // label produce two categories with different identifiers.
                    ecritureDescription.Categorie = LigneEcriModeleCategorieVersEcritureModeleCategorie(ligneEcritureModeldescription);
                    // The same description row is passed as the model-entry row, so the journal,
                    // amount and piece columns are read from it; the description identifier
                    // becomes the link from the model entry back to its description.
                    ecritureDescription.EcritureLiee = LigneEcriModeleVersEcritureModele(conteneur, ligneEcritureModeldescription, ecritureDescription.Id);
                    // True exactly when a journal code was present and a linked model entry was
                    // built.
                    ecritureDescription.DisposeEcritureLiee = ecritureDescription.EcritureLiee != null; //Valeur forcée ne sannant jamais pre renseignée
                    // Row layout of the entity table: the description entity first, then the
                    // add/update flag.
                    conteneur.AddRow(_echangeEcritureModeleDescription.NomEntite, new object[] { ecritureDescription, estAjout });
                };
            }
            return resultat;
        }

        private EcritureModeleCategorie LigneEcriModeleCategorieVersEcritureModeleCategorie(IDataTransferContainerRow ligne)
        {
            // Built only from the label column; identifier and file come from the exchange, never
            // from the row.
            return new EcritureModeleCategorie()
            {
                Id = Guid.NewGuid(),
                IdDossier = Definition.DossierId,
                Libelle = ligne.Field<string>(_echangeEcritureModeleCategorie.LibelleEcriModeleCategorie.ColumnName)
            };
        }

        /// <summary>
        /// Returns null when the journal code is null, empty or whitespace; in that case no
        /// movement or analytic rows are read for this description.
        /// </summary>
        private EcritureModele LigneEcriModeleVersEcritureModele(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriModele, Guid ecritureModeleDescriptionId)
        {
            EcritureModele ecriModele;
            string codeJournal = ligneEcriModele.Field<string>(_echangeEcritureModele.CodeJournal.ColumnName);
            if (string.IsNullOrWhiteSpace(codeJournal))
            {
                ecriModele = null;
            }
            else
            {
                ecriModele = new EcritureModele();
                ecriModele.Id = Guid.NewGuid();
                ecriModele.DossierId = Definition.DossierId;
                ecriModele.DescriptionId = ecritureModeleDescriptionId;
                // The document type is set only when the column holds a value; otherwise the
                // property keeps its default.
                if (ligneEcriModele.Field<int?>(_echangeEcritureModele.TypeDocId.ColumnName) != null)
                {
                    ecriModele.TypeDocument = EnumHelper.GetValueOfEnum<TypeDocument?>(ligneEcriModele.Field<int>(_echangeEcritureModele.TypeDocId.ColumnName));
                }
                // Unlike the document type, the input mask is read as a plain int without a null
                // check.
                ecriModele.MasqueSaisieEcriture = EnumHelper.GetValueOfEnum<MasqueSaisieEcriture?>(ligneEcriModele.Field<int>(_echangeEcritureModele.MasqueSaisieEcriId.ColumnName));
                ecriModele.CompteContrepartieCode = ligneEcriModele.Field<string>(_echangeEcritureModele.CompteContrePartie.ColumnName);
                ecriModele.DatePiece = ligneEcriModele.Field<DateTime?>(_echangeEcritureModele.DatePiece.ColumnName);
                ecriModele.JournalCode = codeJournal;
                ecriModele.Libelle = ligneEcriModele.Field<string>(_echangeEcritureModele.LibelleEcriModele.ColumnName);
                ecriModele.MontantCredit = ligneEcriModele.Field<decimal?>(_echangeEcritureModele.MontantCredit.ColumnName);
                ecriModele.MontantDebit = ligneEcriModele.Field<decimal?>(_echangeEcritureModele.MontantDebit.ColumnName);
                ecriModele.NoPiece = ligneEcriModele.Field<string>(_echangeEcritureModele.NoPiece.ColumnName);
                ecriModele.NoFacture = ligneEcriModele.Field<string>(_echangeEcritureModele.NoFacture.ColumnName);
                // Two identifiers coexist: the freshly generated entity Id stored on the
                // movements, and the container's own model-entry identifier used only to match
                // child movement rows.
                var ecritureModeleId = ligneEcriModele.Field<Guid>(_echangeEcritureModele.IdEcritureModele.ColumnName);
                ecriModele.ListeMouvementModele = LigneMouvementModeleVersMouvementModele(conteneur, ligneEcriModele, ecriModele.Id, ecritureModeleId);
            }
            return ecriModele;
        }

        /// <summary>
        /// Collects movements of one model entry. The second Guid is the entity identifier written
        /// into each movement; the third is the container identifier compared against the movement
        /// rows.
        /// </summary>
        private List<MouvementModele> LigneMouvementModeleVersMouvementModele(IDataTransferContainer conteneur, IDataTransferContainerRow ligneEcriModele, Guid ecritureModeleId, Guid ecritureModeleIdConteneur)
        {
            List<MouvementModele> listeMouvModele = new List<MouvementModele>();
            // Rows are taken from the children of the model-entry row and, in addition, kept only
            // when their model-entry column equals the container identifier; rows that fail the
            // comparison are silently skipped.
            foreach (var ligneMouvModele in conteneur.GetChildRows(ligneEcriModele, _echangeMouvementModele.NomTable))
            {
                if (ligneMouvModele.Field<Guid>(_echangeMouvementModele.EcritureModeleId.ColumnName) == ecritureModeleIdConteneur)
                {
                    MouvementModele mouvModele = new MouvementModele();
                    // Each movement gets a new identifier, independent of the identifier it had in
                    // the container.
                    mouvModele.Id = Guid.NewGuid();
                    mouvModele.EcritureId = ecritureModeleId;
                    mouvModele.DossierId = Definition.DossierId;
                    // VAT movement type and movement qualifier are optional and left at their
                    // default when the column is null; the entry class, by contrast, is read as a
                    // plain int.
                    if (ligneMouvModele.Field<int?>(_echangeMouvementModele.TypeMvtTVAId.ColumnName) != null)
                    {
                        mouvModele.TypeMouvementTVA = EnumHelper.GetValueOfEnum<TypeMouvementTVA?>(ligneMouvModele.Field<int>(_echangeMouvementModele.TypeMvtTVAId.ColumnName));
                    }
                    mouvModele.ClasseEcriture = EnumHelper.GetValueOfEnum<ClasseEcriture>(ligneMouvModele.Field<int>(_echangeMouvementModele.ClasseEcriId.ColumnName));
                    if (ligneMouvModele.Field<int?>(_echangeMouvementModele.QualifiantMvtId.ColumnName) != null)
                    {
                        mouvModele.QualifiantMouvement = EnumHelper.GetValueOfEnum<QualifiantMouvement?>(ligneMouvModele.Field<int>(_echangeMouvementModele.QualifiantMvtId.ColumnName));
                    }
                    mouvModele.Numero = ligneMouvModele.Field<string>(_echangeMouvementModele.Numero.ColumnName);
                    mouvModele.NoPiece = ligneMouvModele.Field<string>(_echangeMouvementModele.NoPiece.ColumnName);
                    mouvModele.NoOrdre = ligneMouvModele.Field<int>(_echangeMouvementModele.NoOrdre.ColumnName);
                    mouvModele.MontantDebit = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.MontantDebit.ColumnName);
                    mouvModele.MontantCredit = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.MontantCredit.ColumnName);
                    mouvModele.Libelle = ligneMouvModele.Field<string>(_echangeMouvementModele.Libelle.ColumnName);
                    mouvModele.CompteNumero = ligneMouvModele.Field<string>(_echangeMouvementModele.Compte.ColumnName);
                    mouvModele.TauxTVA = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.TauxTVA.ColumnName);
                    mouvModele.TVACode = ligneMouvModele.Field<string>(_echangeMouvementModele.CodeTVA.ColumnName);
                    mouvModele.CodeProduit = ligneMouvModele.Field<string>(_echangeMouvementModele.CodeProduit.ColumnName);
                    mouvModele.Date1 = ligneMouvModele.Field<DateTime?>(_echangeMouvementModele.Date1.ColumnName);
                    mouvModele.Date2 = ligneMouvModele.Field<DateTime?>(_echangeMouvementModele.Date2.ColumnName);
                    mouvModele.Quantite1 = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.Quantite1.ColumnName);
                    mouvModele.Quantite2 = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.Quantite2.ColumnName);
                    mouvModele.Quantite3 = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.Quantite3.ColumnName);
                    mouvModele.Quantite4 = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.Quantite4.ColumnName);
                    mouvModele.Quantite5 = ligneMouvModele.Field<decimal?>(_echangeMouvementModele.Quantite5.ColumnName);
                    // The container movement identifier, not the new entity Id, is what the
                    // analytic rows refer to.
                    var mouvementModeleId = ligneMouvModele.Field<Guid>(_echangeMouvementModele.IdMouvementModele.ColumnName);
                    mouvModele.ListeAffectationAnalytique = LigneModeleAnalytiqueVersModeleAnalytique(conteneur, ligneMouvModele, mouvementModeleId);
                    // Movements are returned in the order the child rows are enumerated; the order
                    // number read above is copied but not used for sorting.
                    listeMouvModele.Add(mouvModele);
                }
            }
            return listeMouvModele;
        }

        /// <summary>
        /// Gathers analytic assignments of one movement, matching child rows on their movement
        /// column against the container movement identifier; returns an empty list when no row
        /// matches.
        /// </summary>
        private List<AffectationAnalytiqueMvtModele> LigneModeleAnalytiqueVersModeleAnalytique(IDataTransferContainer conteneur, IDataTransferContainerRow ligneMouvement, Guid idMouvementModele)
        {
            List<AffectationAnalytiqueMvtModele> listeAffMvtAna = new List<AffectationAnalytiqueMvtModele>();
            foreach (var ligneModele in conteneur.GetChildRows(ligneMouvement, _echangeModeleAnalytique.NomTable))
            {
                if (ligneModele.Field<Guid>(_echangeModeleAnalytique.MouvementModeleId.ColumnName) == idMouvementModele)
                {
                    AffectationAnalytiqueMvtModele affAna = new AffectationAnalytiqueMvtModele();
                    // Only the order, axis, activity, split, percentage, prorata flag and quantity
                    // code are copied onto the assignment.
                    affAna.Ordre = ligneModele.Field<int>(_echangeModeleAnalytique.Ordre.ColumnName);
                    affAna.CodeAxe = ligneModele.Field<string>(_echangeModeleAnalytique.CodeAxe.ColumnName);
                    affAna.CodeActivite= ligneModele.Field<string>(_echangeModeleAnalytique.CodeActivite.ColumnName);
                    affAna.CodeDecoupe= ligneModele.Field<string>(_echangeModeleAnalytique.CodeDecoupe.ColumnName);
                    affAna.Prc= ligneModele.Field<decimal?>(_echangeModeleAnalytique.Prc.ColumnName);
                    affAna.EstRepartitionProrata = ligneModele.Field<bool>(_echangeModeleAnalytique.EstRepartitionProrata.ColumnName);
                    affAna.CodeQuantite= ligneModele.Field<string>(_echangeModeleAnalytique.CodeQuantite.ColumnName);
                    listeAffMvtAna.Add(affAna);
                }
            }
            return listeAffMvtAna;
        }
    }
}
