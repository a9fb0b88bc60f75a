using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Gestionnaire qui initialise une base compta
    /// Mais après la création de la base
    /// </summary>
    public interface IGestionnaireInitialisationDossierCO
    {
        /// <summary>
        /// Initialiser le dossier de compta
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="libelleEntreprise"></param>
        /// <returns></returns>
        BusinessResult InitialiserDossierCompta(DossierEntreprise dossier, string libelleEntreprise);

        /// <summary>
        /// Initialiser le dossier param
        /// </summary>
        /// <param name="dossierParam"></param>
        BusinessResult InitialiserDossierParam(Guid entrepriseId, DossierParam dossierParam);

        /// <summary>
        /// Initialiser la liste des liens des dossiers étalon
        /// </summary>
        /// <param name="listeLienDossierEtalon"></param>
        BusinessResult InitialiserListeLienDossierEtalon(Guid entrepriseId, List<Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon);

        /// <summary>
        /// Initialiser la liste des modes de règlements untilisés par le dossier
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        BusinessResult InitialiserListeModeReglement(Guid dossierId);
    }
}
