using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity
{
    /// <summary>DTO contenant les informations de synthèse des comptes associés à un revendeur</summary>
    public class SyntheseCreationCompteCecurity
    {
        /// <summary>DTO le type d'abonnement ainsi que son Id</summary>
        public List<Subscription.AbonnementAvecType> abonnements { get; set; }

        /// <summary>Dictionary contenant l'identifiant ainsi que l'état de l'utilisateur avant son activation</summary>
        public Dictionary<string,bool> EstUtilisateurCecurityActifAvantCreation { get; set; } = new Dictionary<string, bool>();
    }
}
