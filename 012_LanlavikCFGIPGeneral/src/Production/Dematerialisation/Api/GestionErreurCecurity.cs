/*
 * Turns an error body returned by the e-invoicing API into a BusinessResult holding one error of
 * kind ApiDematerialisation. The error text has three lines built from localized format resources:
 * message, code and additional information.
 */
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.EInvoicing.Entities.API;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    public class GestionErreurCecurity : IGestionErreurCecurity
    {
        #region Methodes publiques
        /// <summary>
        /// The returned result always holds exactly one error, which callers merge into their own
        /// results.
        /// </summary>
        public BusinessResult TransformerApiErrorEnBusinessResult(EInvoicingError erreur)
        {
            BusinessResult brResult = new BusinessResult();
            brResult.AddError(BusinessErrorKindsCFGIP.ApiDematerialisation, this.FormatError(erreur));
            return brResult;
        }
        #endregion

        #region Methodes privées

        private string FormatError(EInvoicingError erreur)
        {
            // Each AppendLine adds a newline, so the text ends with a trailing line break after
            // the additional-information line.
            return new StringBuilder()
                .AppendLine(ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.Message", erreur.Error))
                .AppendLine(ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.Code", erreur.Code))
                .AppendLine(ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.InformationsAdditionnelles", erreur.AdditionalInfo))
                .ToString();
        }
        #endregion
    }
}
