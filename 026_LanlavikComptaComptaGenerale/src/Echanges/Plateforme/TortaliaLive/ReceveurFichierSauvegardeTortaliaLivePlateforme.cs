using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Réception des fichiers de sauvegarde sur la plateforme
    /// </summary>
    public class ReceveurFichierSauvegardeTortaliaLivePlateforme : ReceveurFichierSauvegardePlateforme
    {
        /// <inheritdoc />
        protected override void AvantExecuterTraitement()
        {
            // Sets the state directly rather than calling the base method, so any other work the
            // base step does is skipped.
            _etat = EtatFichierPlateforme.TraitementEnCours;
        }

        /// <inheritdoc />
        protected override string DonnerCleConfiance(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            if (dossierParamPlateformeIntermediation != null)
            {
                return dossierParamPlateformeIntermediation.CleConfiance;
            }

            return string.Empty;
        }

        /// <summary>
        /// Initialise la classe<see cref="ReceveurFichierSauvegardePlateforme"/> avec le fournisseur de données en charge de la réception de la sauvegarde, avec le contexte d'échange, le nom du dossier à sauvegarder, le chemin du fichier de sauvegarde, un indicateur informant si c'est une sauvegarde étalon.
        /// </summary>
        /// <param name="fournisseur">instance du fournisseur de données d'échange pour la plateforme</param>
        /// <param name="contexteEchange">Représente le contexte d'échange</param>
        /// <param name="codeDossier">Code du dossier dont il faut sauvegarder les données</param>
        /// <param name="cheminRepertoireFichier">Représente le chemin du fichier</param>
        /// <param name="estSauvegardeEtalon">Indique si la sauvegarde est un étalon</param>
        /// <exception cref="System.ArgumentNullException">fournisseur;contexteEchange;codeDossier;cheminFichier</exception>
        public ReceveurFichierSauvegardeTortaliaLivePlateforme(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, Fichier descriptionFichier, bool estSauvegardeEtalon) : base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, descriptionFichier, estSauvegardeEtalon)
        {
        }
    }
}
