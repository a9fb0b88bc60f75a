using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// VersionElement : Classe regroupant les champs communs aux éléments versionnés. Cette classe correspond à la table des versions
  /// </summary>
  [DataContract]
  public class VersionElement
  {
    #region --- Constructeurs ---

    /// <summary>
    /// Constructeur dévalorisant par défaut cette classe
    /// </summary>
    public VersionElement( )
    {
    }

    /// <summary>
    /// Constructeur  valorisant un version element à partire de ses informations donnée en paramètre
    /// </summary>
    /// <param name="versionId"></param>
    /// <param name="typeElement"></param>
    /// <param name="elementAVersionnerId"></param>
    /// <param name="numeroModification"></param>
    /// <param name="estSuppression"></param>
    /// <param name="identifiantUtilisateur"></param>
    /// <param name="dateModification"></param>
    /// <param name="libelle"></param>
    public VersionElement(Guid versionId, EnumTypeElement typeElement, Guid elementAVersionnerId, long numeroModification,
                          bool estSuppression, string identifiantUtilisateur, DateTime dateModification, string libelle)
    {
      // The assignments only copy the arguments, in an order unrelated to the parameter list;
      // numeroModification lands in ElementAVersionnerNumeroModification.
      VersionId = versionId;
      TypeElement = typeElement;
      ElementAVersionnerNumeroModification = numeroModification;
      ElementAVersionnerId = elementAVersionnerId;
      EstSuppression = estSuppression;
      // The identifiantUtilisateur parameter is stored as LoginUtilisateur.
      LoginUtilisateur = identifiantUtilisateur;
      DateModification = dateModification;
      Libelle = libelle;
    }

    #endregion

    #region --- Propriétés ---

    /// <summary>
    /// Id de l'élement à versionner
    /// </summary>
    [DataMember]
    public Guid ElementAVersionnerId { get; set; }

    /// <summary>
    /// Numéro de  modification de élément à versionner
    /// </summary>
    [DataMember]
    public long ElementAVersionnerNumeroModification { get; set; }

    /// <summary>
    /// Le type d'élément versionné
    /// </summary>
    [DataMember]
    public EnumTypeElement TypeElement { get; set; }

    /// <summary>
    /// Id de la version de paramétrage
    /// </summary>
    [DataMember]
    public Guid VersionId { get; set; }

    /// <summary>
    /// Indique si cette version correspond à la suppression de l'élément
    /// </summary>
    [DataMember]
    public bool EstSuppression { get; set; }

    /// <summary>
    /// Le login de l'utilisateur
    /// </summary>
    [DataMember]
    public string LoginUtilisateur { get; set; }

    /// <summary>
    /// Date dernière modification de l'élément versionné 
    /// </summary>
    [DataMember]
    public DateTime DateModification { get; set; }

    #endregion        

    #region --- Propriétés utilisée dans l'algorithme de recherche dans les versions ---

    /// <summary>
    /// This stays null when read from the database. It is set only while computing a perimeter's
    /// validation level, so callers must handle null.
    /// </summary>
    private EnumEtatValidation? _etatValidation;
    /// <summary>
    /// L'état de validation d'une verion pour un périmètre donné.
    /// Lors de la récupération des nuplets de la base de données, ce champ est nul.
    /// Il n'est complété que lors la détermination du niveau de validation d'un périmètre de paramétrage.
    /// </summary>
    [DataMember]
    public EnumEtatValidation? EtatValidation
    {
      // A plain backing field with no logic, so it behaves like an auto-property.
      get { return _etatValidation; }
      set { _etatValidation = value; }
    }

    /// <summary>
    /// Libelle de l'élément versionné (correspond au code d'un processus, au libellé d'un n-uple, etc...)
    /// </summary>
    [DataMember]
    public string Libelle { get; set; }

    #endregion
  }
}
