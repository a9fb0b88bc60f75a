/*
 * Builds a UtilisateurCollaboratif either from a natural person together with its user account, or
 * from a user account alone. Both methods return null when their input is null and take the
 * civility from the given title's code.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Classe de de règles métier pour la classe de métier Lanlavik.CFGIP.General.Tiers.PersonnePhysique
    /// </summary>
    public static class PersonnePhysiqueRules
    {
        #region TransformerPersonnePhysiqueVersUtilisateurCollaboratif
        /// <summary>
        /// Transforme les Personnes physiques en UtilisateurCollaboratif
        /// </summary>
        /// <param name="personnePhysique">Personne Physique sous Forme d'entité</param>
        /// <param name="titre">Le Titre</param>
        /// <param name="estCollaborateur">si l'Utilisateur peut se connecter à ICA (<= SolritixcaOffline) </param>
        /// <returns>UtilisateurCollaboratif</returns>
        public static UtilisateurCollaboratif TransformerPersonnePhysiqueVersUtilisateurCollaboratif(PersonnePhysique personnePhysique, Titre titre, bool estCollaborateur)
        {
            // The result stays null when personnePhysique is null, so callers must handle a null
            // result.
            UtilisateurCollaboratif result = null;

            if (personnePhysique != null)
            {
                // The account's name is preferred; when it is null or empty, the usage name from
                // the person's description is used instead.
                var nom = personnePhysique.Utilisateur.Identification.Nom;
                if (string.IsNullOrEmpty(nom))
                {
                    nom = personnePhysique.Description.NomUsage;
                }

                // Name, first name and email are replaced by an empty string when EnumerableHelper
                // finds them null or empty, so none of them is null in the result. Civilite starts
                // as "Mr.".
                result = new UtilisateurCollaboratif()
                {
                    Id = personnePhysique.Utilisateur.Id,
                    Login = personnePhysique.Utilisateur.Identification.Login,
                    Nom = EnumerableHelper.IsNullOrEmpty(nom) ? string.Empty : nom,
                    Prenom = EnumerableHelper.IsNullOrEmpty(personnePhysique.Utilisateur.Identification.Prenom) ? string.Empty : personnePhysique.Utilisateur.Identification.Prenom,
                    Email = EnumerableHelper.IsNullOrEmpty(personnePhysique.Utilisateur.Identification.Email) ? string.Empty : personnePhysique.Utilisateur.Identification.Email,
                    EstCollaborteur = estCollaborateur,
                    Civilite = "Mr."
                };

                // Telephone is set only when the person has contact details, using the landline
                // number or an empty string.
                if (personnePhysique.Coordonnees != null)
                {
                    result.Telephone = EnumerableHelper.IsNullOrEmpty(personnePhysique.Coordonnees.TelephoneFixe) ? string.Empty : personnePhysique.Coordonnees.TelephoneFixe;
                }

                if (titre != null)
                {
                    // A title with an empty code keeps the "Mr." default.
                    result.Civilite = EnumerableHelper.IsNullOrEmpty(titre.Code) ? "Mr." : titre.Code;
                }
            }
            
            return result;
        }

        public static UtilisateurCollaboratif TransformerUtilisateurVersUtilisateurCollaboratif(Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur utilisateur, Titre titre, bool estCollaborateur)
        {
            UtilisateurCollaboratif result = null;

            if (utilisateur != null)
            {
                // Unlike the method above, values are copied as they are with no empty-string
                // substitution, and Civilite is only assigned when a title is given.
                result = new UtilisateurCollaboratif()
                {
                    Id = utilisateur.Id,
                    Login = utilisateur.Identification.Login,
                    Nom = utilisateur.Identification.Nom,
                    Prenom = utilisateur.Identification.Prenom,
                    Email = utilisateur.Identification.Email,
                    EstCollaborteur = estCollaborateur,
                };

                if (titre != null)
                {
                    result.Civilite = titre.Code;
                }
            }

            return result;
        }

        #endregion
    }
}
