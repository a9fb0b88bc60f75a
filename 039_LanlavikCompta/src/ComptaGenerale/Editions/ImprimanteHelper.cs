/*
 * Works out which printer an edition should use. Where interop is allowed, the printer configured
 * in Compta is fetched over the interop service, resolved to a print queue, and has its stored
 * settings converted into a print ticket. If that fails or yields nothing, the Windows default
 * print queue is used instead. Failures are reported as errors in the BusinessResult rather than
 * thrown.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Reporting.Rendering;
using System.Printing;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class ImprimanteHelper
    {
        /// <summary>
        /// Récupération de l'imprimante par défaut de Windows
        /// </summary>
        /// <returns></returns>
        private static BusinessResult<PrinterSettings> ObtenirImprimanteWindows()
        {
            // Value is set before the queue lookup, so on PrintServerException the caller gets an
            // error together with a PrinterSettings that has no PrintQueue.
            BusinessResult<PrinterSettings> resultat = new BusinessResult<PrinterSettings>();
            //On récupère les données de l'imprimante par défaut de Windows
            resultat.Value = new PrinterSettings();
            try
            {
                resultat.Value.PrintQueue = LocalPrintServer.GetDefaultPrintQueue();
            }
            catch (PrintServerException)
            {
                //Défaut IW : 00013493
                resultat.AddError(1, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ErreurAccesImprimante"));
            }
            return resultat;
        }

        /// <summary>
        /// Récupération de l'imprimante paramétrée dans Compta
        /// </summary>
        /// <returns></returns>
        private static BusinessResult<PrinterSettings> ObtenirImprimanteComptaDelphi()
        {
            // Runs three steps, each only if the previous succeeded. It fetches the printer name
            // and settings stream over interop, opens the print queue by that name, then converts
            // the ASCII DEVMODE stream into the queue's print ticket. Each failure adds the same
            // access error. Value is assigned only when all three pass, so a failed result carries
            // no PrinterSettings.
            BusinessResult<PrinterSettings> resultat = new BusinessResult<PrinterSettings>();
            //On récupère les paramètres d'impression de Compta
            BusinessResult<SelectionImprimanteInterop> selectionImprimanteInteropResult = null;
            // The sender is disposed as soon as the parameters are read; only the returned result
            // is used afterwards.
            using (EditionInteropServiceSender editionInteropServiceSender = new EditionInteropServiceSender())
            {
                selectionImprimanteInteropResult = editionInteropServiceSender.RecupererParametrageImprimante();
            }
            // Merging copies the interop errors into this result, so IsSuccess below reflects the
            // interop call.
            resultat.Merge(selectionImprimanteInteropResult);
            if (resultat.IsSuccess)
            {
                //On test l'imprimante paramétrée dans compta
                PrinterSettings printerSettings = new PrinterSettings();
                try
                {
                    printerSettings.PrintQueue = PrinterSettings.GetPrintQueue(selectionImprimanteInteropResult.Value.NomImprimante);
                }
                catch (Exception)
                {
                    //Défaut IW : 00013493
                    resultat.AddError(1, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ErreurAccesImprimante"));
                }
                if (resultat.IsSuccess)
                {
                    //On convertie le format des réglages de l'imprimante
                    try
                    {
                        if (!PrinterSettings.ConvertAsciiStringDevModeToPrintTicket(selectionImprimanteInteropResult.Value.FluxParametrage, printerSettings))
                        {
                            //Défaut IW : 00013493
                            resultat.AddError(1, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ErreurAccesImprimante"));
                        }
                    }
                    catch (PrintQueueException)
                    {
                        //Défaut IW : 00013493
                        resultat.AddError(1, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ErreurAccesImprimante"));
                    }
                }
                if (resultat.IsSuccess)
                {
                    resultat.Value = printerSettings;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Uses the Compta printer only when the interop attempt succeeded and returned settings.
        /// In every other case, including when interop is not allowed and resultatCompta stays a
        /// blank result, it falls back to the Windows default.
        /// </summary>
        public static BusinessResult<PrinterSettings> ObtenirImprimanteCompta()
        {

            BusinessResult<PrinterSettings> resultat = new BusinessResult<PrinterSettings>();

            BusinessResult<PrinterSettings> resultatCompta = new BusinessResult<PrinterSettings>();
            if (ApplicationHelper.EstInteropAutorise)
            {
                resultatCompta = ObtenirImprimanteComptaDelphi();
                resultat.Merge(resultatCompta);
            }

            if (resultatCompta.IsSuccess && resultatCompta.Value != null)
            {
                resultat.Value = resultatCompta.Value;
            }
            else
            {
                // Replaces the whole result, so errors merged from the Compta attempt are dropped
                // and only the Windows lookup's outcome is returned.
                resultat = ObtenirImprimanteWindows();
            }

            return resultat;
        }
    }
}
