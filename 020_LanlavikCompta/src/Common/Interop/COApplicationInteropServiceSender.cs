#region USING

using System;
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;

#endregion

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// TCommonInteropService pour echanges delphi -CS
    /// </summary>
    public class COApplicationInteropServiceSender : CONativeObjectBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public COApplicationInteropServiceSender()
            : base("TCommonInteropServiceReceiver")
        {
        }

        /// <summary>
        /// Gérer affichage message dossier copie
        /// </summary>
        /// <param name="afficher">Afficher</param>
        public void GererAffichageMessageDossierCopie(bool afficher)
        {
            // The flag is sent as bool.ToString(), so the native side receives "True" or "False".
            // This overload reads no result back.
            ExecuteToNativeWorld("GERERAFFICHAGE_MESSDOSSIERCOPIE", afficher.ToString());
        }

        /// <summary>
        /// Gérer affichage message SVG sortie appli
        /// </summary>
        /// <param name="afficher">Afficher</param>
        public void GererAffichageMessageSVGSortieAppli(bool afficher)
        {
            ExecuteToNativeWorld("GERERAFFICHAGE_SVGSORTIE", afficher.ToString());
        }

        /// <summary>
        /// Gérer affichage message libellé différent
        /// </summary>
        /// <param name="afficher">Afficher</param>
        public void GererAffichageMessageLibelleDifferent(bool afficher)
        {
            ExecuteToNativeWorld("GERERAFFICHAGE_LIBDIFFERENT", afficher.ToString());
        }

        /// <summary>
        /// Déclenchement des sauvegardes de dossiers
        /// </summary>
        public Lanlavik.Data.BusinessResult LancerSauvegardeDossiersModifies()
        {
            // Starts empty so that a failure while filling the context is merged in and prevents
            // the native call below.
            BusinessResult result = new BusinessResult();
            // A fresh context is built on every call instead of the one cached by an
            // EntreeAppliInteropService instance, so it reflects the session as it is at this
            // moment.
            InfosContexteEntreeAppliInterop context = new InfosContexteEntreeAppliInterop();
            result.Merge(EntreeAppliInteropService.AlimenterInfosContexteEntreeAppliInterop(context));
            if (result.IsSuccess)
            {
                // The out overload replaces result with the native outcome. Violations merged from
                // filling the context only decide whether this call happens; they are not carried
                // past it.
                ExecuteToNativeWorld("LancerSauvegardeDossiersModifies", SerializeHelper.Serialize(context), out result);
            }
            return result;
        }

        /// <summary>
        /// Cette méthode permet d'ouvrir une boite de dialogue Delphi 
        /// qui permet à l'utilisateur de sélectionner les fichiers à associer
        /// </summary>
        /// <param name="repertoireInitial">Repertoire à ouvrir par défaut</param>
        /// <returns>BusinessResult.Value retourne la liste des fichier dont l'utilisateur a souhaité l'association</returns>
        public Lanlavik.Data.BusinessResult<List<string>> ChoisirDocumentAAssocier(string repertoireInitial)
        {
            BusinessResult<List<string>> result = new BusinessResult<List<string>>();
            BusinessResult aResult;

            // aResult carries the outcome of the native call. The returned string is a
            // SOAP-serialized string collection, or empty when nothing came back.
            string fichiersDocument = this.ExecuteToNativeWorld("OPENDIALOGDELPHI", repertoireInitial, out aResult);

            result.Merge(aResult);

            // An empty reply or a failed call leaves Value unset rather than an empty list.
            if (aResult.IsSuccess && !String.IsNullOrEmpty(fichiersDocument))
            {
                ListeChainesInteropCollectionContainer fichiersDocumentCollection;
                SoapFormater.DeserializeString<ListeChainesInteropCollectionContainer>(fichiersDocument, out fichiersDocumentCollection);
                // The list is only created when at least one item came back.
                if (fichiersDocumentCollection.Items.Count > 0)
                    result.Value = new List<string>();
                foreach (ListeChainesInterop i in fichiersDocumentCollection.Items)
                {
                    result.Value.Add(i.Item);
                }
            }
            return result;
        }

        /// <summary>
        /// ObtenirVERMOULIGI
        /// </summary>
        /// <returns>Version moulinette IGI</returns>
        public BusinessResult<Version> ObtenirVERMOULIGI()
        {
            BusinessResult<Version> result = new BusinessResult<Version>();
            result.Value = new Version();
            int version = 0;
            BusinessResult aResult;
            // Takes no argument. The reply is expected to be an integer written as text.
            string resultat = this.ExecuteToNativeWorld("ObtenirVERMOULIGI", "", out aResult);
            result.Merge(aResult);
            // If the reply does not parse as an integer, Value keeps the default Version() set
            // above. Success then depends on aResult alone.
            if (aResult.IsSuccess && int.TryParse(resultat, out version))
            {
                result.Value = COVersionHelper.ConvertFrom(version);
            }
            return result;
        }

        /// <summary>
        /// Tache à déclencher sur sortie d'appli
        /// </summary>
        public void SortieApplicationEnShutDown()
        {
            // Fire-and-forget: no result is read back from the native side.
            ExecuteToNativeWorld("SortieApplicationEnShutDown", "");
        }
        
    }
}
