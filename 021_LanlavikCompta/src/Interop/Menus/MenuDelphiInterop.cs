using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Menus.Interop;
using Lanlavik.Compta.Menus;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;
using System.Globalization;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Interop.Menus
{
    /// <summary>
    /// Classe helper pour communiquer avec le menu Delphi
    /// </summary>
    public class MenuDelphiInterop : NativeObjectBase
    {
        /// <summary>
        /// Contructeur par défaut
        /// </summary>
        public MenuDelphiInterop()
        {

        }

        /// <summary>
        /// Constructeur de base
        /// </summary>
        /// <param name="donnerOrdreADelphi">True si Delphi doit être sollicité, sinon false</param>
        public MenuDelphiInterop(Boolean donnerOrdreADelphi)
        {

            //lorsque l'on appelle WPF directement on ne veut pas charger DllLoader
            if (donnerOrdreADelphi && NativeFormManagers.Active)
            {
                //--permet d'interragir avec le menu
                InteropObject interopObject = new InteropObject { TypeName = "TDialoguePointNetInterop", DllName = NativeFormManagers.DllName };
                // The handler is attached before Load, so requests the menu sends while loading
                // still reach this class.
                interopObject.CallFromNativeWorld += CallFromNativeWorld;
                interopObject.Load();
                // Only done when the menu is active and asked for; otherwise the connector stays
                // unset.
                SetNativeWorldConnector(interopObject);
            }
        }

        /// <summary>
        /// Test si 2 chaînes sont égales avec insensibilité à la casse.
        /// </summary>
        /// <param name="p">Première chaîne</param>
        /// <param name="p_2">Deuxième chaîne</param>
        /// <returns>True si les chaînes sont égales, sinon false</returns>
        private static Boolean EstEgal(String p, String p_2)
        {
            // Ordinal ignore-case: "ConsultationGL" and "consultationgl" match, two nulls are
            // equal, and null never equals a non-null string.
            return String.Equals(p, p_2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Traite les demandes envoyées par le menu Delphi
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Requests are matched by name in turn and the first match wins; an unknown name does
            // nothing and leaves Result unset.
            if (EstEgal(e.Command, "FermerFenetresPointNet"))
            {
                UIManager.CloseAll();
            }
            else if (EstEgal(e.Command, "RecevoirInfoDossier"))
            {
                MetAJourApparenceRuban(e.Arguments);
            }
            else if (EstEgal(e.Command, "RecevoirInfosMenus"))
            {
                MetAJourRubanInfosDiverses(e.Arguments);
            }
            else if (EstEgal(e.Command, "VerifierFeuilleWPFOuverte"))
            {
                // The menu reads this as the text "True" or "False": True when at least one WPF
                // window is open.
                e.Result = (UIManager.DefaultPresenter.Count > 0).ToString();
            }
            else if (EstEgal(e.Command, "ConsultationGL"))
            {
                OuvertureGLAvecContexte(e.Arguments);
            }
            else if (EstEgal(e.Command, "ConsultationBalance"))
            {
                CommandMenuManager.ConsultationBalanceCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "SaisieSurPiece"))
            {
                CommandMenuManager.SaisiePieceCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "DeclarationTva"))
            {
                CommandMenuManager.CalculEtDeclarationCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "LettrageAutoGcGi"))
            {
                CommandMenuManager.LettrageAutomatiqueCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "PlanComptable"))
            {
                CommandMenuManager.SaisieParametragePCCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "SaisieExercices"))
            {
                CommandMenuManager.ParametrageExerciceCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "RechEcriFacRel"))
            {
                OuvertureRechEcriFacRel(e.Arguments);
            }
            else if (EstEgal(e.Command, "ClotureExercices"))
            {
                CommandMenuManager.ClotureCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "ParamStockAppro"))  
            {
                CommandMenuManager.ParamStockApproCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "OuvrirGLStockAppro"))
            {
                OuvertureGLStockAppro(e.Arguments);
            }
            else if (EstEgal(e.Command, "ParamJournaux"))
            {
                CommandMenuManager.ParametrageJnxCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "ParamCodesTVAs"))
            {
                CommandMenuManager.ParametrageCodeTVACommand.Execute(null);
            }
            else if (EstEgal(e.Command, "ParamActivites"))
            {
                CommandMenuManager.SaisieActiviteCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "ParamSituations"))
            {
                CommandMenuManager.StockageSituationsCommand.Execute(null);
            }
            else if (EstEgal(e.Command, "OuvreFenetreCarnetAdresses"))
            {
                // Only this request and the open-window check set a result; all others leave
                // Result unchanged.
                e.Result = OuvreFenetreCarnetAdresses(e.Arguments);
            }
            else if (EstEgal(e.Command, "ReglementsFournisseurs"))
            {
                CommandMenuManager.ReglementsFournisseursCommand.Execute(null);
            }
        }

        /// <summary>
        /// Ouvre une fenêtre de consultation GL avec un contexte spécifié
        /// </summary>
        /// <param name="arguments">Arguments de la GL (infos du contexte)</param>
        private static void OuvertureGLAvecContexte(string arguments)
        {
            if (string.IsNullOrEmpty(arguments))
            {
                // Aucun contexte transmis : on appelle la GL sans contexte particulier
                CommandMenuManager.ConsultationGLCommand.Execute(null);
            }
            else
            {
                // Désérialisation des infos GL
                InfosGLInterop infosGLDelphi;
                // Only a non-empty string is deserialized; the fields read next hold whatever it
                // carries.
                SoapFormater.DeserializeString(arguments, out infosGLDelphi);

                // Conversion du type d'écriture
                ClasseEcriture? classeEcriture = null;
                if (!string.IsNullOrEmpty(infosGLDelphi.ClasseEcriId))
                {
                    // The id is read as a 16-bit integer with the invariant culture, so "3"
                    // becomes 3 whatever the user's locale.
                    Lanlavik.Data.EnumHelper.Parse((Convert.ToInt16(infosGLDelphi.ClasseEcriId, CultureInfo.InvariantCulture)), out classeEcriture);
                }
                
                // Conversion de l'id du mouvement
                System.Guid? mouvementId = null;
                if (!String.IsNullOrEmpty(infosGLDelphi.MouvementId))
                {
                    // The Guid constructor throws on text that is not a well-formed Guid, so an
                    // empty id must stay null, not become "".
                    mouvementId = new System.Guid(infosGLDelphi.MouvementId);
                }

                // Ouverture de la GL "classique" avec paramètres
                UIFormProxy<ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLFormProxy>
                    .Instance.ShowGLInterop(infosGLDelphi.Compte, infosGLDelphi.ExoCode, classeEcriture, mouvementId);
            }
        }

        /// <summary>
        /// Ouvre une fenêtre de consultation GL Stock/Appro avec un contexte spécifié
        /// </summary>
        /// <param name="arguments">Arguments de la GL (infos du contexte)</param>
        private static void OuvertureGLStockAppro(string arguments)
        {
            // Récupération des infos GL
            string compteCode = null;
            string famArt = null;
            // With no arguments, or not exactly two parts, both codes stay null and the ledger
            // opens with no context: "401;FAM" gives account "401" and family "FAM", while "401"
            // alone gives neither.
            if (!string.IsNullOrEmpty(arguments))
            {
                string[] parametres = arguments.Split(';');
                if (parametres.Length == 2)
                {
                    compteCode = parametres[0];
                    famArt = parametres[1];
                }
            }

            // Ouverture de la GL
            UIFormProxy<ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueFormProxy>
                    .Instance.ShowGLStockAppro(compteCode, famArt);
        }

        /// <summary>
        /// Ouvre une fenêtre de recherche Ecriture Vente avec un contexte spécifié
        /// </summary>
        /// <param name="arguments">Les informations sérialisées de décrivant le contexte d'ouverture</param>
        private static void OuvertureRechEcriFacRel(string arguments)
        {
            // Si pas d'arguments, on ouvre la recherche sans dates
            if (string.IsNullOrEmpty(arguments))
            {
                // With no arguments, the search opens through the plain menu command, without
                // dates.
                CommandMenuManager.RechercherEcritureCommand.Execute(null);
            }
            else 
            {
                //Désérialisation
                InfosRechEcriInterop infosRechEcri;
                // With arguments, only the start and end dates are taken.
                SoapFormater.DeserializeString(arguments, out infosRechEcri);

                //Ouverture de la recherche
                UIFormProxy<ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriFormProxy>
                    .Instance.ShowRechEcriInteropFacRel(infosRechEcri.DateDebut, infosRechEcri.DateFin);
            }
        }

        /// <summary>
        /// Met à jour l'apparence du point.NET en fonction du paramétre
        /// </summary>        
        /// <param name="parametre"></param>
        private static void MetAJourApparenceRuban(string parametre)
        {
            //DebutParamModifiManuel;1;R;004C-B1CD4B-K150.jpg;004C-B0IMAG;"";"";"";
            char separateurParam = ';';
            // Fields: [1] mode, [2] look (C or R), [3] background image. Fewer than four fields
            // throws when the index is read, and a null parameter throws at Split.
            string[] parametres = parametre.Split(separateurParam);
            //var Mode:NUM=1 ou0(on laisse le type choisi par l'uilisateur)
            if (EstEgal(parametres[1], "1"))
            {
                //var Type:CAR=C pour traditionnel/R pour ruban
                if (EstEgal(parametres[2], "C")
                    && Application.Current.ApplicationControl.Model != ApplicationModel.Traditional)
                {
                    //application traditionnelle
                    Application.Current.ApplicationControl.Model = ApplicationModel.Traditional;
                }                
                // The look is set only when it differs from the current one, so the model is not
                // reassigned needlessly.
                if (EstEgal(parametres[2], "R") 
                    && Application.Current.ApplicationControl.Model != ApplicationModel.Ribbon)
                {
                    //application ruban
                    Application.Current.ApplicationControl.Model = ApplicationModel.Ribbon;
                }
                //on cache la partie WPF
                ActionManager.Instance.GetActionByName("ClassicModeToolBarAction").Visibility = System.Windows.Visibility.Collapsed;
            }//sinon surcharge appliquée par préférence
            else if (string.IsNullOrEmpty(Lanlavik.Progiciel.Windows.Parameters.Default.UI.ApplicationModelUser))
            {
                // CSUP 215908
                // Le modèle par défaut est le ruban.
                Application.Current.ApplicationControl.Model = ApplicationModel.Ribbon;
            }

            //var Image:CAR="004C-B1CD4B-K150.jpg";
            InfosDiversesMenu.Instance.ImageFondEcran = parametres[3];
        }

        /// <summary>
        /// Infos diverses rubans
        /// </summary>
        /// <param name="arguments">Infos diverses sérialisées</param>
        private static void MetAJourRubanInfosDiverses(string arguments)
        {
            //Désérialisation
            InfosMenuInterop infosMenu;
            // Both titles are overwritten, including with null when a field is missing.
            SoapFormater.DeserializeString(arguments, out infosMenu);

            //Mise à jour des infos
            InfosDiversesMenu.Instance.TitreEditionTva = infosMenu.TitreEditionTva;
            InfosDiversesMenu.Instance.TitreTraitementECR = infosMenu.TitreTraitementECR;
        }

        /// <summary>
        /// Exécute une commande dans le menu Delphi.
        /// </summary>
        /// <param name="p">Nom de la commande</param>
        /// <param name="parameter">Paramètre de la commande</param>
        /// <returns>Résultat renvoyé par le menu Delphi</returns>
        internal string Executer(string p, string parameter)
        {
            // The command name goes to the native menu as given, with no check, and its answer is
            // returned unchanged.
            return ExecuteToNativeWorld(p, parameter);
        }

        /// <summary>
        /// Permet l'impression de l'état des écarts lorsque l'on relâche un emprunt lié à une immobilisation
        /// </summary>
        /// <param name="parameter">Paramètre transmis au menu Delphi</param>
        public void EditionCtrleEcartEmprunt(string parameter)
        {
            ExecuteToNativeWorld("EditionCtrleEcartEmprunt", parameter);
        }

        /// <summary>
        /// Préparer l'impression de l'état des écarts lorsque l'on relâche un emprunt lié à une immobilisation
        /// </summary>
        /// <param name="parameter">Paramètre transmis au menu Delphi</param>
        public void EditionCtrleEcartContrat(string parameter)
        {
            ExecuteToNativeWorld("EditionCtrleEcartContrat", parameter);
        }

        /// <summary>
        /// Permet la sauvegarde au sortie du dossier
        /// </summary>
        public void SauvegardeAvantSortieDossier()
        {
            // Passes null as the parameter, where the maintenance backup passes an empty string;
            // the menu sees two different values.
            ExecuteToNativeWorld("SauvegardeAvantSortieDossier", null);
        }

        /// <summary>
        /// Permet la sauvegarde du dossier pour maintenance
        /// </summary>
        public void SauvegardeDossierPourMaintenance()
        {
            ExecuteToNativeWorld("SauvegardeDossierPourMaintenance", "");
        }

        /// <summary>
        /// OuvreFenetreCarnetAdresses
        /// </summary>
        /// <param name="arguments"></param>
        /// <returns></returns>
        private static string OuvreFenetreCarnetAdresses(string arguments)
        {
            // Stays null when no arguments come, or when the text gives no object; either way a
            // blank result is sent back.
            ParametresCarnetAdresses parametres = null;

            if (!string.IsNullOrEmpty(arguments))
            {
                parametres = SerializeHelper.Deserialize<ParametresCarnetAdresses>(arguments);
            }

            ParametresCarnetAdresses retours;

            if (parametres == null)
            {
                // A blank object serialized back tells the menu that no addresses came in.
                retours = new ParametresCarnetAdresses();
            }
            else
            {
                ParamsSaisieCarnetAdresses paramCarnetAdresses = new ParamsSaisieCarnetAdresses();
                // Run as the user who is signed in now.
                paramCarnetAdresses.CollaborateurEntree = ClientContext.Current.AuthenticatedUser.Id;

                var conteneurCarnetAdresses = new Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurCarnetAdresses();
                if (!string.IsNullOrEmpty(parametres.Destinataires))
                {
                    // Lists are filled only from non-empty fields, so any left empty keep the
                    // container's default values.
                    conteneurCarnetAdresses.Destinataire = StringHelper.StringToList(parametres.Destinataires);
                }

                if (!string.IsNullOrEmpty(parametres.Cc))
                {
                    conteneurCarnetAdresses.Cc = StringHelper.StringToList(parametres.Cc);
                }
                    
                if (!string.IsNullOrEmpty(parametres.Cci))
                {
                    conteneurCarnetAdresses.Cci = StringHelper.StringToList(parametres.Cci);
                }

                paramCarnetAdresses.ConteneurCarnetAdresses = conteneurCarnetAdresses;
                paramCarnetAdresses.CopieVisible = parametres.CopiesVisibles;
                // The client and collaborator lists are converted with no empty check, unlike the
                // address fields above.
                paramCarnetAdresses.IdsCollaborateurs = StringGuidHelper.ChaineVersListeGuid(parametres.ListeCollas);
                paramCarnetAdresses.IdsTiers = StringGuidHelper.ChaineVersListeGuid(parametres.ListeClients);
                paramCarnetAdresses.ListeInterlocuteur = new List<Lanlavik.CFGIP.General.Parametres.Tiers.InterlocuteurCarnetAdresses>();

                Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurCarnetAdresses conteneurCarnetAdressesSaisie;
                DialogResult resultat =
                    UIFormProxy<Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieCarnetAdressesFormProxy>.Instance.
                        ShowModale(paramCarnetAdresses, out conteneurCarnetAdressesSaisie);

                // Only OK sends back the entered addresses, each list joined with ";". A cancel
                // sends back the input unchanged, so the menu keeps what it had.
                if (resultat == DialogResult.OK)
                {
                    retours = new ParametresCarnetAdresses()
                    {
                        Destinataires = string.Join(";", conteneurCarnetAdressesSaisie.Destinataire.ToArray()),
                        Cc = string.Join(";", conteneurCarnetAdressesSaisie.Cc.ToArray()),
                        Cci = string.Join(";", conteneurCarnetAdressesSaisie.Cci.ToArray())
                    };
                }
                else
                {
                    retours = parametres;
                }
            }

            // Always returns serialized text, so the menu gets an answer on every path, even the
            // empty one.
            return SerializeHelper.Serialize(retours);
        }
    }
}
