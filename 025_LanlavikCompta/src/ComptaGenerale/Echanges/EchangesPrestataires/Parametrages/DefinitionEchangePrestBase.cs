using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Définition commune des échanges avec les prestataires : le dossier, ses exercices et le contexte de l'échange.
  /// </summary>
  [DataContract(Namespace = "")]
  public class DefinitionEchangePrestBase : DefinitionEchangeBase
  {
    /// <summary>
    /// Périmètre du dossier.
    /// </summary>
    [DataMember]
    public Guid PerimetreDossierId { get; set; }

    /// <summary>
    /// Entreprise du dossier.
    /// </summary>
    [DataMember]
    public Guid? EntrepriseId { get; set; }

    /// <summary>
    /// Début de la période filtrée.
    /// </summary>
    [DataMember]
    public DateTime? DateDebutFiltre { get; set; }

    /// <summary>
    /// Fin de la période filtrée.
    /// </summary>
    [DataMember]
    public DateTime? DateFinFiltre { get; set; }

    /// <summary>
    /// Longueur des radicaux de tiers du dossier.
    /// </summary>
    [DataMember]
    public short TailleRadicalTiers { get; set; }

    /// <summary>
    /// Code de la devise courante du dossier.
    /// </summary>
    [DataMember]
    public string CodeDeviseCourante { get; set; }

    /// <summary>
    /// Code de l'utilisateur qui lance l'échange.
    /// </summary>
    [DataMember]
    public string CodeUtilisateurCourant { get; set; }

    /// <summary>
    /// L'échange est fait par la version prestataire.
    /// </summary>
    [DataMember]
    public bool EstVersionPrestataire { get; set; }

    /// <summary>
    /// L'échange passe par le format WWZ.
    /// </summary>
    [DataMember]
    public bool EstEchangeWWZ { get; set; }

    /// <summary>
    /// L'échange se fait avec une version 12.60 ou postérieure.
    /// </summary>
    [DataMember]
    public bool EstEchangeAvecV1260 { get; set; }

    /// <summary>
    /// Le dossier est un dossier de gestion commerciale.
    /// </summary>
    [DataMember]
    public bool EstDossierGC { get; set; }

    /// <summary>
    /// La PFD est active sur le dossier.
    /// </summary>
    [DataMember]
    public bool EstPfdActive { get; set; }

    /// <summary>
    /// Fichier de sauvegarde écrit en cas d'erreur critique.
    /// </summary>
    [DataMember]
    public string FichierSauvegardeErreurCritique { get; set; }
  }
}
