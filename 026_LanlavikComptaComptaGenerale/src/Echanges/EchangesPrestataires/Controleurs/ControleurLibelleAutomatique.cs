using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Contrôleur du format V13 pour les dernières versions d'échanges prestataires
    /// On valide l'ensemble des données en amont avant de réaliser le traitement
    /// </summary>
    public class ControleurLibelleAutomatique : ControleurFormatV13EchangePrestBase
    {
        /// <summary>
        /// Constructeur du contrôleur Format V13 de libelle automatique d'échange prestataire
        /// </summary>
        /// <param name="definition">Définition du format 13 d'échanges prestataires</param>
        /// <param name="fournisseur">Fournisseur de données des échanges prestataires</param>
        public ControleurLibelleAutomatique(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur)
            : base(definition, fournisseur)
        {
        }

        /// <summary>
        /// Contrôle les informations qui sont liées aux libellés automatiques
        /// </summary>
        /// <param name="container">le container représentant les libellés automatiques</param>
        /// <returns>un BusinessResult traduisant le succès ou l'échec des contrôles</returns>
        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            // One result accumulates over every label and extra label, so any failure ends the
            // whole check.
            BusinessResult result = new BusinessResult();

            EchangeLibelleAutomatique employeLib = new EchangeLibelleAutomatique();
            foreach (IDataTransferContainerRow ligne in container[employeLib.NomEntite])
            {
                LibelleAutomatique libelleAutomatique = ligne.Field<LibelleAutomatique>(CstEchangePrest.ENTITE);

                result.Merge(LibelleAutomatiqueRules.ControlerLibelleAutomatique(libelleAutomatique, true));

                // Returning here means the extra labels of a failing label are never checked.
                if (!result.IsSuccess) return result;

                // Reached only when the label itself passed.
                foreach (LibelleComplementaire libCom in libelleAutomatique.LibellesComplementaires)
                {
                    result.Merge(LibelleComplementaireRules.ControlerLibelleComplementaire(libCom));

                    // The first failing extra label also skips every remaining label.
                    if (!result.IsSuccess) return result;
                }
            }

            // With no label rows, the untouched initial result is returned.
            return result;
        }
    }
}
