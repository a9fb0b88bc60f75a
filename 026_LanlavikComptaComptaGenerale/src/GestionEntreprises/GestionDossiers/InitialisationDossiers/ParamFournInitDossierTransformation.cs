namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using System;

    /// <summary>
    /// Regroupe les méthodes statiques de transformation d'un <see cref="ParametreInitialisationDossierAMinima"/> en param pour fournisseur.
    /// </summary>
    public static class ParamFournInitDossierTransformation
    {
        /// <summary>
        /// Créé un <see cref="ParamFournInitDossierCfgip"/>.
        /// </summary>
        /// <param name="entrepriseId">L'id entreprise.</param>
        /// <param name="parametre">Le paramètrage d'initialisation minimal.</param>
        /// <returns>Une instance de <see cref="ParamFournInitDossierCfgip"/>.</returns>
        public static ParamFournInitDossierCfgip CreerParamFournInitDossierCfgip(Guid entrepriseId, ParametreInitialisationDossierAMinima parametre)
        {
            // Copies the minimal request fields one by one; EntrepriseId comes from the argument,
            // not from the request.
            return new ParamFournInitDossierCfgip()
            {
                EntrepriseId = entrepriseId,
                CodeEntreprise = parametre.CodeEntreprise,
                CategorieRevenu = parametre.CategorieRevenu,
                EntrepriseSiren = parametre.EntrepriseSiren,
                Pays = parametre.Pays,
                Application = parametre.Application,
                TypeDossier = parametre.TypeDossier
            };
        }

        /// <summary>
        /// Créé un <see cref="ParamFournInitDossierCO"/>.
        /// </summary>
        /// <param name="domaineId">L'id du domaine.</param>
        /// <param name="entrepriseId">L'id entreprise.</param>
        /// <param name="parametre">Le paramètrage d'initialisation minimal.</param>
        /// <returns>Une instance de <see cref="ParamFournInitDossierCO"/>.</returns>
        public static ParamFournInitDossierCO CreerParamFournInitDossierCO(int domaineId, Guid entrepriseId, ParametreInitialisationDossierAMinima parametre)
        {
            // LibelleEntreprise is read through EntrepriseSiren, so a null EntrepriseSiren on the
            // request throws here.
            return new ParamFournInitDossierCO()
            {
                DomaineId = domaineId,
                EntrepriseId = entrepriseId,
                CodeEntreprise = parametre.CodeEntreprise,
                LibelleEntreprise = parametre.EntrepriseSiren.Libelle,
                CategorieRevenu = parametre.CategorieRevenu,
                EstEntrepriseFacturante = parametre.EstEntrepriseFacturante
            };
        }

        /// <summary>
        /// Créé un <see cref="ParamFournInitExercice"/>.
        /// </summary>
        /// <param name="domaineId">L'id du domaine.</param>
        /// <param name="entrepriseId">L'id entreprise.</param>
        /// <param name="parametre">Le paramètrage d'initialisation minimal.</param>
        /// <returns>Une instance de <see cref="ParamFournInitExercice"/>.</returns>
        public static ParamFournInitExercice CreerParamFournInitExercice(int domaineId, Guid entrepriseId, ParametreInitialisationDossierAMinima parametre)
        {
            // Fiscal year start and end dates are copied unchanged; no ordering between them is
            // checked here.
            return new ParamFournInitExercice()
            {
                DomaineId = domaineId,
                EntrepriseId = entrepriseId,
                DtDebutExo = parametre.DtDebutExo,
                DtFinExo = parametre.DtFinExo
            };
        }

        /// <summary>
        /// Créé un <see cref="ParamFournInitCompte"/>.
        /// </summary>
        /// <param name="domaineId">L'id du domaine.</param>
        /// <param name="entrepriseId">L'id entreprise.</param>
        /// <param name="parametre">Le paramètrage d'initialisation minimal.</param>
        /// <returns>Une instance de <see cref="ParamFournInitCompte"/>.</returns>
        public static ParamFournInitCompte CreerParamFournInitCompte(int domaineId, Guid entrepriseId, ParametreInitialisationDossierAMinima parametre)
        {
            // The request argument is not read; only the domain and company ids are carried.
            return new ParamFournInitCompte()
            {
                DomaineId = domaineId,
                EntrepriseId = entrepriseId
            };
        }
    }
}
