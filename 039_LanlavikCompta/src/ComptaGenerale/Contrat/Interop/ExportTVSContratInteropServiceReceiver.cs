/*
 * Turns a native "RealiserTVSContrat" call into a CSV export and writes it to the file path the
 * caller supplies. CallFromNativeWorld deserializes the SOAP arguments, passes them to Execute,
 * and returns the written path in a serialized result, together with the BusinessResult. Execute
 * stops at the first stage that leaves violations: the destination check, loading contracts for
 * the current dossier and date, listing vehicles, formatting, and writing. Every failure path
 * returns null, which the caller sends back as an empty FichierCSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Imports;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    public class ExportTVSContratInteropServiceReceiver : Lanlavik.Compta.Common.Interop.CONativeObjectBase
    {
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // The result defaults to an empty string, so any other command gets back an empty
            // result and a BusinessResult with no entries.
            e.Result = string.Empty;

            BusinessResult br = new BusinessResult();

            if (string.Equals(e.Command, "RealiserTVSContrat"))
            {
                ExportTVSContratInteropArguments arguments = new ExportTVSContratInteropArguments();
                // The out parameter replaces the instance created above with the deserialized
                // arguments.
                SoapFormater.DeserializeString<ExportTVSContratInteropArguments>(e.Arguments, out arguments);
                string fichierCSV = Execute(arguments.FichierCSV, arguments.DateDebut, arguments.Utilisateur, br);

                var result = new ExportTVSContratInteropResultat()
                {
                    FichierCSV = fichierCSV ?? string.Empty
                };

                e.Result = SoapFormater.Serialize(result);
            }

            // The BusinessResult is attached whatever the command, so violations reach the native
            // side even when the result is empty.
            e.BusinessResult = br;
        }

        private static string Execute(string pathFileCsv, DateTime? dateDeclaration, string utilisateur, BusinessResult br)
        {
            TVSContratRules.VerifierRepertoireDestination(pathFileCsv, br);
            if(BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }

            BusinessResult innerBr = null;

            //CHARGER TOUT
            List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> donnees =
                    Lanlavik.ServiceModel.ServiceProviderHelper<IContratService>.Instance.ChargerInformationsVehiculesSoumisTVS(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                                               dateDeclaration,
                                                                               out innerBr);
            // Violations from the contract service are merged into the caller's result, so the
            // check below also stops on errors from the load.
            br.Merge(innerBr);
            if (br.HasViolations())
            {
                return null;
            }
            
            // Each vehicle becomes a VehiculeParticulierContrat whose ContratId is the vehicle Id
            // and whose only TVTS detail is the registration number.
            List<VehiculeParticulierContrat> donnees2 = ObtenirListeVehiculeMetierRestreinte(br);
            if(br.HasViolations())
            {
                return null;
            }

            var csv = TVSContratRules.FormaterCsv(donnees,
                                                  donnees2, 
                                                  utilisateur, 
                                                  br).ToString();

            if (br.HasViolations())
            {
                return null;
            }

            try
            {
                // The second argument opens the file in append mode, so an existing file keeps its
                // content and the CSV is added at its end.
                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(pathFileCsv, true, Encoding.Default))
                {
                    outfile.Write(csv);
                }

            }
            catch(SystemException ex)
            {
                br.Violations.Add(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.IOFichierErreur,
                          Lanlavik.Data.BusinessViolationLevel.Error,
                          Lanlavik.Compta.Common.CommonErrorsCodes.IOFichierErreur,
                          ex.Message);
                
                return null;
            }

            // On success the method returns the path written to, not the CSV text.
            return pathFileCsv;       
        }

        private static List<VehiculeParticulierContrat> ObtenirListeVehiculeMetierRestreinte(BusinessResult br)
        {
            BusinessResult innerBr = null;
            Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.ExportTVSContratDataProvider dataProvider = new DataProviders.ExportTVSContratDataProvider();

            var ret = dataProvider.VehiculeDataProvider.GetEntities(out innerBr).Select(v => new VehiculeParticulierContrat { ContratId = v.Id,
                                                                                                                              InfosTVTS = new Immobilisation.InfoTVTS() { ImmatriculationVehicule = v.Immatriculation
                                                                                                                              }
            }).ToList();
            // ToList has already run the query, so any violations the data provider reports are
            // present in innerBr by the time it is merged.
            br.Merge(innerBr);

            return ret;
        }
    }
}
