using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Services pour transformer les entreprises en personnes physiques et inversement.
    /// </summary>
    public class TransformationTiersService : ServiceBase,  ITransformationTiersService
    {
        #region Methodes
        /// <summary>
        /// Transforme une entreprise sans activité en personne physique
        /// </summary>
        /// <param name="personnePhysique">contient les attributs de la personne physique</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult TransformeEntrepriseEnPersonnePhysique(PersonnePhysique personnePhysique)
        {
            // Passes a null connection, the same as calling the two-argument overload with no
            // existing connection.
            return TransformeEntrepriseEnPersonnePhysique(null, personnePhysique);
        }

        /// <summary>
        /// Transforme une personne physique sans activité en entreprise
        /// </summary>
        /// <param name="entreprise">contient les attributs de l'entreprise</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult TransformePersonnePhysiqueEnEntreprise(Entreprise entreprise)
        {
            // Passes a null connection, the same as calling the two-argument overload with no
            // existing connection.
            return TransformePersonnePhysiqueEnEntreprise(null, entreprise);
        }

        /// <summary>
        /// Transforme une personne physique sans activité en entreprise
        /// </summary>
        /// <param name="connexion">connection existante</param>
        /// <param name="entreprise">contient les attributs de l'entreprise</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult TransformePersonnePhysiqueEnEntreprise(ConnectBase connexion, Entreprise entreprise)
        {
            // Everything is handed to the data layer, and its BusinessResult is returned unchanged
            // with no checks here.
            return TransformationTiersDalSql.TransformePersonnePhysiqueEnEntreprise(connexion, entreprise);
        }

        /// <summary>
        /// Transforme une entreprise sans activité en personne physique
        /// </summary>
        /// <param name="connexion">connection existante</param>
        /// <param name="personnePhysique">contient les attributs de la personne physique</param>
        /// <returns>BusinessResult</returns>
        public BusinessResult TransformeEntrepriseEnPersonnePhysique(ConnectBase connexion, PersonnePhysique personnePhysique)
        {
            // Everything is handed to the data layer, and its BusinessResult is returned unchanged
            // with no checks here.
            return TransformationTiersDalSql.TransformeEntrepriseEnPersonnePhysique(connexion, personnePhysique);
        }
        #endregion
    }

    /// <summary>
    /// Les noms renommés des vues
    /// </summary>
    internal static class VuesRenommes
    {
        /// <summary>
        /// La nouvelle vue pour la civilite
        /// </summary>
        public static string Vue_Entretreprise_Titre
        {
            // The returned text is the view name itself and must match it character for character,
            // spelling included. Renaming the property leaves the string as it is.
            get { return "Vue_Entretreprise_Titre"; }
        }

        /// <summary>
        /// Each property returns a fixed view name equal to its own name, so the property and the
        /// string should be changed together.
        /// </summary>
        public static string Vue_PersonnePhysique_Titre
        {
            get { return "Vue_PersonnePhysique_Titre"; }
        }

        public static string Vue_Entreprise_Adresses
        {
            get { return "Vue_Entreprise_Adresses"; }
        }

        public static string Vue_PersonnePhysique_Adresses
        {
            get { return "Vue_PersonnePhysique_Adresses"; }
        }

        /// <summary>
        /// The address views are named by address role rather than by kind of client.
        /// </summary>
        public static string Vue_Adresse_SiegeSocial
        {
            get { return "Vue_Adresse_SiegeSocial"; }
        }

        public static string Vue_Adresse_Correspondance
        {
            get { return "Vue_Adresse_Correspondance"; }
        }
    }
}
