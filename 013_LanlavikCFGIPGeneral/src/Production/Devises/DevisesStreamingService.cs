using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dto = Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Service de streaming des devises
    /// </summary>
    public class DevisesStreamingService : ServiceBase, IDevisesStreamingService
    {
        /// <summary>
        /// Enregistrer en base :
        ///     - les taux bancaires
        ///     - les taux fiscaux
        /// contenues dans le fichier importé
        /// </summary>
        /// <param name="streamParameters">Paramètres du stream</param>
        /// <returns>Résultat de la méthode</returns>
        public ResponseBase EnregistrerTauxConversion(ImportTauxBancaireFiscalStreamParameters streamParameters)
        {
            ResponseBase responseBase = new ResponseBase();

            responseBase.Br = new BusinessResult();

            // A null parameter object returns a successful, empty result and reads nothing.
            if (streamParameters != null)
            {
                // récupérer le tableau des taux bancaires et des taux fiscaux depuis le stream
                List<TauxBancaireFiscal> listTauxBancaireFiscal = (List<TauxBancaireFiscal>)new DataContractSerializer(
                    typeof(List<TauxBancaireFiscal>)).ReadObject(streamParameters.InStream);

                // An empty or null list leaves the result successful without touching the
                // database.
                if (!listTauxBancaireFiscal.IsNullOrEmpty())
                {
                    // enregistrer les taux bancaires et les taux fiscaux en base
                    responseBase.Br.Merge(new IntegrateurTauxBancaireFiscal().Integrer(
                                                       streamParameters.DomaineId,
                                                       listTauxBancaireFiscal,
                                                       streamParameters.DateDebut,
                                                       streamParameters.DateFin,
                                                       streamParameters.DeviseBase));
                }
            }

            return responseBase;
        }
    }
}
