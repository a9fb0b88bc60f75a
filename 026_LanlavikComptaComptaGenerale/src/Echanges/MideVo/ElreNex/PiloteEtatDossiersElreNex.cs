/*
 * Updates the ElreNex state of folders in two steps. First, the injected factory builds the
 * request from the folders to activate and deactivate, along with the login and user name fixed at
 * construction. Then the communicator sends that request. The communicator's result is returned
 * unchanged, so any filtering the factory applies happens before the send.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public class PiloteEtatDossiersElreNex
    {
        private readonly IFabriqueEntiteEtatDossiersAmi _fabriqueEntite;
        private readonly IElreNexCommunicateurInterface _elreNexcommunicateurPort;
        private readonly string _login;
        private readonly string _nomUtilisateur;

        public PiloteEtatDossiersElreNex(
            IFabriqueEntiteEtatDossiersAmi fabriqueEntite, IElreNexCommunicateurInterface communicateurPort, 
            string login, string nomUtilisateur)
        {
            _fabriqueEntite = fabriqueEntite;
            _elreNexcommunicateurPort = communicateurPort;
            _login = login;
            _nomUtilisateur = nomUtilisateur;
        }

        public Lanlavik.Data.BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(
            List<Guid> listeDossierAActiver, List<Guid> listeDossierADesactiver)
        {
            var entiteAEnvoyer = _fabriqueEntite.FabriquerEntite(
                listeDossierAActiver, listeDossierADesactiver, _login, _nomUtilisateur);
            var brEnvoi = _elreNexcommunicateurPort.MettreAJourEtatDossiers(entiteAEnvoyer);
            
            return brEnvoi;
        }
    }
}
