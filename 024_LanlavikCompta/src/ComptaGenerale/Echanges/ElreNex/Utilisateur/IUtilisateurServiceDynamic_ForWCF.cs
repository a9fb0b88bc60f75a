namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Utilisateur
{
   /// <summary>Contrats du service de Gestion des utilisateurs.</summary>
   [System.ServiceModel.ServiceContractAttribute(Name = "IUtilisateurService")]
   [Lanlavik.ServiceModel.StandardFaultsAttribute]
   public interface IUtilisateurServiceDynamic_ForWCF
   {
      /// <param name="utilisateurId">Contient l’id de l’utilisateur ciblé.</param>
      /// <returns>Un objet de type BusinessResult avec un ElreNexUtilisateur.</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> ChargerUtilisateur(System.Guid utilisateurId);
      /// <returns>Un objet de type BusinessResult avec une liste d'object ElreNexUtilisateur.</returns>
      [System.ServiceModel.OperationContractAttribute]
      Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur>> ChargerListeUtilisateurDomaineCourant();
      /// <summary>Service de publication pour un utilisateur souhaitée.</summary>
      /// <param name="envoiForce">Envoi forcé de l'utilisateur.</param>
      /// <returns>Un objet de type BusinessResult.</returns>
      [System.ServiceModel.OperationContractAttribute(Name = "Publier")]
      Lanlavik.Data.BusinessResult Publier(Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur elreNexUtilisateur, bool envoiForce, System.Guid rapportId);
      /// <summary>Service de publication pour la liste des utilisateurs souhaitées.</summary>
      /// <param name="envoiForce">Envoi forcé de la liste des utilisateurs.</param>
      /// <returns>Un objet de type BusinessResult.</returns>
      [System.ServiceModel.OperationContractAttribute(Name = "Publier2")]
      Lanlavik.Data.BusinessResult Publier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.Utilisateur> listeElreNexUtilisateur, bool envoiForce, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport);
   }
}
