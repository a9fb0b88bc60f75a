/*
 * Sends document-management commands for a view to the native receiver and writes what comes back
 * into the view. Each instance method builds a GedInteropEntityCollectionContainer keyed by the
 * view's Identifiant, GEDProvenance and GEDExercice, serializes it to SOAP XML and runs the named
 * command. For loading and association, the method deserializes the reply into view.Documents.
 * EstFenetreVisuFermee tracks the viewer window: Visualiser clears it on success, and the native
 * FermerVisualisation callback sets it back. Static helpers load documents for many views in one
 * call and build an attachment import record from a file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged
{
    public class GedInteropServiceSender : CONativeObjectBase
    {
        #region Constantes

        /// <summary>
        /// Command names shared with the native receiver. FermerVisualisation is the only one
        /// received; the others are sent.
        /// </summary>
        private const string CST_COMMAND_CHARGER_VUE = "ChargerDocumentsVue";
        private const string CST_COMMAND_CHARGER_MODULE = "ChargerDocumentsModule";
        private const string CST_COMMAND_ASSOCIER = "AssocierDocuments";
        private const string CST_COMMAND_ASSOCIER_ENREGISTRER = "AssocierEnregistrerDocuments";
        private const string CST_COMMAND_ENREGISTRER = "EnregistrerDocuments";
        private const string CST_COMMAND_VISUALISER = "VisualiserDocuments";
        private const string CST_COMMAND_SUPPRIMER = "SupprimerDocuments";
        private const string CST_COMMAND_FERMER_VISUALISATION = "FermerVisualisation";

        #endregion

        #region ProprietesExternes

        /// <summary>
        /// Est la fenêtre de visualisation fermée.
        /// </summary>
        public bool EstFenetreVisuFermee
        {
            // Starts true in the constructor; true means this instance knows of no open viewer
            // window.
            get;
            set;
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public GedInteropServiceSender() : base("TcgGedServiceInteropReceiver")
        {
            EstFenetreVisuFermee = true;
        }

        #endregion

        #region Méthodes internes

        /// <summary>
        /// Only FermerVisualisation is acted on; any other incoming command is ignored.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Equals(e.Command, CST_COMMAND_FERMER_VISUALISATION))
            {
                EstFenetreVisuFermee = true;
            }
        }

        /// <summary>
        /// Charges the GED documents.
        /// </summary>
        /// <param name="listeViewGedInterop">The liste view ged interop.</param>
        public static void ChargerGEDDocuments(IEnumerable<IGedInterop> listeViewGedInterop)
        {
            // Does nothing for a null or empty list, or when ApplicationHelper reports that
            // interop is not allowed.
            if (listeViewGedInterop != null && listeViewGedInterop.Any() && ApplicationHelper.EstInteropAutorise)
            {
                // A temporary sender is created for this single exchange and disposed right after.
                using (GedInteropServiceSender gedInteropRcvIdl = new GedInteropServiceSender())
                {
                    BusinessResult res;
                    // One module-wide load uses the provenance of the first view only. The
                    // BusinessResult is not inspected, and a null reply leaves every view
                    // unchanged.
                    var gedInteropViewDocsResult = gedInteropRcvIdl.ChargerDocumentsModule(listeViewGedInterop.First().GEDProvenance, out res);
                    if (gedInteropViewDocsResult != null)
                    {
                        foreach (var view in listeViewGedInterop)
                        {
                            // A view matches a container when IsEqual holds on Identifiant and the
                            // exercices are equal. Views with no match keep their current
                            // Documents, and when several containers match, the first one wins.
                            GedInteropEntityCollectionContainer docsView = gedInteropViewDocsResult.Items.FirstOrDefault(docs => docs.Identifiant.IsEqual(view.Identifiant) && docs.Exercice == view.GEDExercice);
                            if(docsView != null)
                            {
                                view.Documents = docsView;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Charge les documents GED d'une vue.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void ChargerDocumentsVue(IGedInterop view, out BusinessResult br)
        {
            // The request carries only the view's keys and an empty item list.
            GedInteropEntityCollectionContainer result = new GedInteropEntityCollectionContainer()
                                                    {
                                                        Identifiant = view.Identifiant, 
                                                        Provenance = view.GEDProvenance,
                                                        Exercice = view.GEDExercice,
                                                        Items = new List<GedInteropEntity>()
                                                    };
            // The reply is deserialized and assigned to view.Documents whatever br reports.
            string xmlRes = ExecuteToNativeWorld(CST_COMMAND_CHARGER_VUE, SoapFormater.Serialize(result), out br);
            GedInteropEntityCollectionContainer resultAttendu;
            SoapFormater.DeserializeString(xmlRes, out resultAttendu);
            view.Documents = resultAttendu;
        }

        /// <summary>
        /// Charger les documents GED à la volée pour les vues
        /// </summary>
        /// <param name="provenance"></param>
        /// <param name="br"></param>
        /// <returns>Retourne une liste de GedInteropEntityCollectionContainer</returns>
        public GedInteropEntityCollectionContainerContainer ChargerDocumentsModule(string provenance, out BusinessResult br)
        {
            // Unlike the other commands, the provenance string is sent as it is, not
            // SOAP-serialized.
            string xmlRes = ExecuteToNativeWorld(CST_COMMAND_CHARGER_MODULE, provenance, out br);
            GedInteropEntityCollectionContainerContainer result;
            SoapFormater.DeserializeString(xmlRes, out result);
            return result;
        }

        /// <summary>
        /// Associates the specified br.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void Associer(IGedInterop view, out BusinessResult br)
        {
            // Shares MethodeAssocier with AssocierEtEnregistrer; the two differ only in the
            // command name sent.
            MethodeAssocier(CST_COMMAND_ASSOCIER, view, out br);
        }

        /// <summary>
        /// Methods the associer.
        /// </summary>
        /// <param name="commande">The commande.</param>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        private void MethodeAssocier(string commande, IGedInterop view, out BusinessResult br)
        {
            // Reuses the view's own container when there is one, so its key fields are overwritten
            // in place and its existing items are sent as they are.
            GedInteropEntityCollectionContainer gedInfoInterop = view.Documents ?? new GedInteropEntityCollectionContainer();
            gedInfoInterop.Provenance = view.GEDProvenance;
            gedInfoInterop.Exercice = view.GEDExercice;
            gedInfoInterop.Identifiant = view.Identifiant;


            string gedInfo = SoapFormater.Serialize(gedInfoInterop);
            string xmlRes = ExecuteToNativeWorld(commande, gedInfo, out br);
            // On failure view.Documents is left untouched. On success an empty reply clears it,
            // and any other reply replaces it.
            if (br.IsSuccess)
            {
                if (xmlRes.IsNullOrEmpty())
                {
                    view.Documents = null;
                }
                else
                {
                    GedInteropEntityCollectionContainer resultAttendu;
                    SoapFormater.DeserializeString(xmlRes, out resultAttendu);
                    view.Documents = resultAttendu;
                }
            }
        }

        /// <summary>
        /// Associes the et enregistrer.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void AssocierEtEnregistrer(IGedInterop view, out BusinessResult br)
        {
            MethodeAssocier(CST_COMMAND_ASSOCIER_ENREGISTRER, view, out br);
        }

        /// <summary>
        /// Enregistrers the documents.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void Enregistrer(IGedInterop view, out BusinessResult br)
        {
            // Unlike MethodeAssocier, keys are filled in only for a new container; an existing one
            // is sent with its own keys. The reply is ignored and only br is returned.
            GedInteropEntityCollectionContainer gedInfoInterop = view.Documents;
            if (gedInfoInterop == null)
            {
                gedInfoInterop = new GedInteropEntityCollectionContainer();
                gedInfoInterop.Identifiant = view.Identifiant;
                gedInfoInterop.Exercice = view.GEDExercice;
                gedInfoInterop.Provenance = view.GEDProvenance;
            }

            string gedInfo = SoapFormater.Serialize(gedInfoInterop);
            ExecuteToNativeWorld(CST_COMMAND_ENREGISTRER, gedInfo, out br);
        }

        /// <summary>
        /// Visualisers the specified.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void Visualiser(IGedInterop view, out BusinessResult br)
        {
            GedInteropEntityCollectionContainer gedInfoInterop = view.Documents;
            if (gedInfoInterop == null)
            {
                gedInfoInterop = new GedInteropEntityCollectionContainer();
                gedInfoInterop.Provenance = view.GEDProvenance;
                gedInfoInterop.Exercice = view.GEDExercice;
                gedInfoInterop.Identifiant = view.Identifiant;
            }

            // PreTitre and ViewerId are written onto the container, which is view.Documents itself
            // when the view already had one.
            gedInfoInterop.PreTitre = view.PreTitre;
            gedInfoInterop.ViewerId = view.ViewerId;

            string gedInfo = SoapFormater.Serialize(gedInfoInterop);
            ExecuteToNativeWorld(CST_COMMAND_VISUALISER, gedInfo, out br);
            // The window counts as open only after the command succeeds.
            EstFenetreVisuFermee = !br.IsSuccess;
        }

        /// <summary>
        /// Supprimers the specified br.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="br">The br.</param>
        public void Supprimer(IGedInterop view, out BusinessResult br)
        {
            // Only the keys are sent; the view's documents are not sent, and view.Documents is not
            // changed.
            GedInteropEntityCollectionContainer gedInfoInterop = new GedInteropEntityCollectionContainer(){Identifiant = view.Identifiant, Exercice = view.GEDExercice, Provenance = view.GEDProvenance};

            string gedInfo = SoapFormater.Serialize(gedInfoInterop);
            ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER, gedInfo, out br);
        }

        #endregion

        /// <summary>
        /// Splits the attachment path into directory and file name. For "C:\docs\a.pdf", Repertoire
        /// becomes "C:\docs" and the single item's FileName becomes "\a.pdf", keeping the leading
        /// separator. The import record and its container receive the same exercice, identifier and
        /// provenance.
        /// </summary>
        public static GedPieceJointeImport InitialiserPieceJointeEmpruntContrat(int exerciceCode, Guid Identifiant, PieceJointeImport pj, string provenance)
        {
            GedPieceJointeImport result = new GedPieceJointeImport();
            result.Identifiant = Identifiant;
            result.GEDProvenance = provenance;
            result.GEDExercice = exerciceCode;

            result.Repertoire = Path.GetDirectoryName(pj.CheminComplet);

            result.Documents = new GedInteropEntityCollectionContainer();
            result.Documents.Exercice = exerciceCode;
            result.Documents.Identifiant = Identifiant;
            result.Documents.Provenance = provenance;
            result.Documents.Repertoire = Path.GetDirectoryName(pj.CheminComplet);
            result.Documents.Items = new List<GedInteropEntity>();
            GedInteropEntity entity = new GedInteropEntity();
            // When the path has no directory part, GetDirectoryName gives an empty string and
            // FileName keeps the full path. Replace removes every occurrence of the directory
            // text, not only a leading one.
            entity.FileName = string.IsNullOrEmpty(result.Documents.Repertoire) ? pj.CheminComplet : pj.CheminComplet.Replace(result.Documents.Repertoire, "");
            result.Documents.Items.Add(entity);

            return result;
        }

        /// <summary>
        /// Public values for callers: two provenance codes and four viewer identifiers, declared as
        /// readonly fields rather than constants.
        /// </summary>
        public static readonly string CST_PROVENANCE_EMPRUNT = "em";
        public static readonly string CST_PROVENANCE_CONTRAT = "cb";
        public static readonly string CST_VIEWERID_CONSULT_EMPRUNT = "Empr_Consult";
        public static readonly string CST_VIEWERID_SAISIE_EMPRUNT = "Empr_Saisie";
        public static readonly string CST_VIEWERID_CONSULT_CONTRAT = "Contr_Consult";
        public static readonly string CST_VIEWERID_SAISIE_CONTRAT = "Contr_Saisie";
    }
}
