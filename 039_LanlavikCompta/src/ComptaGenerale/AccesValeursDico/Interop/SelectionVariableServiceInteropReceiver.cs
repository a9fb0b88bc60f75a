using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// Classe permettant la communication entre le client natif et le client managé pour la sélection d'une variable dictionnaire
    /// </summary>
    public class SelectionVariableServiceInteropReceiver : CONativeObjectBase
    {
        #region Constantes

        /// <summary>
        /// Commande venant du programme d'échange pour ouvrir l'écran de sélection d'une variable dictionnaire de révision
        /// </summary>
        private const string COMMAND_SELECTION_VARIABLE_REVISION = "COMMAND_SELECTION_VARIABLE_REVISION";

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Méthode appelée lorsque le client managé a reçu une commande du client natif
        /// </summary>
        /// <param name="sender">Client natif</param>
        /// <param name="e">Commande envoyée par l'utilisateur</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Any other command text is ignored here, and e.Result and e.BusinessResult are then
            // left untouched.
            if (string.Equals(e.Command, COMMAND_SELECTION_VARIABLE_REVISION))
            {
                OuvrirSelectionVariableRevision(e);
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Permet d'afficher l'écran de sélection d'une variable dictionnaire de révision
        /// </summary>
        /// <param name="e">Information de la commande natif</param>
        private static void OuvrirSelectionVariableRevision(CallBackEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();
            InfosSelectionVariableRevisionInterop infosVariableRevisionInterop;

            string commandArgument = e.Arguments;

            // With no arguments there is nothing to deserialize, so the caller gets an empty,
            // successful result and no dialog is opened.
            if (commandArgument.IsNullOrEmpty())
            {
                e.BusinessResult = businessResult;
                return;
            }

            SoapFormater.DeserializeString(commandArgument, out infosVariableRevisionInterop);

            DictionnaireUI dictionnaireUI = ConstruireDictionnaireUI(infosVariableRevisionInterop);

            // The dialog edits dictionnaireUI in place, so the same instance is read back below to
            // build the reply.
            var dialogResult = UIFormProxy<SelectionVariableRevisionFormProxy>.Instance.ShowDialogSelectionVariableRevision(dictionnaireUI);

            // On cancel e.Result is left unset, while the business result is still returned as a
            // success.
            if (dialogResult == DialogResult.OK)
            {
                e.Result = SoapFormater.Serialize(ConstruireInfosSelectionVairableRevisionInterop(dictionnaireUI));
            }

            e.BusinessResult = businessResult;
        }

        /// <summary>
        /// Construit le <see cref="DictionnaireUI"/> pour l'affichage de la sélection d'une variable dictionnaire à partir du modèle du client natif
        /// </summary>
        /// <param name="infosVariable"><see cref="InfosSelectionVariableRevisionInterop"/> sélectionnées par le client natif</param>
        /// <returns>Variable sélectionnée du client managé</returns>
        private static DictionnaireUI ConstruireDictionnaireUI(InfosSelectionVariableRevisionInterop infosVariable)
        {
            // Variable and its DeploiementVariable are created up front because the assignments
            // below write straight into them.
            DictionnaireUI dictio = new DictionnaireUI();
            dictio.Variable = new VariableDicoUI();
            dictio.Variable.DeploiementVariable = new DeploiementVariableUI();

            dictio.CodeDictionnaire = infosVariable.CodeDico;
            dictio.CodeVariable = infosVariable.CodeVariableDico;
            dictio.TypeDico = EnumHelper.GetValueOfEnum<TypeDictionnaire>(infosVariable.TypeDictionnaire);
            dictio.Periode = EnumHelper.GetValueOfEnum<Periode>(infosVariable.Periodicite);
            dictio.Variable.Commentaire = infosVariable.Commentaire;
            dictio.Variable.Libelle = infosVariable.LibelleVariable;
            dictio.Variable.MajValeur = infosVariable.MajValeur;
            dictio.Variable.RecupererValeur = infosVariable.RecupererValeur;
            // The subdivision key carries both the subdivision code and the dictionary code. Only
            // "Code" is read back when the reply is built.
            dictio.Subdivision = new EntityKey(typeof(object));
            dictio.Subdivision.AddValue("Code", infosVariable.Subdivision);
            dictio.Subdivision.AddValue("CodeDictionnaire", infosVariable.CodeDico);
            dictio.Variable.TypeVariable = EnumHelper.GetValueOfEnum<TypeVariable>(infosVariable.TypeVariableDico);
            dictio.Variable.RefCellule = infosVariable.RefCellule;
            dictio.Indice = infosVariable.Ligne;
            dictio.Variable.RefCelluleSubdivision = infosVariable.RefCelluleSubdivision;
            dictio.Variable.DeploiementVariable.Ligne = infosVariable.DeploiementLigne;
            dictio.Variable.DeploiementVariable.Colonne = infosVariable.DeploiementColonne;

            return dictio;
        }

        /// <summary>
        /// Construit la classe du client natif à partir du <see cref="DictionnaireUI"/> sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="dico"><see cref="DictionnaireUI"/></param>
        /// <returns>Variable du client natif</returns>
        private static InfosSelectionVariableRevisionInterop ConstruireInfosSelectionVairableRevisionInterop(DictionnaireUI dico)
        {
            // This mirrors ConstruireDictionnaireUI field for field, so a field added to one
            // mapping must also be added to the other or it is lost on the way back.
            return new InfosSelectionVariableRevisionInterop
            {
                CodeDico = dico.CodeDictionnaire,
                CodeVariableDico = dico.CodeVariable,
                TypeDictionnaire = dico.TypeDico.GetDataValue(),
                Ligne = dico.Indice,
                RefCellule = dico.Variable.RefCellule,
                Periodicite = (short)dico.Periode.GetNumericValue(),
                TypeVariableDico = dico.Variable.TypeVariable.GetDataValue(),
                Commentaire = dico.Variable.Commentaire,
                LibelleVariable = dico.Variable.Libelle,
                MajValeur = dico.Variable.MajValeur,
                RecupererValeur = dico.Variable.RecupererValeur,
                RefCelluleSubdivision = dico.Variable.RefCelluleSubdivision,
                Subdivision = dico.Subdivision["Code"].ToString(),
                DeploiementColonne = dico.Variable.DeploiementVariable.Colonne,
                DeploiementLigne = dico.Variable.DeploiementVariable.Ligne
            };
        }

        #endregion
    }
}
