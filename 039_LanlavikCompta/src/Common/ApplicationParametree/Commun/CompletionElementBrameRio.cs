using Lanlavik.AvalonEdit.CodeCompletion;
using Lanlavik.AvalonEdit.Highlighting;
using Lanlavik.AvalonEdit.Rendering;
using Lanlavik.Data;
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe permettant d'obtenir des informations sur un élément de complétion.
    /// </summary>
    public class CompletionElementBrameRio : Completion<ElementBrameRio>
    {
        /// <summary>
        /// Variable contenant la description de l'élément de complétion.
        /// </summary>
        /// <remarks>Cette variable est nécessaire pour optimiser les performances, sinon la méthode ObtenirDescriptionElementComptabiliteCompletion est appelée trop souvent.</remarks>
        private string _description;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CompletionElementBrameRio" />.
        /// </summary>
        /// <param name="elementBrameRio">Element de comptabilité.</param>
        public CompletionElementBrameRio(ElementBrameRio elementBrameRio)
            : base(elementBrameRio)
        {
        }

        /// <summary>
        /// Méthode permettant d'obtenir le code de l'élément de complétion à insérer en fonction du lancement de complétion et du mot sélectionné.
        /// </summary>
        /// <param name="insertionRequestEventArgs">Paramètre.</param>
        /// <param name="lastWord">Mot précédent.</param>
        /// <param name="nextWord">Mot suivant.</param>
        /// <returns>Code de l'élément à insérer.</returns>
        protected override string ObtenirCodeInsertion( EventArgs insertionRequestEventArgs, string lastWord, string nextWord )
        {
            // args is null whenever completion was triggered by something other than text input,
            // such as a key shortcut or a click; every check below treats null as "no character
            // typed".
            TextCompositionEventArgs args = insertionRequestEventArgs as TextCompositionEventArgs;
            string codeInsertion = ElementCompletion.Code;

            ////////////////////////// jamais de complétion avec ( ou - mais afficahge ou non de parenthèses et tiret //////////////////////////
            if ( ElementCompletion.TypeCompletion == EnumTypeCompletion.Fonction )
            {
                // A bracket is added only when the user did not open completion by typing "(" and
                // the following word is not already "("; otherwise the editor would end up with a
                // doubled bracket.
                if ( ((args == null) || ( ! string.Equals( args.Text, "(", StringComparison.Ordinal ) ))
                    && ( ! string.Equals( nextWord, "(", StringComparison.Ordinal ) ) )
                {
                    codeInsertion += "(";
                }
            }
            if ( ElementCompletion.TypeCompletion == EnumTypeCompletion.SuffixePerimetre )
            {
                // Unlike functions, the following word is not checked here, so a scope placed
                // before an existing dash still receives a second one; only a dash typed by the
                // user prevents it.
                if ( ( args == null ) || ( ! string.Equals( args.Text, "-", StringComparison.Ordinal ) ) )
                {
                    codeInsertion += "-";
                }
            }
            // The enum is used as a bit mask here: the combined CLASSE | NUPLE value accepts
            // either member, and HasFlag also returns true for a zero-valued member, so an element
            // whose type is zero would take this branch too.
            if ( ( EnumTypeCompletion.ClasseMetier | EnumTypeCompletion.Nuple ).HasFlag( ElementCompletion.TypeCompletion ) )
            {
                // A scope typed just before the caret wins over the element's own Suffixe; when
                // both are null the code is inserted bare, with no dash in front.
                string prefixe = EditeurFormule.ObtenirPerimetre(lastWord) ?? ElementCompletion.Suffixe;
                if ( prefixe != null )
                {
                    // Example: with a scope "STD" and a code "CPT", the inserted text becomes
                    // "STD-CPT".
                    codeInsertion = prefixe + "-" + codeInsertion;
                }
            }

            return codeInsertion;
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description de l'élément de complétion à afficher dans la fenêtre de complétion.
        /// </summary>
        public override object Description
        {
            get
            {
                // The description is built once and then cached, because the completion window
                // reads this property often. A null result from the default case is not cached, so
                // it is recomputed on each read.
                if ( _description == null )
                {
                    _description = ObtenirDescriptionElementCompletion( ElementCompletion );
                }

                return _description;
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'un élément de complétion.
        /// </summary>
        /// <param name="element">Element.</param>
        /// <returns>Description détaillée d'un élément de complétion.</returns>
        private static string ObtenirDescriptionElementCompletion( ElementBrameRio element )
        {
            string description;
            switch ( element.TypeCompletion )
            {
                case EnumTypeCompletion.Fonction:
                    // The "as" casts yield null when the runtime type does not match
                    // TypeCompletion; each helper then returns an empty string rather than
                    // throwing.
                    description = ObtenirDescriptionFonction( element as ElementFonctionBrameRio );
                    break;

                case EnumTypeCompletion.ClasseMetier:
                    description = ObtenirDescriptionClasseMetier( element as ElementClasseMetierBrameRio );
                    break;

                case EnumTypeCompletion.Nuple:
                    description = ObtenirDescriptionNuple( element );
                    break;

                case EnumTypeCompletion.RelationClasseMetier:
                    description = ObtenirDescriptionRelation( element as ElementRelationBrameRio );
                    break;

                case EnumTypeCompletion.RelationClasseMetierFiltree:
                    description = ObtenirDescriptionRelationFiltree( element as ElementRelationBrameRio );
                    break;

                case EnumTypeCompletion.RelationClasseMetierInverse:
                    description = ObtenirDescriptionRelationInverse( element as ElementRelationBrameRio );
                    break;

                case EnumTypeCompletion.RelationNuple:
                    description = ObtenirDescriptionRelationNuple( element as ElementRelationBrameRio );
                    break;

                case EnumTypeCompletion.Donnee:
                    description = ObtenirDescriptionDonnee( element as ElementDonneeDefinitionBrameRio );
                    break;

                case EnumTypeCompletion.SuffixePerimetre:
                    string libellePerimetre = string.Empty;
                    // Only STD and DOM have a localised label; any other scope code is formatted
                    // with an empty label.
                    if ( string.Equals( element.Code, "STD", StringComparison.OrdinalIgnoreCase ))
                    {
                        libellePerimetre = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.PerimetreStandard");
                    }
                    else if (string.Equals(element.Code, "DOM", StringComparison.OrdinalIgnoreCase))
                    {
                        libellePerimetre = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.PerimetreDom");
                    }
                    description = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatSuffixePerimetre", element.Code, libellePerimetre);
                    break;

                case EnumTypeCompletion.FILTRE:
                    // FILTRE shows the same fixed text whatever the element.
                    description = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatMotClefThis");
                    break;

                default:
                    return null;
            }

            // Trim removes the trailing newline left by the last AppendLine. Every branch that
            // reaches this line assigns a non-null string; only the default case returns null
            // before it.
            return description.Trim();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une fonction.
        /// </summary>
        /// <param name="element">Element.</param>
        /// <returns>Description détaillée d'une fonction.</returns>
        private static string ObtenirDescriptionFonction( ElementFonctionBrameRio element )
        {
            StringBuilder description = new StringBuilder();
            if ( element != null )
            {
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatFonction", element.Expression) );
                // Commentaire and Detail are appended even when null or empty, which produces
                // blank lines inside the tooltip, unlike the class and data helpers that skip
                // empty values.
                description.AppendLine( element.Commentaire );
                description.AppendLine( element.Detail );
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une classe métier.
        /// </summary>
        /// <param name="classe">Classe métier.</param>
        /// <returns>Description détaillée d'une classe métier.</returns>
        private static string ObtenirDescriptionClasseMetier( ElementClasseMetierBrameRio classe )
        {
            StringBuilder description = new StringBuilder();
            if ( classe != null )
            {
                // Suffixe is passed before Code, matching the "prefix-code" order used at
                // insertion time.
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatClasseMetier", classe.Suffixe, classe.Code) );
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatClasseMetierDateAppli", EnumHelper.GetResourceString(classe.TypeDateApplication)));
                if ( classe.EstSingleton )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatClasseMetierSingleton"));
                }
                if (classe.TypeClasseMappage != null)
                {
                    description.AppendLine(ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatClasseMetierMappee", EnumHelper.GetResourceString(classe.TypeClasseMappage.Value)));
                }
                if ( ! string.IsNullOrWhiteSpace( classe.Commentaire ) )
                {
                    description.AppendLine( classe.Commentaire );
                }
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'un nuple.
        /// </summary>
        /// <param name="element">Element.</param>
        /// <returns>Description détaillée d'un nuple.</returns>
        private static string ObtenirDescriptionNuple( ElementBrameRio element )
        {
            StringBuilder description = new StringBuilder();
            if ( element != null )
            {
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatNuple", element.Suffixe, element.Code) );
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une relation.
        /// </summary>
        /// <param name="relation">Relation.</param>
        /// <returns>Description détaillée d'une relation.</returns>
        private static string ObtenirDescriptionRelation( ElementRelationBrameRio relation )
        {
            StringBuilder description = new StringBuilder();
            if ( relation != null )
            {
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationClasseMetier", relation.Suffixe, relation.Code, relation.ElementEnLien) );
                if ( relation.Cardinalite != null )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationCardinalite", EnumHelper.GetResourceString(relation.Cardinalite.Value)));
                }
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une relation filtrée.
        /// </summary>
        /// <param name="relationFiltree">Relation filtrée.</param>
        /// <returns>Description détaillée d'une relation filtrée.</returns>
        private static string ObtenirDescriptionRelationFiltree( ElementRelationBrameRio relationFiltree )
        {
            StringBuilder description = new StringBuilder();
            if ( relationFiltree != null )
            {
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationClasseMetierFiltree", relationFiltree.Suffixe, relationFiltree.Code, relationFiltree.ElementEnLien) );
                if ( relationFiltree.Cardinalite != null )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationCardinalite", EnumHelper.GetResourceString(relationFiltree.Cardinalite.Value)));
                }
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une relation inverse.
        /// </summary>
        /// <param name="relationInverse">Relation inverse.</param>
        /// <returns>Description détaillée d'une relation inverse.</returns>
        private static string ObtenirDescriptionRelationInverse( ElementRelationBrameRio relationInverse )
        {
            StringBuilder description = new StringBuilder();
            if ( relationInverse != null )
            {
				description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationInverse",
                                                                                relationInverse.Suffixe, relationInverse.Code, relationInverse.ElementEnLien) );
                if ( relationInverse.Cardinalite != null )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationCardinalite", EnumHelper.GetResourceString(relationInverse.Cardinalite.Value)));
                }
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une relation nuple.
        /// </summary>
        /// <param name="relationNuple">Relation nuple.</param>
        /// <returns>Description détaillée d'une relation nuple.</returns>
        private static string ObtenirDescriptionRelationNuple( ElementRelationBrameRio relationNuple )
        {
            StringBuilder description = new StringBuilder();
            if ( relationNuple != null )
            {
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatRelationNuple", relationNuple.Suffixe, relationNuple.Code, relationNuple.ElementEnLien) );
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir la description détaillée d'une donnée.
        /// </summary>
        /// <param name="donnee">Donnée.</param>
        /// <returns>Description détaillée d'une donnée.</returns>
        private static string ObtenirDescriptionDonnee( ElementDonneeDefinitionBrameRio donnee )
        {
            StringBuilder description = new StringBuilder();
            if ( donnee != null )
            {
                if ( donnee.EstObsolete )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.LibelleDonneeObsolete") );
                }
                if ( donnee.EstCalculee )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatDonneeCalculee"));
                }
                else
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatDonneeSaisie"));
                }
                description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatDonneeType", EnumHelper.GetResourceString(donnee.TypeDonnee)));
                if ( ! string.IsNullOrWhiteSpace( donnee.Format ) )
                {
                    description.AppendLine( ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.FormatDonneeFormat", donnee.Format));
                }
                if ( ! string.IsNullOrWhiteSpace( donnee.Libelle ) )
                {
                    description.AppendLine( donnee.Libelle );
                }
            }

            return description.ToString();
        }

        /// <summary>
        /// Méthode permettant d'obtenir le contenu de la fenêtre de complétion de l'élément de complétion à afficher dans la fenêtre de complétion.
        /// </summary>
        public override object Content
        {
            get
            {
                // A new TextBlock is created on every read, since a WPF element can have only one
                // visual parent.
                TextBlock textBlock = new TextBlock() { Text = ElementCompletion.Code };

                // The colour name is the enum member name, optionally suffixed, so the
                // highlighting definition must declare named colours such as "CLASSESingleton" or
                // "CLASSEMappee". Singleton takes precedence over Mappee when a class is both.
                string syntaxColor = ElementCompletion.TypeCompletion.ToString();
                ElementClasseMetierBrameRio classeMetier = ElementCompletion as ElementClasseMetierBrameRio;
                if (classeMetier != null)
                {
                    if (classeMetier.EstSingleton)
                    {
                        syntaxColor += "Singleton";
                    }
                    else if (classeMetier.TypeClasseMappage != null)
                    {
                        syntaxColor += "Mappee";
                    }
                }
                // A missing named colour leaves the TextBlock in its default style instead of
                // failing.
                HighlightingColor named = ElementBrameRioDataProvider.SyntaxHighlighting.GetNamedColor( syntaxColor );
                if ( named != null )
                {
                    // A null construction context is passed because the brush is needed outside
                    // any text rendering pass.
                    textBlock.Foreground = named.Foreground.GetBrush( (ITextRunConstructionContext)null );
                    if ( named.FontWeight != null )
                    {
                        textBlock.FontWeight = named.FontWeight.Value;
                    }

                    if ( named.FontStyle != null )
                    {
                        textBlock.FontStyle = named.FontStyle.Value;
                    }
                }

                return textBlock;
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir la priorité de l'élément de complétion pour la fenêtre de complétion.
        /// </summary>
        public override double Priority
        {
            get
            {
                // The sort priority is the numeric value of the completion type, so reordering or
                // renumbering EnumTypeCompletion members changes the order of the list.
                return (int)ElementCompletion.TypeCompletion;
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir le texte de l'élément de complétion pour la fenêtre de complétion.
        /// </summary>
        public override string Text
        {
            get
            {
                // Filtering matches on the bare code, without the bracket, dash or scope prefix
                // added at insertion.
                return ElementCompletion.Code;
            }
        }
    }
}
