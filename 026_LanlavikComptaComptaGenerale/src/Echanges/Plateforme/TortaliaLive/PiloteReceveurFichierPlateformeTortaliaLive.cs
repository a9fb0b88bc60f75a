using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Pilote de réception des fichiers de la plateforme Tortalia Live
    /// </summary>
    public class PiloteReceveurFichierPlateformeTortaliaLive : PiloteReceveurFichierPlateforme
    {
        /// <summary>
        /// Classe pilote de receveurs de fichiers de la plateforme Tortalia Live
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données relatif à l'échange</param>
        /// <param name="contexteEchange">Contexte de l'échange</param>
        /// <param name="cheminDossierMaj">Chemin local où sont stockés les fichiers ZIP</param>
        /// <param name="notifiableAsync">Noficiable asynchrone</param>
        public PiloteReceveurFichierPlateformeTortaliaLive(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string cheminDossierMaj, INotifiableAsynchrone notifiableAsync)
            : base(fournisseur, contexteEchange, cheminDossierMaj, notifiableAsync)
        {
        }

        /// <summary>
        /// Renseigne les paramètres pour l'appel au WS pour télécharger les fichiers de la plateforme
        /// </summary>
        /// <param name="token">Le token</param>
        /// <returns>Paramètre de type ParamListeFichierDossier</returns>
        private BusinessResult<ParamListeFichierDossier> ObtenirParamListeFichierDossier(TokenTortaliaLive token)
        {
            var result = new BusinessResult<ParamListeFichierDossier>();

            result.Value = new ParamListeFichierDossier
            {
                DomaineId = token.DomaineId,
                CodeDossier = token.CodeDossier,
                CleConfiance = token.CleConfiance,
                TypesFluxFichier = new System.Collections.Generic.List<TypeFluxFichier> { TypeFluxFichier.Flux },
                EtatsFichier = new System.Collections.Generic.List<EtatFichier> { EtatFichier.Final },
                Historique = false,
                DomaineAppelantId = _contexteEchangePlateforme.DomaineId,
                OrigineFichier = new System.Collections.Generic.List<OrigineFichier> { OrigineFichier.RepertoireDossier }
            };

            return result;
        }

        /// <summary>
        /// Rechercher des fichiers sur la plateforme pour le dossier du token Tortalia Live passé en paramètre
        /// </summary>
        /// <param name="token">Token Tortalia Live</param>
        /// <returns>Si la recherche s'est bien passée</returns>
        public BusinessResult<bool> RechercherFichiersSurPlateforme(TokenTortaliaLive token)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            // Construire les paramètres pour appeler le WS
            var resultatObtenirParam = ObtenirParamListeFichierDossier(token);
            result.Merge(resultatObtenirParam);

            if (result.IsSuccess)
            {
                // Envoi de l'appel à la plateforme
                var resultatObtenirListe = _fournisseurDonnees.ObtenirListeFichierAReceptionner(resultatObtenirParam.Value, _notifiableAsync);
                result.Merge(resultatObtenirListe);

                // An empty list leaves Value false with success, meaning there is nothing to
                // download.
                if (resultatObtenirListe.IsSuccess && resultatObtenirListe.Value != null)
                {
                    foreach (var fichier in resultatObtenirListe.Value)
                    {
                        // Ajout à la liste des fichiers à télécharger
                        _listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierReception(_fournisseurDonnees, _contexteEchangePlateforme, token.CodeDossier, _cheminMaj, fichier));
                        result.Value = true;
                    }
                }
            }

            return result;
        }
    }
}
