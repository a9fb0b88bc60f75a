using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIControls;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System.Windows.Input;
using System.Windows.Documents;
using System.Diagnostics;
using System.Collections.Generic;
using Key = System.Windows.Input.Key;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// Formulaire de mes éditions préférées.
    /// </summary>
    public partial class MesEditionsForm
    {
        /// <summary>
        /// Initialise le module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<MesEditionsModule>();
        }

        /// <summary>
        /// Retourne le module associé au UIForm.
        /// </summary>
        public new MesEditionsModule Module { get { return (MesEditionsModule)InternalModule; } }

        /// <summary>
        /// Obtient la valeur d'IsScrollable par défaut.
        /// </summary>
        public override bool IsScrollableDefault { get { return false; } }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public MesEditionsForm()
        {
            // The components must exist before the module is created. The module must exist before
            // the comment is formatted and before its events are subscribed, since all of these
            // read Module.
            InitializeComponent();
            InitializeModule();

            // The comment is formatted once at construction for the current item. Later updates
            // come from node selection and GEEtat changes.
            MettreEnFormeCommentaireAvecLiensHypertexte();

            Loaded += MesEditionsForm_Loaded;
            Closing += MesEditionsForm_Closing;
            Module.ArbreModule.NoeudSelectionneChanged += ArbreModule_NoeudSelectionneChanged;
            SizeChanged += MesEditionsForm_SizeChanged;

            x_DateFin.KeyDown += X_DateFin_KeyDown;
            x_localMesEditionsTreeviewControl_1.x_TreeViewMesEditions.MouseDoubleClick += X_TreeViewMesEditions_MouseDoubleClick;
            Module.CriteresEditionCouranteChanged += Module_CriteresEditionCouranteChanged;
            Module.GEEtatChanged += Module_GEEtatChanged;
        }

        /// <summary>
        /// Quand on appuie sur F7 dans la date de fin, on reprend la date de début.
        /// </summary>
        /// <param name="sender">source de l'événement.</param>
        /// <param name="e">le clavier.</param>
        private void X_DateFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F7)
            {
                // F7 copies the start date into the end date, which gives a single-day range.
                Module.DateFin = Module.DateDebut;
            }
        }

        /// <summary>
        /// Gestion du double clic sur un noeud de l'arbre.
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Evénement.</param>
        private void X_TreeViewMesEditions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A preview opens only with read-write rights on the folder and on a report node. A
            // null EstEtat counts as false.
            if(Module.TypeDossierRightType == RightType.Update)
                if (Module.ArbreModule.NoeudSelectionne.EstEtat.GetValueOrDefault())
                    if (Module.EditionModule.AfficherApercuCommand.CanExecute(null))
                        Module.EditionModule.AfficherApercuCommand.Execute(null);
        }

        /// <summary>
        /// Gère le changement de critères d'édition.
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Evénement.</param>
        private void Module_CriteresEditionCouranteChanged(object sender, CriteresEditionCouranteChangedEventArgs e)
        {
            // The criteria are loaded into the module first so that Reload displays the new
            // values.
            Module.ChargerCriteres();
            xCriteresEditionsUIControl.Reload();
        }

        /// <summary>
        /// Gestion du redimensionnement de la fenêtre.
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Evénement.</param>
        private void MesEditionsForm_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The form becomes scrollable as soon as either dimension drops below the minimum
            // size, and stops being scrollable when both are back above it.
            IsScrollable = e.NewSize.Height < MesEditionsConstantes.HEIGHT_FORM
                           || e.NewSize.Width < MesEditionsConstantes.WIDTH_FORM;
        }

        /// <summary>
        /// Gestion des événements de fermeture de la fenêtre.
        /// Utile pour enregistrer les changements éventuels de l'ordre du favoris
        /// avant de fermer la fenêtre.
        /// </summary>
        /// <param name="sender">instance de la MesEditions.</param>
        /// <param name="e">argument.</param>
        private void MesEditionsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A false return from Sauvegarder cancels the close, so the form stays open while the
            // changes cannot be saved.
            e.Cancel = !Module.Sauvegarder();
        }

        /// <summary>
        /// Lors du chargement de la fenêtre, on sélectionne l'onglet Mes éditions
        /// et on place le contrôle de la qualité des éditions dans la barre d'outils.
        /// </summary>
        /// <param name="sender">instance de la MesEditions.</param>
        /// <param name="e">argument.</param>
        private void MesEditionsForm_Loaded(object sender, RoutedEventArgs e)
        {
            ToolBarTabAction action = ActionManager.Instance.GetActionByName("x_ToolBarTabMesEditions") as ToolBarTabAction;
            if (action != null)
            {
                action.IsSelected = true;
            }
            // This assumes the "COED002" group exists. Otherwise the helper returns null and this
            // assignment throws.
            ObtenirQualiteEditionsToolBarUIControlAction().Control = new QualiteUIControl();
            // The handler unsubscribes itself, so the tab selection and toolbar setup run only on
            // the first load.
            Loaded -= MesEditionsForm_Loaded;
        }

        /// <summary>
        /// Permet de récupérer l'action du contrôle de la qualité des éditions.
        /// </summary>
        /// <returns>ToolBarUIControlAction.</returns>
        private ToolBarUIControlAction ObtenirQualiteEditionsToolBarUIControlAction()
        {
            ToolBarUIControlAction qualiteAction = null;

            // The search stops at the first matching group across all tabs. The result is null if
            // none matches.
            foreach (ToolBarTabAction tab in ContextualTabGroupSource.Tabs)
            {
                foreach (ToolBarGroupAction group in tab.Groups)
                {
                    if (string.Equals(group.ToolBarActionId, "COED002", StringComparison.Ordinal))
                    {
                        // The quality control is looked up by fixed position in the group's child
                        // controls. Changing the order of that group's controls changes which
                        // action is returned.
                        qualiteAction = ((ToolBarGroupActionSource)group).Child.Controls[3] as ToolBarUIControlAction;
                        break;
                    }
                }
                if (qualiteAction != null)
                {
                    break;
                }
            }
            return qualiteAction;
        }

        /// <summary>
        /// Lors d'un changement de sélection dans l'arbre.
        /// </summary>
        /// <param name="sender">Le sender.</param>
        /// <param name="e">Les paramères.</param>
        private void ArbreModule_NoeudSelectionneChanged(object sender, 
                                                         NoeudSelectionneChangedEventArgs<MesEditionsNoeudArbreUIView> e)
        {
            xCriteresEditionsUIControl.Reload();
            MettreEnFormeCommentaireAvecLiensHypertexte();
        }

        /// <summary>
        /// Lors d'un changement de l'attribut en cours de GEEtat.
        /// </summary>
        /// <param name="sender">MesEditionsModule.</param>
        /// <param name="e">EventArgs.</param>
        private void Module_GEEtatChanged(object sender, EventArgs e)
        {
            MettreEnFormeCommentaireAvecLiensHypertexte();
        }

        /// <summary>
        /// Mettre en forme le commentaire pour ajouter le(s) lien(s) hypertexte(s).
        /// </summary>
        private void MettreEnFormeCommentaireAvecLiensHypertexte()
        {
            if (Module.CurrentItem != null  && 
                Module.CurrentItem.GEEtat != null &&
                Module.CurrentItem.GEEtat.Note != null &&
                !string.IsNullOrEmpty(Module.CurrentItem.GEEtat.Note.Commentaire))
            {
                // Matches the text between "<<" and ">>", lazily and without any '<' inside. The
                // lookarounds leave the delimiters out of the match, so they stay in the
                // surrounding text. For example, "a <<b>> c" gives the pieces "a <<", "b" and ">>
                // c".
                Regex regex = new Regex("(?<=<<)[^<<]+?(?=>>)"
                                        , RegexOptions.None
                                        , Constants.RegexDefaultMatchTimeout);

                List<string> matchesList = new List<String>();
                List<String> datasList = new List<String>();

                // The remaining text is cut after each match, so every loop turn finds the next
                // link. There is always one more text piece than there are matches.
                string temp = Module.CurrentItem.GEEtat.Note.Commentaire;
                while (regex.IsMatch(temp))
                {
                    Match match = regex.Match(temp);

                    matchesList.Add(match.Value);
                    // The text before the match, including the opening "<<", is kept as plain
                    // text.
                    datasList.Add(temp.Remove(match.Index));

                    temp = temp.Substring(match.Index + match.Length);
                }

                // The tail after the last match, or the whole comment when nothing matched, closes
                // the list.
                datasList.Add(temp);

                // The old inlines are cleared so that text from the previously selected node does
                // not pile up.
                x_iCommentaire.Inlines.Clear();

                for (int i = 0; i < matchesList.Count; i++)
                {
                    x_iCommentaire.Inlines.Add(datasList[i]);

                    try
                    {
                        // A match that is not a valid URI throws UriFormatException. It is then
                        // shown as plain text instead of breaking the whole comment.
                        Uri uri = new Uri(matchesList[i]);

                        // Only absolute http, https or mailto URIs become clickable. Anything else
                        // is shown as text.
                        if (EstLienNavigable(uri))
                        {
                            Hyperlink link = new Hyperlink { NavigateUri = uri };
                            link.RequestNavigate += Hyperlink_RequestNavigate;
                            link.Inlines.Add(matchesList[i]);
                            x_iCommentaire.Inlines.Add(link);
                        }
                        else
                        {
                            x_iCommentaire.Inlines.Add(matchesList[i]);
                        }
                    }
                    catch(UriFormatException)
                    {
                        x_iCommentaire.Inlines.Add(matchesList[i]);
                    }
                }
                // After the loop, datasList holds exactly matchesList.Count + 1 items, so this
                // adds the final tail.
                x_iCommentaire.Inlines.Add(datasList.LastOrDefault());
            }
            else
            {
                // Setting Text replaces any inlines left from an earlier comment. An empty or
                // missing note shows a single space.
                x_iCommentaire.Text = " ";
            }
        }

        /// <summary>
        /// Gestion de l'appui sur le lien.
        /// </summary>
        /// <param name="sender">Source du lien.</param>
        /// <param name="e">Lien hypertexte cliqué.</param>
        private static void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The scheme is checked again at click time, because this handler only trusts what
            // EstLienNavigable accepts.
            if (!EstLienNavigable(e.Uri))
            {
                return;
            }

            try
            {
                // The URI is handed to the shell, which opens the system's default browser or mail
                // client. If no handler is found, a Win32Exception is raised and shown to the
                // user.
                Process.Start(e.Uri.AbsoluteUri);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                DialogBox.Error("ComptaGenerale.Editions.MesEditions.MesEditionsForm.ErreurLienHypertexte", ex.Message);
            }
        }

        /// <summary>
        /// Indique si l'URI est un lien web ou de messagerie pouvant être ouvert.
        /// </summary>
        /// <param name="uri">URI du lien.</param>
        /// <returns>Vrai si le lien peut être ouvert.</returns>
        private static bool EstLienNavigable(Uri uri)
        {
            return uri != null
                   && uri.IsAbsoluteUri
                   && (uri.Scheme == Uri.UriSchemeHttp
                       || uri.Scheme == Uri.UriSchemeHttps
                       || uri.Scheme == Uri.UriSchemeMailto);
        }
    }
}
