using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{

  /// <summary>
  /// Objet contenant les informations retournées par la méthode "InformationsResultatLigne" de IW
  /// </summary>
  [DataContract]
  public class ImportDossierSynthese
  {
    /// <summary>
    /// Etat du Dossier
    /// </summary>
    [DataMember]
    public Enumerations.EtatImportDossier EtatImportDossier { get; set; }

    /// <summary>
    /// Nombre de ligne ajoutées dans la balance
    /// </summary>
    [DataMember]
    public int NbLigneAjouteeSolde { get; set; }

    /// <summary>
    /// Nombre de ligne ajoutées dans la table TVA
    /// </summary>
    [DataMember]
    public int NbLigneAjouteeTva { get; set; }

    /// <summary>
    /// Nombre de ligne d'import
    /// </summary>
    [DataMember]
    public int NbLigneResultat { get; set; }

    /// <summary>
    /// Nombre total d'anomalie
    /// </summary>
    [DataMember]
    public int NbLigneAnomalie { get; set; }

    /// <summary>
    /// Nombre d'anomalie bloquante
    /// </summary>
    [DataMember]
    public int NbLigneBloquante { get; set; }

    /// <summary>
    /// Nombre d'anomalie ignorée
    /// </summary>
    [DataMember]
    public int NbLigneIgnoree { get; set; }

    /// <summary>
    /// Nombre d'anomalie non bloquante
    /// </summary>
    [DataMember]
    public int NbLigneNonBloquante { get; set; }

    /// <summary>
    /// Nombre de ligne sans anomalie
    /// </summary>
    [DataMember]
    public int NbLigneSansErreur { get; set; }

    /// <summary>
    /// Résultat
    /// </summary>
    [DataMember]
    public decimal Resultat { get; set; }

    /// <summary>
    /// Total des lignes ajoutées dans la balance
    /// </summary>
    [DataMember]
    public decimal TotalAjouteeSolde { get; set; }

    /// <summary>
    /// Total des crédits
    /// </summary>
    [DataMember]
    public decimal TotalCredit { get; set; }

    /// <summary>
    /// Total des débits
    /// </summary>
    [DataMember]
    public decimal TotalDebit { get; set; }

    /// <summary>
    /// Nombre de ligne estime
    /// </summary>
    [DataMember]
    public int? NbLignesEstime { get; set; }

    /// <summary>
    /// Nombre ecriture estime
    /// </summary>
    [DataMember]
    public int? NbEcrituresEstime { get; set; }


    /// <summary>
    /// Constitution synchrone ou non
    /// </summary>
    [DataMember]
    public bool EstConstitutionSynchrone { get; set; }

    /// <summary>
    /// Journal généré synchrone ou non
    /// </summary>
    [DataMember]
    public bool EstGenerationSynchrone { get; set; }


    /// <summary>
    /// Journal généré automatiquement ou non
    /// </summary>
    [DataMember]
    public bool EstGenerationAutomatique { get; set; }


  }
}
