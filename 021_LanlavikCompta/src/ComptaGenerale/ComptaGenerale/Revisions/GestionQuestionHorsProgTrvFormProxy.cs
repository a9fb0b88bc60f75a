/*
 * Opens GestionQuestionHorsProgTrvForm either to create or to modify a BrancheSpecifiqueDossierUI.
 * Each method forwards its name and an object array of arguments to the inherited InvokeFunction
 * and casts the object result to DialogResult. The modification path sends its out value in
 * through the array and copies it back once the call returns.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
#region Using Directives


    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrvForm"/>
    /// </summary>
    public class GestionQuestionHorsProgTrvFormProxy : UIFormProxy<GestionQuestionHorsProgTrvFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public GestionQuestionHorsProgTrvFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrvForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir GestionQuestionHorsProgTrvForm
        /// </summary>
        public DialogResult OuvrirModaleCreationQuestion(BrancheSpecifiqueDossierUI question)
        {   
            object[] parameters = new object[] { question };
            // Creation passes only the question, so nothing but the DialogResult comes back.
            return (DialogResult)InvokeFunction("OuvrirModaleCreationQuestion", parameters);
        }    

        public DialogResult OuvrirModaleModificationQuestion(BrancheSpecifiqueDossierUI question, out InfosCommunesQuestionEtDossierControle infosCommunes)
        {
            // Set to null first, as C# requires for an out parameter. Slot 1 carries that null in,
            // and whatever the invocation leaves there is cast back from index 1.
            infosCommunes = null;
            object[] parameters = new object[] { question, infosCommunes };
            DialogResult result = (DialogResult)InvokeFunction("OuvrirModaleModificationQuestion", parameters);
            infosCommunes = (InfosCommunesQuestionEtDossierControle)parameters[1];
            return result;
        }
    }

#endregion
}
