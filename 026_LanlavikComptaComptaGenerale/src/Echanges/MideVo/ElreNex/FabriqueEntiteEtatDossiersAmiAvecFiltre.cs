/*
 * Builds the request that switches the ElreNex link of folders on or off. First, each folder list
 * is filtered through the parameter provider, which is told whether that list is being activated.
 * In the request, the activated folders come first and the deactivated ones follow. Each folder
 * becomes one DTO carrying its state flag, the caller's login and name, and a single call
 * timestamp shared by the whole request.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public class FabriqueEntiteEtatDossiersAmiAvecFiltre : IFabriqueEntiteEtatDossiersAmi
    {
        private readonly IElreNexParametresFournisseur _elreNexParametresService;

        public FabriqueEntiteEtatDossiersAmiAvecFiltre(IElreNexParametresFournisseur elreNexParametresService)
        {
            _elreNexParametresService = elreNexParametresService;
        }

        public ElreNexEtatDossiers FabriquerEntite(
            List<Guid> dossiersActifs, List<Guid> dossiersInactifs, string login, string nomUtilisateur)
        {
            // Each list is filtered separately with its own target state, and only the Value of
            // each filter result is used.
            dossiersActifs = TrouverDossiersLiaisonElreNexModifiee(dossiersActifs, true).Value;
            dossiersInactifs = TrouverDossiersLiaisonElreNexModifiee(dossiersInactifs, false).Value;
            
            // Read once so that every DTO in the request carries the same local call time.
            var dateAppel = DateTime.Now;
            var entiteEtatDossier = new ElreNexEtatDossiers
            {
                ListeDossierMAJEtat = new List<ElreNexMAJEtatDossierDto>()
            };
            entiteEtatDossier.ListeDossierMAJEtat.AddRange(
                CreerListeElreNexMAJEtatDossierDto(dossiersActifs, true, dateAppel, login, nomUtilisateur));
            entiteEtatDossier.ListeDossierMAJEtat.AddRange(
                CreerListeElreNexMAJEtatDossierDto(dossiersInactifs, false, dateAppel, login, nomUtilisateur));

            return entiteEtatDossier;
        }
        
        private BusinessResult<List<Guid>> TrouverDossiersLiaisonElreNexModifiee(
            List<Guid> dossierIds, bool liaisonElreNexEstActivee)
        {
            return _elreNexParametresService
                .FiltrerListeIdDossierLiaisonElreNexModifiee(dossierIds, liaisonElreNexEstActivee);
        }
        
        /// <summary>
        /// Creates one DTO per folder id, in the order of the list. An empty list yields an empty
        /// list.
        /// </summary>
        private static List<ElreNexMAJEtatDossierDto> CreerListeElreNexMAJEtatDossierDto(
            List<Guid> listeDossiersId, bool etatDossier, DateTime dateAppel, string login, string nomUtilisateur)
        {
            var listeDossierElreNex = new List<ElreNexMAJEtatDossierDto>();
            foreach (var dossierId in listeDossiersId)
            {
                var entiteDossierAMAJ = new ElreNexMAJEtatDossierDto
                {
                    DossierId = dossierId,
                    EtatDossier = etatDossier,
                    DtAppel = dateAppel,
                    Login = login,
                    NomUtilisateur = nomUtilisateur
                };
                listeDossierElreNex.Add(entiteDossierAMAJ);
            }
            
            return listeDossierElreNex;
        }
    }
}
