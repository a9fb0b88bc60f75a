/*
 * Serializable pair associating a company id with the version string of its dossier.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    using System;
	using System.Runtime.Serialization;
    using Lanlavik.CFGIP.General.Parametres.Tiers;

    [DataContract()]
    public class InformationsComplementairesDossier
    {
        [DataMember()]
        public Guid EntrepriseId
        {
            get; set;
        }

        [DataMember()]
        public string VersionDossier
        {
            get; set;
        }
    }
}
