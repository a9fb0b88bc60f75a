namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Type de partenaire.
  /// </summary>
  public enum RechercherTiersTypePartenaireV1
  {
    /// <summary>
    /// Organisme générique d'agriculture : OGA.
    /// </summary>
    OGA,
    /// <summary>
    /// Architecte : ARCHI.
    /// </summary>
    ARCHI,
    /// <summary>
    /// Assurances : ASSU.
    /// </summary>
    ASSU,
    /// <summary>
    /// Avocat : AVOCA.
    /// </summary>
    AVOCA,
    /// <summary>
    /// Banque : BANQ.
    /// </summary>
    BANQ,
    /// <summary>
    /// Centre de comptabilité : CEC.
    /// </summary>
    CEC,
    /// <summary>
    /// Commerçants : COMM.
    /// </summary>
    COMM,
    /// <summary>
    /// Consultant : CONS.
    /// </summary>
    CONS,
    /// <summary>
    /// Coopérative : COOP.
    /// </summary>
    COOP,
    /// <summary>
    /// Émetteur de certificat électronique : EMETT.
    /// </summary>
    EMETT,
    /// <summary>
    /// Centre des impôts : IMPOT.
    /// </summary>
    IMPOT,
    /// <summary>
    /// Caisse de mutualité sociale agricole : MSA.
    /// </summary>
    MSA,
    /// <summary>
    /// Notaire : NOTAI.
    /// </summary>
    NOTAI,
    /// <summary>
    /// Téléprocédure Organisme d'autorisation : OSAUT.
    /// </summary>
    OSAUT,
    /// <summary>
    /// Téléprocédure Organisme de chômage : OSCHO.
    /// </summary>
    OSCHO,
    /// <summary>
    /// Téléprocédure Assurance vieillesse des travailleurs non salariés des professions agricoles (ASV-TSNA).
    /// </summary>
    OSRET,
    /// <summary>
    /// Téléprocédure OSSOC.
    /// </summary>
    OSSOC,
    /// <summary>
    /// Centre de gestion : PED.
    /// </summary>
    PED,
    /// <summary>
    /// Code partenaire.
    /// </summary>
    PCOMX,
    /// <summary>
    /// Syndicat : SYNDI.
    /// </summary>
    SYNDI,
    /// <summary>
    /// Transmetteur declaratif : TDT.
    /// </summary>
    TDT,
    /// <summary>
    /// Partenaire : TRIBC.
    /// </summary>
    TRIBC,
    /// <summary>
    /// Partenaire : VETO.
    /// </summary>
    VETO,
    /// <summary>
    /// Banque de France : BDF.
    /// </summary>
    BDF,
    /// <summary>
    /// DGFIP.
    /// </summary>
    DGFIP 
  }
}
