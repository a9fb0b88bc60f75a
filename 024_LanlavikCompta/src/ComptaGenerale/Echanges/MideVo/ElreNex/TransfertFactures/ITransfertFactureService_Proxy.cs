namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;

    /// <summary>
    /// Le proxy utilisé pour appeler un service.
    /// </summary>
    public class ITransfertFactureService_Proxy :
            SingleChannelProxyBase, ITransfertFactureService
    {
        /// <summary>
        /// Construit un proxy.
        /// </summary>
        /// <param name="caller">Le caller sur le canal.</param>
        /// <param name="serviceProvider">Le fournisseur de service.</param>
        /// <param name="clientContext">Le contexte client courant.</param>
        public ITransfertFactureService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Controle si on a le droit d'écrire à cet endroit
        /// </summary>
        /// <param name="cheminRepertoire">Chemin du repertoire dans lequel on va écrire</param>
        /// <returns>Code et message retour</returns>
        public virtual BusinessResult ControleCheminAccessibleEnEcriture(string cheminRepertoire)
        {
            string methodName = "ControleCheminAccessibleEnEcriture";
            this.BeforeCall(methodName);
            try
            {
                int tryCount = 0;
                while (true)
                {
                    try
                    {
                        // Rebuilt on every attempt; the type is given separately, so a null path
                        // is still typed as string.
                        SingleChannelCallParameter param = new SingleChannelCallParameter(cheminRepertoire, typeof(string));
                        // The operation name is a string, so it must be kept equal to the
                        // interface member by hand. The cast sits inside the try: a non-null
                        // result of another type goes to OnExceptionCall like a call failure.
                        return (BusinessResult)this.CallMethod(typeof(ITransfertFactureService), "ControleCheminAccessibleEnEcriture", new SingleChannelCallParameter[]
                        {
                            param
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // True retries the whole attempt, parameter building included.
                        if (this.OnExceptionCall(ex, tryCount))
                        {
                            tryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call.
                this.AfterCall(methodName);
            }
        }
    }
}
