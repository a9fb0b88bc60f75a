using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Helper permettant de gérer les différentes manières d'ouvrir l'assistant de saisie
    /// </summary>
    public static class AssistantSaisieFormuleProxyManager
    {
        /// <summary>
        /// Ouvre l'assistant de saisie sur une expression donné avec un type donnée attendu pour l'expression
        /// </summary>
        /// <param name="formuleView">L'expression que l'on souhaite gérer dans l'assistant de saisie</param>
        /// <param name="typeDonneeDefinition">Le type de donnée attendu pour l'expression</param>
        public static void OuvrirSaisieFormule(DonneeFormuleView formuleView, EnumTypeDonnee? typeDonneeDefinition)
        {
            // Short form: no business class, the this keyword is not allowed, editing is allowed,
            // and there is no validation or callback.
            OuvrirSaisieFormule(formuleView, typeDonneeDefinition, null, false, false, null, null);
        }

        /// <summary>
        /// Ouvre l'assistant de saisie sur une expression donné avec un type donnée attendu pour l'expression
        /// </summary>
        /// <param name="formuleView">L'expression que l'on souhaite gérer dans l'assistant de saisie</param>
        /// <param name="typeDonneeDefinition">Le type de donnée attendu pour l'expression</param>
        /// <param name="classeMetierId">La classe dont l'expression est issue</param>
        /// <param name="autoriserMotClefThis">Autorise l'utilisation des mot clef this</param>
        /// <param name="estEnConsultation">L'utilisateur est en consultation de l'expression</param>
        /// <param name="methodeValidation">La méthode pour valider l'expression que l'utilisateur à renseigner</param>
        /// <param name="methodeSiCompilationReussie">La méthode pour définir l'action à réaliser si la methodeValidation n'est pas défini</param>
        public static void OuvrirSaisieFormule(DonneeFormuleView formuleView, EnumTypeDonnee? typeDonneeDefinition, Guid? classeMetierId,
            bool autoriserMotClefThis, bool estEnConsultation, Func<Noeud, BusinessResult> methodeValidation, Action<DonneeFormule> methodeSiCompilationReussie)
        {
            // The dialog edits formuleView.UpdatingEntity. The outcome comes back through
            // ActionRetour, which applies it to the same view.
            ParamAssistantSaisieFormuleForm paramSaisieFormule = new ParamAssistantSaisieFormuleForm
            {
                DonneeFormule = formuleView.UpdatingEntity,
                ClasseMetierId = classeMetierId,
                DonneeDefinitionId = null,
                CodeMetierComplet = null,
                LibelleDonneeDefinition = null,
                PerimetreFormuleId = null,
                EstPlanComptableAgricole = null,
                VerifierReferenceCirculaireSurDonneeFormule = false,
                TypeDonnee = typeDonneeDefinition,
                PeriodeParametrage = null,
                MasquerInformationDonnee = true,
                ActionRetour = df =>
                {
                    MethodeRetourSaisieFormule(df, formuleView, methodeSiCompilationReussie);
                },
                EstEnConsultation = estEnConsultation,
                EstSurClasseMappee = false,
                AutoriserMotClefThis = autoriserMotClefThis,
                MethodeValidation = methodeValidation
            };

            OuvrirSaisieFormule(paramSaisieFormule);
        }

        /// <summary>
        /// Ouvre l'assistant de saisie sur une expression donné avec un type donnée attendu pour l'expression
        /// </summary>
        /// <param name="parametres">Les paramètres de l'assistant de saisie que l'on souhaite utilisé</param>
        public static void OuvrirSaisieFormule(ParamAssistantSaisieFormuleForm parametres)
        {
            // The dialog offers OK and Cancel. By the parameter's own description, ActionRetour
            // runs on OK.
            AssistantSaisieFormuleFormProxy.Instance.ShowDialog(parametres, DialogHostButton.OKCancel);
        }

        /// <summary>
        /// Met à jour l'expression dans le formulaire issue de l'assistant de saisie
        /// </summary>
        /// <param name="formule">L'expression issue de l'assistant de saisie</param>
        /// <param name="donneeFormuleView">L'expression sur laquelle la mise à jour opère</param>
        /// <param name="methodeSiCompilationReussie">L'action à réaliser si la méthode de retour a été indiqué pour l'assistant de saisie</param>
        public static void MethodeRetourSaisieFormule(DonneeFormule formule, DonneeFormuleView donneeFormuleView, Action<DonneeFormule> methodeSiCompilationReussie = null)
        {
            // Only ExpressionMetier is compared. When it is unchanged, nothing is written, the
            // view's edit state is not touched, and the callback is not invoked. ExpressionInterne
            // is copied only together with a changed ExpressionMetier.
            if (!String.Equals(donneeFormuleView.ExpressionMetier, formule.ExpressionMetier))
            {
                // Stays before the two assignments, so the view has gone through its edit-state
                // check before its expressions change.
                donneeFormuleView.CheckEditState();
                donneeFormuleView.ExpressionMetier = formule.ExpressionMetier;
                donneeFormuleView.ExpressionInterne = formule.ExpressionInterne;

                // The callback is optional and receives the formula returned by the assistant, not
                // the view.
                if (methodeSiCompilationReussie != null)
                {
                    methodeSiCompilationReussie(formule);
                }
            }
        }
    }
}
