namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

    /// <summary>
    /// Classe représentant les préférences révisions
    /// </summary>
    public class CO_PrefRevision
    {
        /// <summary>
        /// Récupère ou définit s'il faut distinguer les comptes par devises
        /// Mettre à null est utile pour la sérialisation au moment de l'enregistrement des préférences
        /// </summary>
        [PrefRevision(EnumIdentifiant = TypeParametragePrefRevision.DistinguerCptDevise)]
        public bool? DistinguerCptDevise { get; set; }

        /// <summary>
        /// Récupère ou définit si la préférence DistinguerCptDevise(Revisions) est correctement renseignée
        /// </summary>
        public bool EstDistinguerCptDeviseObligatoire { get; set; }

        /// <summary>
        /// Récupère ou définit s'il faut gérer le visa Isarevise
        /// Mettre à null est utile pour la sérialisation au moment de l'enregistrement des préférences
        /// </summary>
        [PrefRevision(EnumIdentifiant = TypeParametragePrefRevision.VisaIsarevisePerio)]
        public bool? VisaIsarevisePerio { get; set; }

        /// <summary>
        /// Récupère ou définit si la préférence VisaIsarevisePerio(Revisions) est correctement renseignée
        /// </summary>
        public bool EstVisaIsarevisePerioObligatoire { get; set; }
    }
}
