using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    /// <summary>
    /// Interface permettant de Fabriquer une entité ElreNexEtatDossiers.
    /// </summary>
    public interface IFabriqueEntiteEtatDossiersAmi
    {
        /// <summary>
        /// Fabrique une entité ElreNexEtatDossiers.
        /// </summary>
        /// <param name="dossiersActifs">Liste d'identifiants des dossiers dont l'état est actif.</param>
        /// <param name="dossiersInactifs">Liste d'identifiants des dossiers dont l'état est inactif.</param>
        /// <param name="login">Login de l'utilisateur courant</param>
        /// <param name="nomUtilisateur">Nom de l'utilisateur courant</param>
        /// <returns>L'entité fabriquée.</returns>
        ElreNexEtatDossiers FabriquerEntite(List<Guid> dossiersActifs, List<Guid> dossiersInactifs, string login, string nomUtilisateur);
    }
}
