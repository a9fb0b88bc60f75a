using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using System;

namespace Lanlavik.CFGIP.General.Sms
{
    static class ParametrageSmsDalSql
    {
        /// <summary>
        /// Enregistre les paramètres de l'interface des SMS.
        /// </summary>
        /// <param name="parametres">La valeur des paramètres.</param>
        /// <returns>Vrai, si l'enregistrement c'est bien passé.</returns>
        static internal BusinessResult EnregistreParametresSms(ParametersIP parametres)
        {
            BusinessResult businessResult = new BusinessResult();

            using (var conn = new CFGIP.Common.CFGIPDataAccessSession(businessResult))
            {
                // Si le paramètre est non null, on crée le nouveau paramètrage, puis on met à jour le lien dans la table des Paramètres.
                if (parametres != null)
                {
                    // Crée le nouvel enregistrement dans la base de donnée s'il y a des paramètres à modifier.
                    var result = ParameterStorageAccessor.CreateParameter(parametres.ConceptProperty, parametres.ConceptValue, parametres.Properties);
                    businessResult.Merge(result);
                    if (result.IsSuccess)
                    {
                        // Met à jour la table des Paramètres avec l'identifiant du paramétrage SMS.
                        using (DataAccessCommand command = conn.CreateSqlCommand("UPDATE CFGIP.Parametre SET ParametrageSmsId=@ParametrageSmsId WHERE DomaineId=@DomaineId"))
                        {
                            command.SetParam("@ParametrageSmsId", result.Value);
                            command.SetParam("@DomaineId", ServiceContext.Current.DomainId);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    // S'il n'y a pas de paramètres cela revient à supprimer le paramétrage si un existe. Donc dans les données il n'apparaitrait plus de lien sur l'enregistrement.
                    // Récupère les identifiants des paramètres SMS à supprimer.
                    var resultId = ParameterStorageAccessor.GetParametersId("SMS");
                    businessResult.Merge(resultId);
                    if (resultId.IsSuccess)
                    {
                        // Supprime la correspondance Paramètres/Paramétrage SMS.
                        using (DataAccessCommand command = conn.CreateSqlCommand("UPDATE CFGIP.Parametre SET ParametrageSmsId=NULL WHERE DomaineId=@DomaineId"))
                        {
                            command.SetParam("@DomaineId", ServiceContext.Current.DomainId);
                            command.ExecuteNonQuery();
                        }

                        // Supprime les paramétrages pour chaque identifiant.
                        foreach (Guid id in resultId.Value)
                        {
                            var resultDelete = ParameterStorageAccessor.Delete(id);
                            businessResult.Merge(resultDelete);
                            if (!resultDelete.IsSuccess)
                            {
                                return businessResult;
                            }
                        }
                    }
                }

                if (businessResult.IsSuccess)
                {
                    conn.Complete();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Récupère les paramètres de l'interface des SMS.
        /// </summary>
        /// <returns>Les paramètres de l'interface des SMS.</returns>
        static internal BusinessResult<ParametersIP> LireParametresSms()
        {
            BusinessResult<ParametersIP> result = new BusinessResult<ParametersIP>();

            using (var conn = new CFGIP.Common.CFGIPDataAccessSession(result))
            {
                Guid? ParametrageId = null;

                using (DataAccessCommand command = conn.CreateSqlCommand("SELECT ParametrageSmsId FROM CFGIP.Parametre WHERE DomaineId=@DomaineId"))
                {
                    command.SetParam("@DomaineId", ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            ParametrageId = reader.GetNullableValue<Guid>("ParametrageSmsId");
                        }
                    }
                }

                if (ParametrageId.HasValue)
                {
                    BusinessResult<ParametersIP> resultGetParameters = ParameterStorageAccessor.GetParameters("SMS", ParametrageId.Value);
                    result.Merge(resultGetParameters);
                    if (resultGetParameters.IsSuccess)
                    {
                        result.Value = resultGetParameters.Value;
                    }
                }

                if (result.IsSuccess)
                {
                    conn.Complete();
                }
            }

            return result;
        }
    }
}
