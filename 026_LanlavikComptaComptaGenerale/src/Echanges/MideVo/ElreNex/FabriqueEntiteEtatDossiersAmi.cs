using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Classe permettant de construire l'entité d'état des dossiers Ami à partir des données du modèle.
    /// </summary>
    public class FabriqueEntiteEtatDossiersAmi : IFabriqueEntiteEtatDossiersAmi
    {
        /// <summary>
        /// Réalise la fabrication des entités à partir des données disponibles dans le modèle, l'entité et mise à jour dossier des dossiers actifs et des dossiers inactifs.
        /// </summary>
        /// <param name="dossiersActifs">La liste des dossiers définis comme actifs.</param>
        /// <param name="dossiersInactifs">La liste des dossiers définis comme inactifs.</param>
        /// <param name="login">nom user Ami (login de l'utilisateur Lanlavik)</param>
        /// <param name="nomUtilisateur">l’identifiant transverse de l'utilisateur de l'application</param>
        public ElreNexEtatDossiers FabriquerEntite(List<Guid> dossiersActifs, List<Guid> dossiersInactifs, string login, string nomUtilisateur)
        {
            var retour = new ElreNexEtatDossiers
                         {
                             ListeDossierMAJEtat = new List<ElreNexMAJEtatDossierDto>()
                         };

            // One timestamp is taken and shared by every entry, so active and inactive folders
            // from the same call carry the same DtAppel. It is local time, not UTC.
            var dateAppel = DateTime.Now;
            // Active folders come first, then inactive ones. A folder present in both lists
            // produces two entries with opposite states.
            retour.ListeDossierMAJEtat.AddRange(CreerListeElreNexMAJEtatDossierDto(dossiersActifs, true, dateAppel, login, nomUtilisateur));
            retour.ListeDossierMAJEtat.AddRange(CreerListeElreNexMAJEtatDossierDto(dossiersInactifs, false, dateAppel, login, nomUtilisateur));

            return retour;
        }

        private List<ElreNexMAJEtatDossierDto> CreerListeElreNexMAJEtatDossierDto(List<Guid> listeDossiersId, bool etatDossier, DateTime dateAppel, string login, string nomUtilisateur)
        {
            var resultat = new List<ElreNexMAJEtatDossierDto>();
            // An empty list adds no entries. A null list throws here.
            foreach (var dossierId in listeDossiersId)
            {
                var dto = new ElreNexMAJEtatDossierDto
                          {
                              DossierId = dossierId,
                              EtatDossier = etatDossier,
                              DtAppel = dateAppel,
                              Login = login,
                              NomUtilisateur = nomUtilisateur
                          };

                resultat.Add(dto);
            }
            return resultat;
        }
    }
}
