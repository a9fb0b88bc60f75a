using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Données collectées pendant la réception d'un échange et partagées entre les étapes de l'intégration.
  /// </summary>
  public class EntrepotDonneesEchangePrest
  {
    /// <summary>
    /// Lignes du fichier COFTW reçu.
    /// </summary>
    public List<string> ListeLignesFichierCOFTW { get; set; }

    /// <summary>
    /// Position de chaque élément dans le fichier COFTW.
    /// </summary>
    public List<PositionElementDansFichierCOFTW> ListePositionElements { get; set; }

    /// <summary>
    /// Compte de chaque mouvement intégré.
    /// </summary>
    public Dictionary<Guid, Guid> DicoMvtIdCompteId { get; set; }

    /// <summary>
    /// Mouvements lettrés à traiter.
    /// </summary>
    public List<MouvementLettreEchangesPrest> ListeMvtLettre { get; set; }

    /// <summary>
    /// Mouvements pointés à traiter.
    /// </summary>
    public List<MouvementPointeEchangesPrest> ListeMvtPointe { get; set; }

    /// <summary>
    /// Dates de clôture des journaux.
    /// </summary>
    public List<JournalDateClotureEchangesPrest> ListeJnlDateCloture { get; set; }

    /// <summary>
    /// Journaux dont la balance est à recalculer.
    /// </summary>
    public List<Guid> ListeJournalIdRecalculBalance { get; set; }

    /// <summary>
    /// Code d'autoliquidation de chaque TVA.
    /// </summary>
    public Dictionary<Guid, string> DicoTVAIdCodeAutoLiquidation { get; set; }

    /// <summary>
    /// Tiers en cours d'ajout, par radical et rôle.
    /// </summary>
    public Dictionary<Tuple<string, EnumRoleTiers>, ConteneurSaisieTiers> DicoTiersEnCoursAjout { get; set; }

    /// <summary>
    /// Comptes créés à partir d'un compte existant.
    /// </summary>
    public List<Guid> ListeCptCreesDepuisCompteExistant { get; set; }

    /// <summary>
    /// Identifiants fonctionnels des écritures intégrées.
    /// </summary>
    public HashSet<EntityKey> JeuIdentifiantsFonctionnelsEcriture { get; set; }

    /// <summary>
    /// Motif pour lequel les déclarations de TVA ne sont pas intégrées.
    /// </summary>
    public TypeMotifRejetDeclarationTVA MotifNonIntegrationDeclTVA { get; set; }

    /// <summary>
    /// Ecritures de gestion commerciale en doublon, par identifiant fonctionnel.
    /// </summary>
    public Dictionary<EntityKey, Guid> DicoDoublonEcritureGCId { get; } = new Dictionary<EntityKey, Guid>();

    /// <summary>
    /// Liens entre opérations et écritures, par écriture.
    /// </summary>
    public Dictionary<Guid, InfosLienOperationEcriture> DicoInfoLienOperationEcriture { get; } = new Dictionary<Guid, InfosLienOperationEcriture>();

    /// <summary>
    /// Comptes de relevés bancaires reçus.
    /// </summary>
    public List<CptReleveBancaireEchangePrest> ListeCptReleveBancaireEchangePrest { get; } = new List<CptReleveBancaireEchangePrest>();

    /// <summary>
    /// Transactions de caisse reçues.
    /// </summary>
    public List<TransactionCaisseEchanges> ListeTransactionCaisseEchanges { get; } = new List<TransactionCaisseEchanges>();
  }
}
