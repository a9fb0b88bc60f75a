/*
 * Loads dictionary variables for an external caller over WCF streaming. The request stream holds a
 * ParametreVariableV1 read with DataContractSerializer, and its context is copied into
 * ServiceContext.Current. Unless ApplicationHelper.EstModeFAH is set, ValDicoService then loads
 * the variables of the requested dictionaries, and each one is mapped to a VariableV1. The list,
 * or an error message, is written as a SimpleBusinessResult into a MemoryStream returned on
 * RetourVariableV1. The output stream is disposed when the operation completes and the input
 * stream in the finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.External.Streaming;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Service d'accés au valeurs dictionnaires - V1.0
    /// </summary>
    public class ValDicoStreamingServiceV1 : ServiceBase, IValDicoStreamingServiceV1
    {
        #region Méthodes

        /// <inherited/>
        public RetourVariableV1 ChargerListeVariable(StreamParametersExterne streamChargerListeVariable)
        {
            // The result is created before the completion handler is registered so the handler
            // captures it. The handler then disposes whatever stream it holds once WCF has
            // finished sending.
            var resultatStreaming = new RetourVariableV1();
            // Ajout de la libération des ressources car le service est en mode streaming.
            OperationContext.Current.OperationCompleted += delegate
            {
                // Disposal only happens when the result is a StreamResponseExterne with a stream
                // set.
                if (resultatStreaming is StreamResponseExterne sr && sr.Stream != null)
                {
                    sr.Stream.Dispose();
                }
            };
            resultatStreaming.Br = new SimpleBusinessResult();
            try
            {
                var serializer = new DataContractSerializer(typeof(ParametreVariableV1));
                // ReadObject consumes the request stream. The as-cast yields null for any other
                // object type, and the next check turns that into an ArgumentException that is not
                // caught here.
                var param = serializer.ReadObject(streamChargerListeVariable.InStream) as ParametreVariableV1;
                if(param == null)
                {
                    throw new ArgumentException("Le StreamParameters doit contenir un ParametreVariableV1 dans le stream", nameof(streamChargerListeVariable));
                }

                ServiceContext.Current.CopyFromExternalContext(param.Context);
                // In FAH mode the service is skipped, and this freshly created result is what the
                // check below examines.
                var brVariableRetournes = new BusinessResult<List<Variable>>();
                // Forcer la non-demande des valeurs externes (API) en mode FAH
                if (!Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                {
                    brVariableRetournes = new ValDicoService().ChargerListeVariable(param.ListeDictionnaire);
                }

                var srVariables = new SimpleBusinessResult<List<VariableV1>>();
                if (brVariableRetournes.IsSuccess && brVariableRetournes.Value != null)
                {
                    // Convertir les variables métier en Variable externe
                    srVariables.Value = new List<VariableV1>();
                    foreach (var variable in brVariableRetournes.Value)
                    {
                        var variableExt = new VariableV1();
                        variableExt.Code = variable.Code;
                        variableExt.CodeDictionnaire = variable.CodeDico;
                        variableExt.Libelle = variable.Structure.Libelle;
                        // Each internal TypeVariable maps to the V1 member of the same name; any
                        // other value becomes TypeVariableV1.Aucun.
                        switch (variable.Structure.TypeVariable)
                        {
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.N:
                                variableExt.TypeVariable = TypeVariableV1.N;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.M:
                                variableExt.TypeVariable = TypeVariableV1.M;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.S:
                                variableExt.TypeVariable = TypeVariableV1.S;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Dt:
                                variableExt.TypeVariable = TypeVariableV1.Dt;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.Do:
                                variableExt.TypeVariable = TypeVariableV1.Do;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.W:
                                variableExt.TypeVariable = TypeVariableV1.W;
                                break;
                            case Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable.L:
                                variableExt.TypeVariable = TypeVariableV1.L;
                                break;
                            default:
                                variableExt.TypeVariable = TypeVariableV1.Aucun;
                                break;
                        }
                        variableExt.TypeListe = variable.Structure.Liste;
                        variableExt.Format = variable.Structure.Format != null ? ((decimal?)variable.Structure.Format) : null;
                        srVariables.Value.Add(variableExt);
                    }
                }
                else
                {
                    // A failed or empty load is not sent as a fault. The localized message from
                    // ApplicationResources travels inside the serialized payload, while
                    // resultatStreaming.Br stays as created.
                    srVariables.ErrorMessage = ApplicationResources.Instance.GetString("ComptaGenerale.AccesValeursDico.Erreurs.ErreurRecuperationVariable");
                }

                //Sérialisation de d'une instance de SimpleBusinessResult directement dans le stream
                var streamBusinessResult = new MemoryStream();
                var serializerBusinessResult = new DataContractSerializer(typeof(SimpleBusinessResult<List<VariableV1>>));
                serializerBusinessResult.WriteObject(streamBusinessResult, srVariables);
                // WriteObject leaves the position at the end, so it is rewound to 0; without this
                // the transport would read an empty stream.
                streamBusinessResult.Position = 0;
                resultatStreaming.Stream = streamBusinessResult;
                return resultatStreaming;
            }
            finally
            {
                // Runs on every path, including the ArgumentException. The null-conditional
                // operators tolerate a missing parameter or input stream.
                streamChargerListeVariable?.InStream?.Dispose();
            }
        }

        #endregion
    }
}
