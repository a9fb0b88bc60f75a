using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Envoyeur de fichier pour Tortalia Live : envoie un fichier de sauvegarde vers Tortalia Live
    /// </summary>
    public class EnvoyeurFichierSauvegardeTortaliaLivePlateforme : EnvoyeurFichierSauvegardePlateforme
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="EnvoyeurFichierSauvegardeTortaliaLivePlateforme"/>
        /// </summary>
        /// <param name="fournisseur">Fournisseur des données à l'envoi</param>
        /// <param name="contexteEchange">Contexte de l'échange avec IW</param>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="cheminRepertoireFichier">Chemin du répertoire du fichier à envoyer</param>
        /// <param name="nomFichier">Nom du fichier à envoyer</param>
        /// <param name="typeFlux">Type du flux</param>
        /// <param name="libelleLibre">Libellé libre</param>
        public EnvoyeurFichierSauvegardeTortaliaLivePlateforme(IFournisseurDonneesEchangePlateformeEnvoie fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, string nomFichier, TypeFluxFichier typeFlux, string libelleLibre)
            : base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre)
        {

        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// <inheritdoc cref="ExecuterTraitement()"/>
        /// </summary>
        protected override void AvantExecuterTraitement()
        {
            CreerSauvegardeDossier(true);
            if (_businessResult.IsSuccess)
            {
                ControlerCheminCompletFichierPhysique();
                if (_businessResult.IsSuccess)
                {
                    _etat = EtatFichierPlateforme.TraitementEnCours;
                }
            }
        }

        /// <summary>
        /// <inheritdoc cref="ParamEnvoiPlateforme.DomaineDestinataire"/>
        /// </summary>
        protected override int DonnerDomaineDestinataire(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            // The destination domain comes from the exchange context, not from the intermediation
            // settings, which are ignored here.
            return _contexteEchange.DomaineId;
        }

        /// <summary>
        /// <inheritdoc cref="ParamEnvoiPlateforme.LienDossierPlateforme"/>
        /// </summary>
        protected override string DonnerLienDossierPlateforme(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            // Missing intermediation settings give an empty link instead of a null one.
            return dossierParamPlateformeIntermediation != null ? dossierParamPlateformeIntermediation.CleConfiance : string.Empty;
        }

        /// <summary>
        /// Crée le paramètre d'envoi de fichiers vers IW
        /// </summary>
        /// <param name="domaineDestinataire">Domaine destinataire dans IW</param>
        /// <param name="lienDosssierPlateforme">Lien du dossier sur la plateforme</param>
        /// <param name="nomUtilisateur">Nom de l'utilisateur</param>
        /// <returns><see cref="ParamEnvoiFichier"/></returns>
        protected override ParamEnvoiFichier CreerParamEnvoiFichier(int domaineDestinataire, string lienDosssierPlateforme, string nomUtilisateur)
        {
            ParamEnvoiFichier param = base.CreerParamEnvoiFichier(domaineDestinataire, lienDosssierPlateforme, nomUtilisateur);

            param.Origine = OrigineFichier.Tortalia;

            BusinessResult<Dossier> resultatDossier = FournisseurDonnees.DonnerDossier(_codeDossier);
            _businessResult.Merge(resultatDossier);
            if (_businessResult.IsSuccess && resultatDossier.Value != null)
            {
                param.DossierId = resultatDossier.Value.Id;
            }

            return param;
        }

        #endregion

    }

}
