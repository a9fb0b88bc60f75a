using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Module optionnel lié à l'outil compta collaborative.
  /// </summary>
  public enum TypeModuleComptaCollaboratifV1
  {
    /// <summary>
    /// Outil collaboratif désactivé.
    /// </summary>
    Aucun,
    /// <summary>
    /// Module de saisie des caisses.
    /// </summary>
    [EnumValueDescription("CAISSE")]
    Caisse,
    /// <summary>
    /// Module de saisie des opérations bancaires.
    /// </summary>
    [EnumValueDescription("QUALIBANQ")]
    QualificationReleveBancaire,
    /// <summary>
    /// Module de consultation des comptes 70, 61, 60.
    /// </summary>
    [EnumValueDescription("CONSULTWEB")]
    ConsultationTableauBord,
    /// <summary>
    /// Module de consultation des tiers 40
    /// </summary>
    [EnumValueDescription("SAISIEWEB")]
    GestionAchatsVentesTresorerie,
    /// <summary>
    /// Module de déclaration de la TVA.
    /// </summary>
    [EnumValueDescription("TVAWEB")]
    DeclarationTVA,
    /// <summary>
    /// Module de règlements fournisseurs.
    /// </summary>
    [EnumValueDescription("REGFRAVANCEWEB")]
    ReglementsFournisseursAuto,
    /// <summary>
    /// Module de choix des imports.
    /// </summary>
    [EnumValueDescription("INTERFPARAMWEB")]
    ImportsParametrables,
    /// <summary>
    /// Module du plan analytique.
    /// </summary>
    [EnumValueDescription("ANALYTIQUE")]
    Analytique,
    /// <summary>
    /// Module de l'annexe de l'exercice.
    /// </summary>
    AnnexeExercice,
    /// <summary>
    /// Module de contrôle des factures.
    /// </summary>
    ControlFactMatch,
    /// <summary>
    /// Module de la DSN.
    /// </summary>
    DSN,
    /// <summary>
    /// Module des déclarations fiscales automatiques.
    /// </summary>
    DeclarationFiscalesAutomatiques,
    /// <summary>
    /// Module de la facturation électronique.
    /// </summary>
    FacturationElectronique,
    /// <summary>
    /// Module de la liasse fiscale.
    /// </summary>
    Liasse,
    /// <summary>
    /// Module du rapprochement bancaire.
    /// </summary>
    RapproBancaire
  }
}
