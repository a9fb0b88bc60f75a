using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
  /// <summary>
  /// Enum qui défini le tâche à réaliser dans les méthodes RechercherDonneesPEDDossier2 et RechercherDonneesPEDTous2 afin de remplir l'objet DonneesPEDDossier.
  /// </summary>
  [Flags]
  public enum ContenuDPEntrepriseV3
  {
    /// <summary>
    /// Alimente les propriétés Id, CodeDossier, CodeCedex.
    /// </summary>
    Cle = 0,
    /// <summary>
    /// Alimente les propriétés Nom, NomUsuel, Siren, Nic, ChoixCreation, Activite, FormeJuridique, NumeroRcs, DateCreation, Civilite, Telephone1, Telephone2, Fax, CodePostal, Adresse, Cedex, Ville, RegimeMatrimonial, SituationFamiliale.FormuleCourrier.
    /// </summary>
    Identification = 0x0001,
    /// <summary>
    /// Alimente la propriété Partenaires avec les données issues de la table client et les valeurs des codes de partenaire de la Base de Connaissance.
    /// </summary>
    Partenaires = 0x0002
  }
}
