namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  using Lanlavik.ServiceModel.Streaming;
  
  /// <summary>
  /// Ce paramètre est utilisé pour déployer un package multi-domaine
  /// </summary>
  [MessageContract]
  public class ParametreDeployerPackageMultiDomaine : StreamParameters
  {

    /// <summary>
    /// Version de l'application paramétrage fonctionnant sur le poste client.
    /// </summary>
    [MessageHeader]
    public Version VersionApplication { get; set; }

    /// <summary>
    /// Numéro de version de la base de des pools de données  fonctionnant sur le poste client (somme binaire du numéro de domaine, du numéro de majeur, du numéro d'intermédiaire et de révision)
    /// Dans la mesure où le déploiement est backward, les versions de base du poste client sont toujours inférieures à la version du package.
    /// </summary>
    [MessageHeader]
    public Version VersionBaseActuelle { get; set; }

    /// <summary>
    /// Code client de l'environnement dans lequel fonctionne le poste client.
    /// </summary>
    [MessageHeader]
    public string CodeClient { get; set; }

    /// <summary>
    /// Nom du poste de travail sur lequel est lancer le paramétrage
    /// </summary>
    [MessageHeader]
    public string NomPoste { get; set; }

    /// <summary>
    /// Booléen indiquant si l'on ne doit pas tenir compte des traitements en cours sur l'environnement cible.
    /// </summary>
    [MessageHeader]
    public Boolean ForcerActivation { get; set; }

    /// <summary>
    /// Liste des versions à déployer.
    /// </summary>
    [MessageHeader]
    public IEnumerable<Guid> ListeVersionId  { get; set; }
    
    /// <summary>
    /// Indique si le front est déployé sur un poste du réseau interne.
    /// </summary>
    [MessageHeader]
    public Boolean EstPosteReseauLanlavik { get; set; }
  }
}
