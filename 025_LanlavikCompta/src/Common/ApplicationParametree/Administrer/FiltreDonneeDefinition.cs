using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Filtre pour rechercher les données définitions 
  /// </summary>
  [DataContract]
  public class FiltreDonneeDefinition
  {
    #region Proprietés

    /// <summary>
    /// Code métier de la donnée
    /// </summary>
    [DataMember]
    public string CodeMetier { get; set; }

    /// <summary>
    /// Libellé de la donnée
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    /// <summary>
    /// Identifiant des processus recherchés pour les classes métiers auxquelles sont associées les données définitions
    /// </summary>
    [DataMember]
    public List<Guid> ListeProcessusId { get; set; }

    /// <summary>
    /// Identifiant des classes métier auxquelles sont associées les données définitions
    /// </summary>
    [DataMember]
    public List<Guid> ListeClasseMetierId { get; set; }

    /// <summary>
    /// Identifiant des nuples auxquelles sont associées les données définitions
    /// </summary>
    [DataMember]
    public List<Guid> ListeNupleId { get; set; }

    /// <summary>
    /// Type de donnée de la donnée définition
    /// </summary>
    [DataMember]
    public List<EnumTypeDonnee> ListeTypeDonnee { get; set; }

    /// <summary>
    /// Format de la donnée
    /// </summary>
    [DataMember]
    public string Format { get; set; }

    /// <summary>
    /// Identifiant des périmètres recherchés
    /// </summary>
    [DataMember]
    public List<Guid> ListePerimetreId { get; set; }

    /// <summary>
    /// Identifiant de la version
    /// </summary>
    [DataMember]
    public Guid? VersionId { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est calculée ou non
    /// </summary>
    [DataMember]
    public bool EstDonneeCalculee { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est saisie ou non
    /// </summary>
    [DataMember]
    public bool EstDonneeSaisie { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est obsolete
    /// </summary>
    [DataMember]
    public bool EstDonneeObsolete { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée n'est pas obsolete
    /// </summary>
    [DataMember]
    public bool EstDonneeNonObsolete { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est surchargeable
    /// </summary>
    [DataMember]
    public bool EstForcable { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée n'est pas surchargeable
    /// </summary>
    [DataMember]
    public bool EstNonForcable { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est surchargeable au domaine
    /// </summary>
    [DataMember]
    public bool EstSurchargeableDomaine { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est non surchargeable au domaine
    /// </summary>
    [DataMember]
    public bool EstNonSurchargeableDomaine { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est surchargeable au dossier
    /// </summary>
    [DataMember]
    public bool EstSurchargeableDossier { get; set; }

    /// <summary>
    /// Flag indiquant que la donnée est non surchargeable au dossier
    /// </summary>
    [DataMember]
    public bool EstNonSurchargeableDossier { get; set; }

    /// <summary>
    /// Flag pour déterminer si l'info est Plan comptable de l'agricole
    /// </summary>
    [DataMember]
    public bool EstPlanComptableAgricole { get; set; }

    /// <summary>
    /// Flag pour déterminer si l'info est Plan comptable du général
    /// </summary>
    [DataMember]
    public bool EstPlanComptableGeneral { get; set; }

    /// <summary>
    /// Date de début de la période de modification des données
    /// </summary>
    [DataMember]
    public DateTime? DateModificationDebut { get; set; }

    /// <summary>
    /// Date de fin de la période de modification des données
    /// </summary>
    [DataMember]
    public DateTime? DateModificationFin { get; set; }

    /// <summary>
    /// Login de l'utilisateur recherché
    /// </summary>
    [DataMember]
    public string UtilisateurId { get; set; }

    /// <summary>
    /// Réference de la donnée
    /// </summary>
    [DataMember]
    public string Reference { get; set; }

    /// <summary>
    /// Indique que la donnée est unique
    /// </summary>
    [DataMember]
    public bool EstUnique { get; set; }

    /// <summary>
    /// Indique que la donnée n'est pas unique
    /// </summary>
    [DataMember]
    public bool EstNonUnique { get; set; }

    /// <summary>
    /// Indique que la donnée est décomposée (affichage en colonnes dans le nuple)
    /// </summary>
    [DataMember]
    public bool EstDecomposable { get; set; }

    /// <summary>
    /// Indique que la donnée n'est pas décomposée (affichage en colonnes dans le nuple)
    /// </summary>
    [DataMember]
    public bool EstNonDecomposable { get; set; }

    #endregion

  }
}
