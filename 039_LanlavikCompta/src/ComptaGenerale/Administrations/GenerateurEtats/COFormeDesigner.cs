using System;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Controls;
using Lanlavik.ServiceModel;
using Lanlavik.Reporting.ReportDescription;
using Lanlavik.Reporting.Designing;
using Lanlavik.Reporting.Designing.IO;
using Lanlavik.Reporting.Data.NativeReport;
using Lanlavik.Reporting.Data.Behaviors.Request;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Constantes;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Description résumée pour COFormeDesigner.
    /// </summary>
    public class COFormeDesigner : IDisposable
    {
        #region Champs 

        private CODesignerDescriptionRequestByEvent _descripteurBehavior;

        private Forme _forme;
        private byte[] _descriptionForme;
        private Guid _perimetreSelectionne;

        private bool _estSvgAutorisee;
        private string _messageSVGInterdite;

        private string _cheminFichierIfm;
        private string _cheminElementSelectionneCourant;//pour les sélections d'éléments avec lookup
        private List<string> _listeCheminIterationParente;
        private List<NoeudSelectionElementParametrable> _listeItemFenetreSelection;

        /// <summary>
        /// séparateur de format numérique
        /// </summary>
        private const string SEPARATEUR_FORMAT_NUMERIQUE = ".";


        #endregion

        #region Propriétés

        /// <summary>
        /// Forme
        /// </summary>
        public Forme FormeCourante
        {
            get { return _forme; }
        }

        public Guid PerimetreUtilisateurId
        {
            get { return _perimetreSelectionne; }
        }

        /// <summary>
        /// Description de la forme
        /// </summary>
        public byte[] DescriptionForme
        {
            get { return _descriptionForme; }
            private set { _descriptionForme = value; }
        }

        public CODesignerDescriptionRequestByEvent DescripteurBehavior
        {
            get { return _descripteurBehavior; }
        }

        /// <summary>
        /// Vrai si la sauvegarde a été effectuée
        /// </summary>
        public bool SauvegardeEffectuee
        {
            get;
            private set;
        }
        #endregion        

        #region Constructeur

        /// <summary>
        /// Constructeur de contrôleur de désigneur de formes.
        /// </summary>
        /// <param name="forme">Forme à éditer</param>
        /// <param name="description">Description de la forme</param>
        public COFormeDesigner(Forme forme, byte[] description, Guid perimetreId)
        {
            // All later reads and the save use this result of DupliquerForme, not the instance
            // passed in.
            _forme = FormeRules.DupliquerForme(forme);
            _descriptionForme = description;
            _perimetreSelectionne = perimetreId;

            _descripteurBehavior = new CODesignerDescriptionRequestByEvent();

            //Détermination du descripteur
            _descripteurBehavior.DefineFileDescriptorAsDefault(DonnerCheminFichierDescription());

            //Events
            _descripteurBehavior.ReportFormSaved += DescripteurBehavior_ReportFormSaved;
            _descripteurBehavior.NeedChooseField += _descripteurBehavior_NeedChooseField;
            _descripteurBehavior.NeedFindField += _descripteurBehavior_NeedFindField;
            _descripteurBehavior.NeedChooseIteration += _descripteurBehavior_NeedChooseIteration;
            _descripteurBehavior.NeedFindIteration += _descripteurBehavior_NeedFindIteration;
            
            _descripteurBehavior.ReportGraphicStyles += _descripteurBehavior_ReportGraphicStyles;
            _descripteurBehavior.ReportDisplayFormatStyles += _descripteurBehavior_ReportDisplayFormatStyles;

            // Saving starts out allowed. OuvrirDescripteur sets the real value before the designer
            // opens.
            _estSvgAutorisee = true;
            _messageSVGInterdite = string.Empty;
            this.SauvegardeEffectuee = false;
        }       

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Méthode permettant d'ouvrir le descripteur
        /// </summary>
        /// <param name="libellePerimetreForme">Libellé du périmètre de la forme (PERIMETRE, ENTITE, CODESOCIETE)</param>
        /// <returns>Résultat de l'action (OK uniquement si validation)</returns>
        public BusinessResult OuvrirDescripteur(string libellePerimetreForme)
        {
            BusinessResult bRes = new BusinessResult();

            //Vérif que le gestionnaire est proprio de la forme
            if (!GuidHelper.IsEqual(_perimetreSelectionne, _forme.PerimetreId))
            {
                //Propriétaire incorrect => on interdit la sauvegarde SVG
                _estSvgAutorisee = false;

                //Création du message et affichage
                _messageSVGInterdite = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageAvertissementNonProprietaire", 
                                                                               libellePerimetreForme);
                DialogBox.ShowMessage(_messageSVGInterdite, System.Windows.MessageBoxButton.OK);
            }
            else if (_forme.Version.Statut == StatutVersion.Validee || _forme.Version.Statut == StatutVersion.Archivee)
            {
                //Pas en consultation
                _estSvgAutorisee = false;

                _messageSVGInterdite = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageAvertissementStatut",
                                                                               _forme.Version.Statut.GetResourceString());
                DialogBox.ShowMessage(_messageSVGInterdite, System.Windows.MessageBoxButton.OK);
            }
            else
            {
                //Autorisé à modifier la forme
                _estSvgAutorisee = true;
            }

            using (DocumentDesigner designerDePlancheComptable = new DocumentDesigner(_descripteurBehavior))
            {
                //Détermination du type de la forme
                switch (_forme.FormePropriete)
                {
                    case ProprieteForme.FormeMontreHorsDetail:
                        designerDePlancheComptable.DesignerSettings.ReportDesignType = ReportDesignType.StaticPlan;
                        break;

                    default:
                        designerDePlancheComptable.DesignerSettings.ReportDesignType = ReportDesignType.DynamicPlan;
                        break;
                }

                //Création du fichier temporaire
                _cheminFichierIfm = Application.Current.TempPath + "\\description" + _forme.Code + ".ifm";

                FileStream flInfos = null;
                try
                {
                    //Création du fichier temporaire
                    flInfos = File.Create(_cheminFichierIfm);
                    flInfos.Write(_descriptionForme, 0, _descriptionForme.Length);
                    flInfos.Flush();
                }
                finally
                {
                    if (flInfos != null) flInfos.Dispose();
                }

                FileStream flInfosSVG = null;
                // A second copy goes to Gen\cSvgForm.ifm beside the interop DLL. It is overwritten
                // on every open and is not deleted here.
                using (flInfosSVG = File.Create(Path.Combine(Path.GetDirectoryName(Application.Current.InteropDllPath), "Gen\\cSvgForm.ifm")))
                {
                    flInfosSVG.Write(_descriptionForme, 0, _descriptionForme.Length);
                    flInfosSVG.Flush();
                }

                //Activation du menu d'envoi vers imprimante dans UTI
                designerDePlancheComptable.DesignerSettings.ShowPrinterAction = true;
                                              
                //Exécution du design
                bRes.Merge(designerDePlancheComptable.Design(_cheminFichierIfm, _forme.Libelle));

                //Effacement du fichier origine
                System.IO.File.Delete(_cheminFichierIfm);
            }

            return bRes;
        }

        /// <summary>
        /// Evenement lancé lors du choix d'une nouvelle donnée ou d'une nouvelle itération dans l'uti
        /// </summary>
        void _descripteurBehavior_NeedChooseField(object sender, NeedFieldInfoEventArgs e)
        {
            //cas type = donnée
            if (e.FieldInfos.FieldKinds == FieldKinds.DataField)
            {
                LookupHelper helper = LookupHelper.CreateHelper();
                try
                {
                    //paraméter la lookup
                    helper.KindId = "CO.Common.DonneeParametrees.SelectionLookup";
                    helper.SelectedKeys = new List<string>();
                    helper.IsMultiSelection = false;

                    // The handler is attached per helper and removed in the finally block, so a
                    // later lookup does not inherit it.
                    SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize += COFormeDesigner_InitializeSelectionChampUnique;

                    //lancer le choix de donnée
                    _cheminElementSelectionneCourant = e.FieldInfos.Name;
                    DialogResult dlgResult = helper.ShowDialog();
                    if (dlgResult == DialogResult.OK && helper.SelectedKeys.Count > 0)
                    {
                        //on affecte la valeur de retour au e.fieldinfo
                        e.FieldInfos.Name = (string)helper.SelectedKeys[0];
                        e.DesignCommandResult = DesignCommandResult.Overwrite;
                        e.Handled = true;
                    }
                    else
                    {
                        // Closing the lookup or picking nothing still marks the event handled, so
                        // the designer cancels instead of applying its default.
                        e.DesignCommandResult = DesignCommandResult.Cancel;
                        e.Handled = true;
                    }
                }
                finally
                {
                    SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize -= COFormeDesigner_InitializeSelectionChampUnique;
                    helper = null;
                }
            }
            //cas type = variable
            else if (e.FieldInfos.FieldKinds == FieldKinds.VariableField ||
                     e.FieldInfos.FieldKinds == FieldKinds.GlobalVariableField)
            {
                //cas classe métier
                if (EditionRules.EstIterationClasseMetier(e.IterationInfos.Name))
                {
                    // Only plain variables may pick fields from ancestor iterations. Global
                    // variables are limited to the current iteration.
                    SelectionnerChampIterationClasseMetier(e, e.FieldInfos.FieldKinds == FieldKinds.VariableField);
                }
                //cas autre : non proposé
                else
                {
                    e.DesignCommandResult = DesignCommandResult.Default;
                }
            }
            else
            {
                e.DesignCommandResult = DesignCommandResult.Default;
            }
        }

        /// <summary>
        /// Evenement lancé lors de la validation d'une données/iteration dans l'uti
        /// </summary>
        void _descripteurBehavior_NeedFindField(object sender, NeedFieldInfoEventArgs e)
        {
            // Homonym lookups are not handled here, so the designer's own result stands.
            if (!e.IsFindHomonym)
            {
                //cas données : vérification formule + MAJ coiter avec les infos associées
                if (e.FieldInfos.FieldKinds == FieldKinds.DataField)
                {
                    VerifierExpressionParametreeEtMajFieldInfos(e);
                }
                else if (e.FieldInfos.FieldKinds == FieldKinds.VariableField
                         || e.FieldInfos.FieldKinds == FieldKinds.GlobalVariableField)
                {                    
                    //vérification contexte
                    if (e.IterationInfos.Name.IsNullOrEmpty())
                    {
                        DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageAvertissementIterationNonRenseignee"));
                        e.DesignCommandResult = DesignCommandResult.Default;
                    }
                    else if (EditionRules.EstIterationClasseMetier(e.IterationInfos.Name)) //cas variable avec itération classe métier
                    {
                        //vérification formule + MAJ coiter avec les infos associées
                        VerifierExpressionParametreeEtMajFieldInfos(e);
                    }
                    else//on ne reconnait pas l'iteration comme une iteration classe métier
                    {
                        e.DesignCommandResult = DesignCommandResult.Default;
                    }
                }
                else
                {
                    e.DesignCommandResult = DesignCommandResult.Default;
                }
            }
        }

        /// <summary>
        /// Evenement lancé lors de la demande de choix d'itération dans l'uti
        /// </summary>
        void _descripteurBehavior_NeedChooseIteration(object sender, NeedIterationInfoEventArgs e)
        {
            //détermination du type de l'itération à insérer
            if (DeterminerTypeIterationAInserer(e))
            {
                SelectionnerIterationClasseMetier(e);
            }
            else
            {
                e.DesignCommandResult = DesignCommandResult.Default;
            }
        }

        /// <summary>
        /// Evenement lancé lors de la validation de choix d'itération dans l'uti
        /// </summary>
        void _descripteurBehavior_NeedFindIteration(object sender, NeedIterationInfoEventArgs e)
        {
            if (EditionRules.EstIterationClasseMetier(e.IterationInfos.NameFound))
            {
                // The name the designer found is copied into Name so the overwrite keeps it.
                e.IterationInfos.Name = e.IterationInfos.NameFound;
                e.DesignCommandResult = DesignCommandResult.Overwrite;
                e.Handled = true;
            }
            else if (FormeCourante.Version.EstSommaire == false && e.IterationInfos.NameFound.Equals("SOMMAIRE"))
            {
                //Message d'avertissement
                DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationFormeForm.MessageAvertissementIterationSommaireIndisponible"));
                e.DesignCommandResult = DesignCommandResult.Cancel;
                e.Handled = true;
            }
            else
            {
                e.DesignCommandResult = DesignCommandResult.Default;
            }
        }

        /// <summary>
        /// Evenement envoyé quand le lookup s'initialise
        /// </summary>
        void COFormeDesigner_InitializeSelectionChampUnique(object sender, InitializeLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            //ce lookup sert pour tous les types de forme sauf plaquette
            e.Params.TypeElementRecherche = TypeElementSelection.Donnee;

            //création des classes racines en fonction de la version de forme courante
            e.Params.ClassesRacine = FormeCourante.Version.ClasseMetier.Select(cm => new ClasseRacine { FormuleClasse = cm.ClasseMetier }).ToList();

            //on veut autoriser la sélection de charactèristiques paramétrées pour toutes les formes
            e.Params.EstAvecClassesContexte = true;
            e.Params.EstAvecClassesDP = true;

            //et pas les traitements métier/classes de base
            e.Params.TypeFiltre = TypeFiltreSelectionElement.Aucun;

            e.Params.EstRelationMultipleAutorise = false;
            e.Params.EstRelationSimpleAutorise = true;
            e.Params.EstAvecLiaisonsNuple = true;
            e.Params.EstAvecSingleton = true;

            e.Params.SelectionParDefaut = new List<string>();
            // Preselect the field being replaced, if there is one.
            if (_cheminElementSelectionneCourant.IsNotNullOrEmpty())
            {
                e.Params.SelectionParDefaut.Add(_cheminElementSelectionneCourant);
            }
        }

        void COFormeDesigner_InitializeSelectionIteration(object sender, InitializeLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            //ce lookup sert pour tous les types de forme sauf plaquette
            e.Params.TypeElementRecherche = TypeElementSelection.Iteration;

            //racines suivant si on est dans le cas d'un sommaire ou pas (=> si on a déjà une itération)
            if (_cheminElementSelectionneCourant.IsNullOrEmpty())
            {
                //création des classes racines en fonction de la version de forme courante
                e.Params.ClassesRacine = FormeCourante.Version.ClasseMetier.Select(cm => new ClasseRacine { FormuleClasse = cm.ClasseMetier, EstIterable = cm.EstIterable })
                                                                           .ToList();
                e.Params.EstAvecClassesContexte = true;
                //on autorise les classes des droits partiels
                e.Params.EstAvecClassesDP = true;
            }
            else
            {
                e.Params.ClassesRacine = new List<ClasseRacine> { new ClasseRacine { FormuleClasse = _cheminElementSelectionneCourant } };
                //on n'autorise plus de classes de contexte
                e.Params.EstAvecClassesContexte = false;
                //pas des classes des droits partiels car ils font le droit sur les classes métiers
                e.Params.EstAvecClassesDP = false;
            }

            e.Params.TypeFiltre = TypeFiltreSelectionElement.Aucun;

            // Unlike field selection, iterations may follow multiple relations, but not n-uplet
            // links.
            e.Params.EstRelationMultipleAutorise = true;
            e.Params.EstRelationSimpleAutorise = true;
            //pas de liaison de type n-uplet
            e.Params.EstAvecLiaisonsNuple = false;
            e.Params.EstAvecSingleton = true;

            //pas de sélection par défaut
            e.Params.SelectionParDefaut = null;
        }

        void COFormeDesigner_CloseSelectionIteration(object sender, CloseLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            // Keeps the lookup's items so the selected key can be mapped back to its label once
            // the dialog closes.
            _listeItemFenetreSelection = (List<NoeudSelectionElementParametrable>)(object)e.Manager.Items;
        }

        void COFormeDesigner_InitializeSelectionChampIteration(object sender, InitializeLookupModuleEventArgs<ParamLookupSelectionElement> e)
        {
            //ce lookup sert pour tous les types de forme sauf plaquette
            e.Params.TypeElementRecherche = TypeElementSelection.Donnee;

            e.Params.ClassesRacine = new List<ClasseRacine>();

            //si on arrive avec des iterations ancêtres on les affiche, sinon on affiche celle de contexte courant
            if (_listeCheminIterationParente.IsNotNullOrEmpty())
            {
                e.Params.ClassesRacine = new List<ClasseRacine>();
                foreach (string chemin in _listeCheminIterationParente)
                {
                    e.Params.ClassesRacine.Add(new ClasseRacine { FormuleClasse = chemin });
                }
            }

            //on autorise soit la sélection de classes d'itération soit de chemin de l'itération courante
            //la classe de l'itération courante est ajoutée dans initializeselectioniteration
            e.Params.EstAvecClassesContexte = false;
            e.Params.EstAvecClassesDP = false;

            e.Params.TypeFiltre = TypeFiltreSelectionElement.Aucun;

            //la sélection d'iteration n'accepte qu'une seule itération en entrée
            e.Params.EstRelationMultipleAutorise = false;
            e.Params.EstRelationSimpleAutorise = true;
            e.Params.EstAvecLiaisonsNuple = true;

            //pas de possibilité de sélectionner des iteration singleton (en singleton par défaut)
            e.Params.EstAvecSingleton = false;
            
            //si une itération n'est pas null alors on est dans des cas d'itérations imbriquées, donc on pré-sélectionne l'élément
            if (_cheminElementSelectionneCourant.IsNullOrEmpty())
            {
                e.Params.SelectionParDefaut = null;
            }
            else
            {
                e.Params.SelectionParDefaut = new List<string> { _cheminElementSelectionneCourant };
            }
        }

        /// <summary>
        /// Evenement envoyé lors de la sauvegarde de forme dans l'UTI
        /// </summary>
        private void DescripteurBehavior_ReportFormSaved(object sender, FormSavedEventArgs e)
        {
            //Est-ce que c'est autorisé
            if (!_estSvgAutorisee)
            {
                DialogBox.ShowMessage(_messageSVGInterdite, System.Windows.MessageBoxButton.OK);
                return;
            }
            else
            {
                //On charge la description
                FileStream flInfos = null;
                try
                {
                    //Ouverture du flux pour lecture
                    flInfos = File.OpenRead(_cheminFichierIfm);

                    //Lecture du flux
                    this.DescriptionForme = new byte[flInfos.Length];
                    flInfos.Read(this.DescriptionForme, 0, int.Parse(flInfos.Length.ToString(System.Globalization.CultureInfo.CurrentCulture),
                                                                                              System.Globalization.CultureInfo.CurrentCulture));
                }
                finally
                {
                    if (flInfos != null) flInfos.Dispose();
                }

                IGEFormeStreamingService igeFormeStreamingService = ServiceProviderHelper<IGEFormeStreamingService>.Instance;

                try
                {
                    using (MemoryStream memoryStream = new MemoryStream(this.DescriptionForme))
                    {
                        // The perimeter sent is the form's own. A save only gets here when that
                        // equals the selected perimeter.
                        ParametresEnvoieDescriptionForme parametresEnvoieDescriptionForme = new ParametresEnvoieDescriptionForme
                        {
                            FormeCode = _forme.Code,
                            NumeroVersion = _forme.Version.NumeroVersion,
                            PerimetreId = _forme.PerimetreId,
                            TypeForme = _forme.TypeForme,
                            InStream = memoryStream
                        };

                        //On l'envoi au Service
                        e.BusinessResult.Merge(igeFormeStreamingService.EnregistreFormeVersionDescriptionStream(parametresEnvoieDescriptionForme).Br);
                        // Once a save succeeds, the flag stays true for the rest of the session,
                        // even if later saves fail.
                        if (e.BusinessResult.IsSuccess)
                        {
                            this.SauvegardeEffectuee = true;
                        }
                    }
                }
                finally
                {
                    // The streaming service is released even when sending throws.
                    ServiceStreamingHelper.LibererServiceStreaming(igeFormeStreamingService);
                }
            }
        }

        /// <summary>
        /// Evenement envoyé quand le descripteur de forme a besoin du style de nombres
        /// </summary>
        void _descripteurBehavior_ReportDisplayFormatStyles(object sender, NeedDisplayFormatStyleEventArgs e)
        {
            // Number styles are always the default display formats.
            e.DisplayFormatStyles = StyleImpressionUIRules.DonnerFormatsAffichageParDefaut();
        }

        /// <summary>
        /// Evenement envoyé quand le descripteur de forme a besoin des style de cadre
        /// </summary>
        void _descripteurBehavior_ReportGraphicStyles(object sender, NeedGraphicStyleEventArgs e)
        {
            // The list is rebuilt on every request. Each style constant is paired with its
            // localized frame label.
            e.GraphicStyles = new Collection<Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle>()
            {
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.BasTableau, TypeCadre.BasDeTableau.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.BProjeteCommentaires, TypeCadre.BProjeteCommentaire.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.BProjeteInterligne, TypeCadre.BProjeteInterligne.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.BProjeteTitre, TypeCadre.BProjeteTitre.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.CadreComparatif1, TypeCadre.CadreComparatif1.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.CadreComparatif2, TypeCadre.CadreComparatif2.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.CadrePrincipal, TypeCadre.CadrePrincipal.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.Entete, TypeCadre.Entete.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.HautTableau, TypeCadre.HautDeTableau.GetResourceString()),
                // Support du style graphique intitulé "Interligne", permettant de dessiner un cadre vierge,
                // sans dessin de boîte, mais permettant de paramétrer manuellement les marges pour créer un interligne entre deux zones
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.Interligne, TypeCadre.Interligne.GetResourceString()),
                //Cadre spécifique aux plaquettes 2011
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.Plaquette2011, TypeCadre.Plaquette2011.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.Plaquette2011Colonne, TypeCadre.Plaquette2011ColN.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.SousTotal, TypeCadre.SousTotal.GetResourceString()),
                new Lanlavik.Reporting.Data.ReportDescription.Graphic.GraphicStyle(CstStyleImpression.Total, TypeCadre.Total.GetResourceString())
            };
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Méthode de détermination de l'emplacement des informations du descripteur de formes
        /// </summary>
        /// <returns>Chemin absolu du fichier de description</returns>
        private string DonnerCheminFichierDescription()
        {
            // Example: a form type X gives "CoiterX.ini" under the program's Gen folder. This file
            // is both the designer's default descriptor and the source of the existing iterations.
            string nomFichier = "Coiter" + _forme.TypeForme.ToString() + ".ini";
            return ApplicationHelper.ProgramPath + "\\Gen\\" + nomFichier;
        }

        /// <summary>
        /// Méthode privée de conversion du format d'une donnée paramètrée au format attendu pour Forme3
        /// </summary>
        /// <param name="typeDonnee">Type de la donnée a convertir</param>
        /// <param name="format">Format de la données a convertir à convertir, séparé par le séparateur SEPARATEUR_FORMAT_NUMERIQUE si existant</param>
        /// <returns>Format converti en fonction du type, si nécessaire, et de la longueur</returns>
        private static string ConvertirFormat(EnumTypeDonnee typeDonnee, string format)
        {
            string formatRetour = "";
            string[] infosFormatSplit;
            string formatString = "";
            Int32 nombreEntier = 0;
            Int32 nombreApresVirgule = 0;

            // Amounts ignore the stored format and always use a width of 9 with 2 decimals.
            if (typeDonnee == EnumTypeDonnee.Monetaire)
            {
                formatString = "9.2";
            }
            else
            {
                formatString = format;
            }
            //split sur "."
            infosFormatSplit = formatString.Split(new string[] { SEPARATEUR_FORMAT_NUMERIQUE }, StringSplitOptions.None);
            //si le premier elt a bien été récupéré, on extrait taille
            if (infosFormatSplit.Length == 0 || !Int32.TryParse(infosFormatSplit[0], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nombreEntier))
            {
                nombreEntier = 0;
            }
            //si le deuxième elt a bien été récupéré, on extrait décimales
            if (infosFormatSplit.Length > 1 && !Int32.TryParse(infosFormatSplit[1], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nombreApresVirgule))
            {
                nombreApresVirgule = 0;
            }

            switch (typeDonnee)
            {
                case EnumTypeDonnee.String://format<taille>//';0; '+format <taille>
                    // Text gives one 'c' per character of the width followed by ";0; ". Example:
                    // "3" gives "ccc;0; ".
                    formatRetour = formatRetour.PadLeft(nombreEntier, 'c') + ";0; ";
                    break;
                case EnumTypeDonnee.Monetaire://format "###0.00" pour taille = 6 et decimales = 2
                case EnumTypeDonnee.Quantite:
                case EnumTypeDonnee.Decimal:
                    formatRetour = formatRetour.PadLeft(nombreEntier - 1, '#') + "0";
                    if (nombreApresVirgule > 0)
                    {
                        formatRetour += ".";
                        formatRetour = formatRetour.PadRight(formatRetour.Length + nombreApresVirgule, '0');
                    }
                    break;

                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    // Date and date-time fields always get this pattern, whatever their stored
                    // format.
                    formatRetour = "dd/mm/yy";
                    break;

                case EnumTypeDonnee.Bool:
                    formatRetour = "0";
                    break;

                // Heure, Memo and any other type get an empty format.
                default:
                    //chaine vide
                    formatRetour = "";
                    break;
            }

            return formatRetour;
        }

        /// <summary>
        /// Méthode privée de conversion du format d'une donnée paramètrée au format attendu pour Forme3
        /// </summary>
        /// <param name="field">FieldInfo à mettre à jour</param>
        /// <param name="donnee">Définition de la donnée </param>
        private static void MettreAJourFieldInfos(FieldInfo field, DonneeDefinitionPourDescripteur donnee)
        {
            field.Description = donnee.Libelle;

            //Type
            switch (donnee.TypeDonnee)
            {
                case EnumTypeDonnee.String:
                    field.FieldType = FieldType.Text;
                    break;

                case EnumTypeDonnee.Quantite:
                    field.FieldType = FieldType.Number;
                    break;

                case EnumTypeDonnee.Date:
                    field.FieldType = FieldType.Date;
                    break;

                case EnumTypeDonnee.Decimal:
                    field.FieldType = FieldType.Number;
                    break;

                case EnumTypeDonnee.Bool:
                    field.FieldType = FieldType.Number;
                    break;

                case EnumTypeDonnee.Monetaire:
                    field.FieldType = FieldType.Number;
                    break;

                case EnumTypeDonnee.Heure:
                    field.FieldType = FieldType.Time;
                    break;

                case EnumTypeDonnee.DateTime:
                    field.FieldType = FieldType.Date;
                    break;

                case EnumTypeDonnee.TextEnrichi:
                    field.FieldType = FieldType.Text;
                    field.TypeRtf = TypeRtf.WordProcessor;
                    break;
            }

            //Format
            field.Format = ConvertirFormat(donnee.TypeDonnee, donnee.Format);
            //gestion de l'ajout d'une longueur dans les cas de type texte
            int valeurNumeriquedeFormat;
            // MaxLength is set only when the whole text format is a plain integer, parsed in the
            // current culture. Example: "30" gives 30, while "30.2" leaves MaxLength untouched.
            if (donnee.TypeDonnee == EnumTypeDonnee.String && int.TryParse(donnee.Format, out valeurNumeriquedeFormat))
            {
                field.MaxLength = valeurNumeriquedeFormat;
            }

            //Non modifiable dans uti !
            field.CanEdit = false;

            // Detailable data only promotes VariableField and DataField. GlobalVariableField keeps
            // its kind.
            if (donnee.EstDetaillable)
            {
                if (field.FieldKinds == FieldKinds.VariableField || field.FieldKinds == FieldKinds.DataField)
                {
                    field.FieldKinds = FieldKinds.DetailableVariableField;
                }
            }
        }

        /// <summary>
        /// Méthode privée de détermination du contexte de l'itération à insérer
        /// </summary>
        /// <param name="e">Arg envoyé a l'evenement NeedChooseIteration</param>
        /// <returns></returns>
        private bool DeterminerTypeIterationAInserer(NeedIterationInfoEventArgs e)
        {
            bool isContexteIterationExploitationAInserer = false;
            
            if (e.IterationInfos.Name.IsNullOrEmpty())
            {
                // These iterations are read from the Coiter descriptor file, not from the form
                // being edited.
                Collection<IterationDesignInfo> iterationsExistantes = new DesignerElementsReader(DonnerCheminFichierDescription()).AllIterations;
                //avec des itérations existantes,on demande le type de contexte
                if (iterationsExistantes.Count > 1
                    || (iterationsExistantes.Count == 1 && (FormeCourante.Version.EstSommaire || iterationsExistantes[0].Name.Equals("SOMMAIRE") == false)))
                {
                    isContexteIterationExploitationAInserer = UIFormProxy<SelectionTypeIterationFormProxy>.Instance.AfficherModale();
                }
                //sinon on propose juste les contextes d'itération classe métier
                else
                {
                    isContexteIterationExploitationAInserer = true;
                }
            }
            else
            {
                // When an iteration name is already set, the business-class path is taken only if
                // that name is a business-class iteration.
                isContexteIterationExploitationAInserer = EditionRules.EstIterationClasseMetier(e.IterationInfos.Name);
            }

            return isContexteIterationExploitationAInserer;
        }

        /// <summary>
        /// méthode privée permettant de choisir l'itération et de compléter les informations associées.
        /// </summary>
        /// <param name="e">NeedIterationInfoEventArgs à traiter</param>
        private void SelectionnerIterationClasseMetier(NeedIterationInfoEventArgs e)
        {
            LookupHelper helper = LookupHelper.CreateHelper();
            try
            {
                //paraméter la lookup
                helper.KindId = "CO.Common.DonneeParametrees.SelectionLookup";
                helper.SelectedKeys = new List<string>();
                helper.IsMultiSelection = false;

                SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize += COFormeDesigner_InitializeSelectionIteration;
                SelectionElementParametrableLookupModule.LookupEvents[helper].Close += COFormeDesigner_CloseSelectionIteration;

                //lancer le choix de donnée
                _cheminElementSelectionneCourant = e.IterationInfos.Name;
                DialogResult dlgResult = helper.ShowDialog();
                if (dlgResult == DialogResult.OK && helper.SelectedKeys.Count > 0)
                {
                    //on affecte la valeur de retour au e.fieldinfo
                    NoeudSelectionElementParametrable selectionIteration = _listeItemFenetreSelection.First(element => element.Formule.Equals(helper.SelectedKeys[0]));
                    e.IterationInfos.Description = selectionIteration.Libelle;
                    e.IterationInfos.Name = selectionIteration.Formule;
                    e.DesignCommandResult = DesignCommandResult.Overwrite;
                    e.Handled = true;
                }
                else
                {
                    e.DesignCommandResult = DesignCommandResult.Cancel;
                    e.Handled = true;
                }
            }
            finally
            {
                SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize -= COFormeDesigner_InitializeSelectionIteration;
                SelectionElementParametrableLookupModule.LookupEvents[helper].Close -= COFormeDesigner_CloseSelectionIteration;
                helper = null;
            }
        }

        /// <summary>
        /// méthode privée de proposition de choix de champ de classe métier 
        /// </summary>
        /// <param name="e">NeedFieldInfoEventArgs à traiter</param>
        /// <param name="proposerChampIterationsAncetres">si vrai, alors autorise l'utilisateur à choisir parmi les itérations parentes</param>
        private void SelectionnerChampIterationClasseMetier(NeedFieldInfoEventArgs e, bool proposerChampIterationsAncetres)
        {
            LookupHelper helper = LookupHelper.CreateHelper();
            try
            {
                //paraméter la lookup
                helper.KindId = "CO.Common.DonneeParametrees.SelectionLookup";
                helper.SelectedKeys = new List<string>();
                helper.IsMultiSelection = false;

                SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize += COFormeDesigner_InitializeSelectionChampIteration;

                //lancer le choix de donnée
                _cheminElementSelectionneCourant = e.FieldInfos.Name;

                // Rebuilt on every call and read by the Initialize handler while the dialog is
                // open.
                _listeCheminIterationParente = new List<string>();
                if (proposerChampIterationsAncetres && e.IterationInfos.ParentIterations.IsNotNullOrEmpty())
                {
                    foreach (IterationNames iteration in e.IterationInfos.ParentIterations)
                    {
                        _listeCheminIterationParente.Add(iteration.IterationName);
                    }
                }
                // The current iteration is added last. The backward loop below relies on that
                // order.
                _listeCheminIterationParente.Add(e.IterationInfos.Name);

                DialogResult dlgResult = helper.ShowDialog();
                if (dlgResult == DialogResult.OK && helper.SelectedKeys.Count > 0)
                {
                    //on affecte la valeur de retour au e.fieldinfo
                    e.FieldInfos.Name = (string)helper.SelectedKeys[0];

                    // The list holds ancestors first and the current iteration last, so walking it
                    // backwards tries the current iteration first and then the nearer ancestors.
                    // The prefix test ignores case. Example: with ["A", "A.B"] and current "A.B",
                    // the field "A.B.C" keeps "A.B", while "A.X" moves the field to "A".
                    for (int i = _listeCheminIterationParente.Count - 1; i >= 0; i--)
                    {
                        //Les dictionnaires doivent fonctionner comme la compilation avec le moteur d'impression qui est insensible à la casse
                        //Comparaison du nom des itérations avec OrdinalIgnoreCase
                        if (e.FieldInfos.Name.StartsWith(_listeCheminIterationParente[i], StringComparison.OrdinalIgnoreCase))
                        {
                            //on modifie la valeur de l'itération si nécessaire
                            if (e.IterationInfos.Name.Equals(_listeCheminIterationParente[i]))
                            {
                                break;
                            }

                            //on retrouve dans les itérations parentes le bon libellé et le bon ReservedIteration
                            e.IterationInfos.Name = _listeCheminIterationParente[i];
                            // The reserved name is taken from the matching entry in
                            // ParentIterations. First throws if no parent has exactly this name.
                            e.IterationInfos.ReservedName = e.IterationInfos.ParentIterations.First(iter => iter.IterationName.Equals(e.IterationInfos.Name)).ReservedName;

                            //on s'arrête à la première itération que le chemin commence par.
                            break;
                        }
                    }


                    e.DesignCommandResult = DesignCommandResult.Overwrite;
                    e.Handled = true;
                }
                else
                {
                    e.DesignCommandResult = DesignCommandResult.Cancel;
                    e.Handled = true;
                }
            }
            finally
            {
                SelectionElementParametrableLookupModule.LookupEvents[helper].Initialize -= COFormeDesigner_InitializeSelectionChampIteration;
            }
        }

        /// <summary>
        /// méthode privée de vérification de la formule renseignée dans le UTI et de la mise à jour des informations UTI associées
        /// </summary>
        /// <param name="e">args associés à l'événement demandant des informations sur le champ</param>
        private static void VerifierExpressionParametreeEtMajFieldInfos(NeedFieldInfoEventArgs e)
        {
            // The field name holds the expression to check. The service both validates it and
            // returns the datum's definition.
            var donneeBr = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierExpressionEtObtenirDonneeEnCours(e.FieldInfos.Name);
            e.BusinessResult.Merge(donneeBr);

            // The field is updated and the command overwritten only on success with a value.
            // Otherwise the result is left as it was, and the merged errors carry the reason back
            // to the designer.
            if (e.BusinessResult.IsSuccess && donneeBr.Value != null)
            {
                MettreAJourFieldInfos(e.FieldInfos, donneeBr.Value);

                //On peut valider l'opération
                e.DesignCommandResult = DesignCommandResult.Overwrite;
                e.Handled = true;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A second call finds the field null and does nothing.
                if (_descripteurBehavior != null)
                {
                    // Only these five handlers are removed before the behavior reference is
                    // dropped.
                    _descripteurBehavior.ReportFormSaved -= DescripteurBehavior_ReportFormSaved;
                    _descripteurBehavior.NeedChooseField -= _descripteurBehavior_NeedChooseField;
                    _descripteurBehavior.NeedFindField -= _descripteurBehavior_NeedFindField;
                    _descripteurBehavior.NeedChooseIteration -= _descripteurBehavior_NeedChooseIteration;
                    _descripteurBehavior.NeedFindIteration -= _descripteurBehavior_NeedFindIteration;

                    _descripteurBehavior = null;
                }
            }
        }

        #endregion

    }
}
