namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using System.Runtime.Serialization;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.Data;

  /// <summary>
  /// Résultat de la vérification de chaque élément du paramétrage
  /// </summary>
  [DataContract]
  public class VerificationParametrage : VersionElement
  {
    /// <summary>
    /// Constructeur
    /// </summary>
    public VerificationParametrage()
    {
    }

    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="element"></param>
    /// <param name="etatValidation"></param>
    /// <param name="descriptifErreur"></param>
    public VerificationParametrage(VersionElement element, EnumEtatValidation etatValidation, string descriptifErreur)
      : base(element.VersionId, element.TypeElement, element.ElementAVersionnerId, element.ElementAVersionnerNumeroModification
            , element.EstSuppression, element.LoginUtilisateur, element.DateModification, element.Libelle)
    {
      // This sets the inherited nullable EtatValidation, so it is never null after this
      // constructor. A null element throws NullReferenceException in the base call.
      EtatValidation = etatValidation;
      DescriptifErreur = descriptifErreur;
    }

    /// <summary>
    /// Type  de contenu de version
    /// </summary>
    [DataMember]
    public EnumPackageElement TypeContenuVersion { get; set; }

    /// <summary>
    /// Description de l'erreur 
    /// </summary>
    [DataMember]
    public string DescriptifErreur { get; set; }
  }
}
