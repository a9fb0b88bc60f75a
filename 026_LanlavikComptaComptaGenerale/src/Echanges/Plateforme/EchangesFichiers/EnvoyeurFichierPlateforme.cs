/*
 * Concrete sender that the factory uses for the ChargementDossier and Dechargement flows. It adds
 * no behaviour of its own and passes every constructor argument straight to
 * EnvoyeurFichierPlateformeBase, so the file check, the dossier and user lookups and the send
 * itself all come from that base class.
 */
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class EnvoyeurFichierPlateforme : EnvoyeurFichierPlateformeBase
    {
        #region Constructeurs

        public EnvoyeurFichierPlateforme(IFournisseurDonneesEchangePlateformeEnvoie fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, string nomFichier, TypeFluxFichier typeFlux, string libelleLibre) : base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, nomFichier, typeFlux, libelleLibre)
        { }
        #endregion
    }
}
