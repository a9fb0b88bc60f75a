/*
 * Builds exchange contexts and picks the sender or receiver class that matches a file flow type.
 * CreerContexte fills a ContexteEchangeFichierPlateforme, but neither overload sets UtilisateurId,
 * which the senders and receivers later use for the user lookup. CreerFichierEnvoie and
 * CreerFichierReception switch on the flow type and return null for any value they do not handle,
 * so callers must check the result.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public static class FabriqueFichierPlateforme
    {
        public static ContexteEchangeFichierPlateforme CreerContexte(int domaineId, string codeUtilisateur, string nomPoste, bool estVersionPrestataire, System.Version versionCourante)
        {
            return new ContexteEchangeFichierPlateforme() { CodeUtilisateur = codeUtilisateur, DomaineId = domaineId, NomPoste = nomPoste, VersionCourante = versionCourante, EstVersionPrestataire = estVersionPrestataire };
        }

        public static ContexteEchangeFichierPlateforme CreerContexte(int domaineId, string codeUtilisateur, string nomPoste, bool estVersionPrestataire)
        {
            // Takes the version of the assembly that contains this factory and uses it as
            // VersionCourante, which senders later send as ParamEnvoiFichier.Version.
            return CreerContexte(domaineId, codeUtilisateur, nomPoste, estVersionPrestataire, Assembly.GetExecutingAssembly().GetName().Version);
        }

        public static EnvoyeurFichierPlateformeBase CreerFichierEnvoie(IFournisseurDonneesEchangePlateformeEnvoie fournisseurDonneesEchangePlateformeEnvoie, TypeFluxFichier typeFlux,   ContexteEchangeFichierPlateforme contexte, string codeDossier,
            string cheminRepertoireFichier, string nomFichier, string libelleLibre)
        {
            EnvoyeurFichierPlateformeBase reponse = null;

            // ChargementDossier and Dechargement share EnvoyeurFichierPlateforme. Sauvegarde gets
            // the sender that creates the backup before sending, and SauvegardeTortaliaLive gets
            // its own sender.
            switch (typeFlux)
            {
                case TypeFluxFichier.ChargementDossier:
                    reponse = new EnvoyeurFichierPlateforme(fournisseurDonneesEchangePlateformeEnvoie, contexte, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre);
                    break;
                case TypeFluxFichier.Dechargement:
                    reponse = new EnvoyeurFichierPlateforme(fournisseurDonneesEchangePlateformeEnvoie, contexte, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre);
                    break;
                case TypeFluxFichier.Sauvegarde:
                    reponse = new EnvoyeurFichierSauvegardePlateforme(fournisseurDonneesEchangePlateformeEnvoie, contexte, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre);
                    break;

                case TypeFluxFichier.SauvegardeTortaliaLive:
                    reponse = new EnvoyeurFichierSauvegardeTortaliaLivePlateforme(fournisseurDonneesEchangePlateformeEnvoie, contexte, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre);
                    break;

                // Any other flow type leaves reponse null.
                default:
                    break;
            }
            return reponse;
        }

        public static ReceveurFichierPlateformeBase CreerFichierReception(IFournisseurDonneesEchangePlateformeReception fournisseurDonneesEchangePlateformeReception, ContexteEchangeFichierPlateforme contexte, string codeDossier, string cheminRepertoireFichier, Fichier descriptionFichier)
        {
            ReceveurFichierPlateformeBase reponse = null;

            // The flow type is read from descriptionFichier.Description, so both must be non-null.
            switch (descriptionFichier.Description.TypeFlux)
            {
                case TypeFluxFichier.ChargementDossier:
                    reponse = new ReceveurFichierPlateforme(fournisseurDonneesEchangePlateformeReception, contexte, codeDossier, cheminRepertoireFichier, descriptionFichier);
                    break;
                case TypeFluxFichier.Dechargement:
                    reponse = new ReceveurFichierPlateforme(fournisseurDonneesEchangePlateformeReception, contexte, codeDossier, cheminRepertoireFichier, descriptionFichier);
                    break;
                case TypeFluxFichier.Sauvegarde:
                    // The Sauvegarde receiver is built with estSauvegardeEtalon true, which makes
                    // it skip the inherited pre-run step and request the file with CleConfiance.
                    // The TortaliaLive receiver is given false.
                    reponse = new ReceveurFichierSauvegardePlateforme(fournisseurDonneesEchangePlateformeReception, contexte, codeDossier, cheminRepertoireFichier, descriptionFichier, true);
                    break;
                case TypeFluxFichier.SauvegardeTortaliaLive:
                    reponse = new ReceveurFichierSauvegardeTortaliaLivePlateforme(fournisseurDonneesEchangePlateformeReception, contexte, codeDossier, cheminRepertoireFichier, descriptionFichier, false);
                    break;
                default:
                    break;
            }
            return reponse;
        }
    }
}
