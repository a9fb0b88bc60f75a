using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// Classe permettant la communication entre le programme d'échange et le client managé pour la sélection de la sous-division d'une variable dictionnaire
    /// </summary>
    public class SelectionVariableServiceInteropSender
        : CONativeObjectBase
    {
        #region Constantes

        /// <summary>
        /// Commande envoyée au programme d'échange pour ouvrir l'écran de sélection de la sous-division
        /// et démarrer avec le classeur de paramètre
        /// </summary>
        private const string COMMANDE_CHOISIR_SELECTION_CLASSEUR_PARAM = "COMMANDE_CHOISIR_SELECTION_CLASSEUR_PARAM";

        /// <summary>
        /// Commande envoyée au programme d'échange pour ouvrir l'écran de sélection de la sous-division
        /// et démarrer avec le classeur des dossiers
        /// </summary>
        private const string COMMANDE_CHOISIR_SELECTION_CLASSEUR_DOSSIER = "COMMANDE_CHOISIR_SELECTION_CLASSEUR_DOSSIER";

        #endregion

        /// <summary>
        /// Créé un nouvel objet de type <see cref="SelectionVariableServiceInteropSender"/>
        /// </summary>
        public SelectionVariableServiceInteropSender()
            : base("TRevisionInteropServiceReceiver")
        {
        }

        /// <summary>
        /// Méthode permettant de choisir de la sous-division d'une variable dictionnaire
        /// </summary>
        /// <param name="referenceCellule">Cellule de la variable</param>
        /// <param name="estFeuilleOuverteDepuisDossier">Information disant si on démarre avec le classeur de paramètre ou le classeur du dossier</param>
        /// <returns>La cellule sélectionnée</returns>
        public BusinessResult<string> SelectionnerRefSubdivision(string referenceCellule, bool estFeuilleOuverteDepuisDossier)
        {
            BusinessResult businessResult;
            BusinessResult<string> result = new BusinessResult<string>();

            string referenceCelluleEnParam = string.Empty;
            if (!referenceCellule.IsNullOrEmpty())
            {
                // An empty or null reference is sent as an empty string rather than serialized, so
                // the native side receives no payload to read.
                referenceCelluleEnParam = SoapFormater.Serialize(referenceCellule);
            }
            string referenceCelluleChoisie = string.Empty;

            // The folder flag only chooses which command is sent. Both commands carry the same
            // payload.
            if (estFeuilleOuverteDepuisDossier)
            {
                referenceCelluleChoisie = ExecuteToNativeWorld(COMMANDE_CHOISIR_SELECTION_CLASSEUR_DOSSIER, referenceCelluleEnParam, out businessResult);
            }
            else
            {
                referenceCelluleChoisie = ExecuteToNativeWorld(COMMANDE_CHOISIR_SELECTION_CLASSEUR_PARAM, referenceCelluleEnParam, out businessResult);
            }
            // The native call's business result is merged first so that any failure it reports
            // decides whether a value is returned.
            result.Merge(businessResult);

            // On failure Value stays unset even if the native side sent back some text.
            if (result.IsSuccess)
            {
                result.Value = referenceCelluleChoisie;
            }

            return result;
        }
    }
}
