using System;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Security;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Classe Regles Vues associées
    /// </summary>
    public class PlateformeInfosEntrepriseUIRules
    {
        /// <summary>
        /// Supplies the message text for the user check, so the static checks can run without an
        /// instance while the user check needs one.
        /// </summary>
        private readonly IPlateformeInfosEntrepriseRessources _plateformeInfosEntrepriseRessources;

        /// <summary>
        /// Constructeur avec ressources
        /// </summary>
        /// <param name="plateformeInfosEntrepriseRessources">Ressources</param>
        public PlateformeInfosEntrepriseUIRules(IPlateformeInfosEntrepriseRessources plateformeInfosEntrepriseRessources)
        {
            _plateformeInfosEntrepriseRessources = plateformeInfosEntrepriseRessources;
        }

        /// <summary>
        /// Vérification de l'entreprise avant la sauvegarde de la synchro des factures
        /// </summary>
        /// <param name="siret">Siret entreprise</param>
        /// <param name="estPFDActive">True si l'interlocuteur a une plateforme paramétrée</param>
        /// <param name="abonnementAchatID">Identifiant de l'abonnement Achat</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult VerificationPreRequisInvoiceSync(string siret, bool? estPFDActive, Guid abonnementAchatID)
        {
            // All three checks always run, so the caller gets every missing prerequisite in one
            // result instead of only the first.
            var result = new BusinessResult();
            if (string.IsNullOrEmpty(siret))
                result.AddError(BusinessErrorKindsCFGIP.SiretManquant, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.SiretAbsent"));

            // A null value counts as not active; only an explicit true passes.
            if (estPFDActive != true)
                result.AddError(BusinessErrorKindsEInvoicing.PFDNonActive, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.PFDAbsent"));

            // The purchase subscription id must be set; an empty Guid is rejected the same way as
            // a missing one.
            if(GuidHelper.IsNullOrEmpty(abonnementAchatID))
                result.AddError(BusinessErrorKindsEInvoicing.AbonnementAbsent, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.AbonnementAbsent"));

            return result;
        }

        /// <summary>
        /// Création de l'utilisateur technique lors de l'activation du synchro des factures service
        /// </summary>
        /// <returns>Utilisateur technique</returns>
        public static Utilisateur CreationUtilisateurTechniqueInvoiceSync()
        {
            // Every technical sync user gets this same fixed login; only the Id and the password
            // differ from one call to the next.
            const string login = "InvoiceSync";
            // A fresh random Guid serves as the password source. Its plain text is only used to
            // build the stored value and is never returned.
            var password = Guid.NewGuid();
            // The returned user is built in memory only; saving it is up to the caller.
            return new Utilisateur
            {
                Id = Guid.NewGuid(),
                Identification = new IdentificationUtilisateur
                {
                    Login = login,
                    Password = PasswordHelper.EncodePassword(PasswordHelper.CryptPassword(password.ToString())),
                    EstUtilisateurTechniqe = true
                }
            };
        }

        /// <summary>
        /// Vérification des informations obligatoires de l'utilisateur
        /// </summary>
        /// <param name="user">Utilisateur à vérifier</param>
        /// <returns>Retour traitement</returns>
        public BusinessResult VerifierInfosUtilisateur(User user)
        {
            var result = new BusinessResult();
            // One combined error is raised if any of email, last name or first name is null or
            // empty, without saying which one.
            if (string.IsNullOrEmpty(user.Email) || string.IsNullOrEmpty(user.LastName) || string.IsNullOrEmpty(user.FirstName))
                result.AddError(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes, _plateformeInfosEntrepriseRessources.InfoUtilisateurNonRenseigneeMessage);

            return result;
        }

        /// <summary>
        /// Vérification des informations obligatoires de l'entreprise pour la création d'un compte e-Facture
        /// </summary>
        /// <param name="entreprise">Entreprise à valider</param>
        /// <returns>Résultat des contrôles</returns>
        public static BusinessResult VerifierInfosEntreprisePourCompteEfacture(Entreprise entreprise)
        {
            var result = new BusinessResult();
            // The result was just created, so this block always runs.
            if (result.IsSuccess)
            {
                // Only the two listed types are checked; any other denomination type returns a
                // successful result with no check.
                switch (entreprise.Description.TypeEntreprise)
                {
                    // A company needs an email, a legal category and a trade name.
                    case TypeDenomination.Societe:
                        if (string.IsNullOrEmpty(entreprise.Coordonnees.Email) || string.IsNullOrEmpty(entreprise.Description.CategorieJuridique) || string.IsNullOrEmpty(entreprise.Description.Denomination))
                            result.AddError(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InfoSocieteNonRenseignee"));
                        break;
                    // A sole trader needs an email, a last name and a first name.
                    case TypeDenomination.EntrepriseIndividuelle:
                        if (string.IsNullOrEmpty(entreprise.Coordonnees.Email) || string.IsNullOrEmpty(entreprise.Description.Nom) || string.IsNullOrEmpty(entreprise.Description.Prenom))
                            result.AddError(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InfoEntrepriseIndividuelleNonRenseignee"));
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Verification du Siret entreprise
        /// </summary>
        /// <param name="siret">Siret à vérifier</param>
        /// <returns>Résultat des contrôles</returns>
        public static BusinessResult VerifierSiretEntreprise(string siret)
        {
            var result = new BusinessResult();
            // Only null or empty is rejected; the format and length of the number are not checked
            // here.
            if (string.IsNullOrEmpty(siret))
                result.AddError(BusinessErrorKindsCFGIP.SiretManquant, Lanlavik.ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.SiretVide"));
            return result;
        }
    }
}
