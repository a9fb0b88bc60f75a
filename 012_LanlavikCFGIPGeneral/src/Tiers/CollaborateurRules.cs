/*
 * Fills a collaborator from other person data. One method copies every identity field of a natural
 * person onto it. The other builds it from a user account: it keeps the collaborator's id,
 * replaces its description, address and contact details, and returns the same instance.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
  using System;

  using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

  public static class CollaborateurRules
  {
    /// <summary>
    /// Id is copied too, so the collaborator takes the person's key.
    /// </summary>
    public static void CompleterCollaborateurAvecPersonnePhysique(PersonnePhysique collaborateur, PersonnePhysique personnePhysique)
    {
      collaborateur.CleControleNir = personnePhysique.CleControleNir;
      collaborateur.CommuneNaissance = personnePhysique.CommuneNaissance;
      collaborateur.CodeInseeCommuneNaissance = personnePhysique.CodeInseeCommuneNaissance;
      collaborateur.ComptesBancaires = personnePhysique.ComptesBancaires;
      collaborateur.Coordonnees = personnePhysique.Coordonnees;
      collaborateur.DateNaissance = personnePhysique.DateNaissance;
      collaborateur.DepartementNaissance = personnePhysique.DepartementNaissance;
      collaborateur.DepartementNaissanceId = personnePhysique.DepartementNaissanceId;
      collaborateur.Description = personnePhysique.Description;
      collaborateur.Id = personnePhysique.Id;
      collaborateur.Nir = personnePhysique.Nir;
      collaborateur.NomNaissance = personnePhysique.NomNaissance;
      collaborateur.PaysNaissance = personnePhysique.PaysNaissance;
      collaborateur.Photo = personnePhysique.Photo;
      collaborateur.Prenom = personnePhysique.Prenom;
      collaborateur.Sexe = personnePhysique.Sexe;
      collaborateur.Utilisateur = personnePhysique.Utilisateur;
    }

    public static Collaborateur UtilisateurVersCollaborateur(Collaborateur collaborateur, Utilisateur utilisateur)
    {
      collaborateur.Utilisateur = utilisateur;

      // Name, first name and login overwrite the collaborator's values only when the user has
      // them. Empty ones keep the existing values.
      if (!String.IsNullOrEmpty(utilisateur.Identification.Nom))
      {
        collaborateur.NomNaissance = utilisateur.Identification.Nom;
      }

      if (!String.IsNullOrEmpty(utilisateur.Identification.Prenom))
      {
        collaborateur.Prenom = utilisateur.Identification.Prenom;
      }

      if (!String.IsNullOrEmpty(utilisateur.Identification.Login))
      {
        collaborateur.Code = utilisateur.Identification.Login;
      }

      Guid id;

      // The id is settled before the description is built, because the description's
      // PersonnePhysiqueId reuses it.
      if (GuidHelper.IsNullOrEmpty(collaborateur.Id))
      {
        id = Guid.NewGuid();
        collaborateur.Id = id;
      }
      else
      {
        id = collaborateur.Id;
      }

      // Any previous description and coordinates are discarded. NomUsage takes the birth name as
      // possibly updated above, and the new address and coordinates each get a fresh id.
      collaborateur.Description = new PersonnePhysiqueDescription { PersonnePhysiqueId = id, DateDescription = DateTime.Now, NomUsage = collaborateur.NomNaissance };
      collaborateur.Description.Adresse = new Adresse() { Id = Guid.NewGuid() };
      collaborateur.Coordonnees = new Coordonnees() { Id = Guid.NewGuid() };

      if (!String.IsNullOrEmpty(utilisateur.Identification.Email))
      {
        collaborateur.Coordonnees.Email = utilisateur.Identification.Email;
      }

      return collaborateur;
    }
  }
}
