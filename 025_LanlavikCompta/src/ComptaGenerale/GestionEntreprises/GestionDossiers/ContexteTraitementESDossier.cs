namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using System;
    using Lanlavik.CFGIP.Common;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Echanges;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using System.Xml.Serialization;

    public class ContexteTraitementESDossier
    {
        /// <summary>
        /// Id du dossier permettant de fournir toutes les informations nécéssaire à la récupération du dossier
        /// en base 1 ou 2. Ce paramètre n'est pas obligatoire pour le client compta générale
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code du collaborateur.
        /// </summary>
        public string CodeCollaborateur
        {
            // A DossierId of Guid.Empty means no dossier was given, which the summary allows for
            // the general accounting client.
            get; set;
        }

        /// <summary>
        /// Correction du déphasage de la balance.
        /// </summary>
        public bool CorrectionDephasageBalance
        {
            get; set;
        }
    }
}
