/*
 * Writes contact details (landline, mobile, fax, email, website) through the stored procedures
 * CFGIP.CoordonneeAjoute, CFGIP.CoordonneeModifie and CFGIP.CoordonneeSupprimer. Each method
 * builds a BusinessResult and passes it, with the caller's connection, to a
 * CFGIPDataAccessSession. The connection may be null, as the parameterless service overloads pass
 * it. The session is completed only if that same result is still successful after the command
 * runs. Every call takes its domain from ServiceContext.Current rather than from its arguments.
 * Single deletion reuses the list deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Accès aux données SqlClient des coordonnées
    /// </summary>   
    internal static class CoordonneesDalSql
    {
        /// <summary>
        /// Ajoute des coordonnées en base
        /// </summary>   
        internal static BusinessResult AjouteCoordonnee(Coordonnees coordonnee, ConnectBase connexion)
        {
            // The result is created before the session and handed to it, so the IsSuccess check
            // below reads the same object the session was built with.
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession cfgipSession = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand("CFGIP.CoordonneeAjoute"))
                {
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.Id.Name, coordonnee.Id);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephoneFixe.Name, coordonnee.TelephoneFixe);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephonePortable.Name, coordonnee.TelephonePortable);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephoneFax.Name, coordonnee.TelephoneFax);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.Email.Name, coordonnee.Email);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.SiteWeb.Name, coordonnee.SiteWeb);
                    // DomaineId comes from the current service context, not from the Coordonnees
                    // instance, so the row is written for the calling domain whatever the object
                    // holds.
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.DomaineId.Name, ServiceContext.Current.DomainId);

                    cmd.ExecuteNonQuery();
                }

                // Complete is reached only when the result is still successful after
                // ExecuteNonQuery; otherwise the session is disposed without it.
                if (result.IsSuccess)
                {
                    cfgipSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Met à jour des coordonnées en base
        /// </summary>   
        internal static BusinessResult ModifieCoordonnee(Coordonnees coordonnee, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession dataSession = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand cmd = dataSession.CreateStoredProcCommand("CFGIP.CoordonneeModifie"))
                {
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephoneFixe.Name, coordonnee.TelephoneFixe);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephonePortable.Name, coordonnee.TelephonePortable);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.TelephoneFax.Name, coordonnee.TelephoneFax);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.Email.Name, coordonnee.Email);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.SiteWeb.Name, coordonnee.SiteWeb);
                    // The Id of the existing coordinates is sent with the new values and the
                    // context domain id, as in AjouteCoordonnee.
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.Id.Name, coordonnee.Id);
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.DomaineId.Name, ServiceContext.Current.DomainId);

                    cmd.ExecuteNonQuery();
                }

                // As in AjouteCoordonnee, the session is completed only if the shared result
                // stayed successful.
                if (result.IsSuccess)
                {
                    dataSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprime des coordonnées en base
        /// </summary>   
        internal static BusinessResult SupprimeCoordonnee(Guid coordonneeId, ConnectBase connexion)
        {
            // The single id is wrapped in a one-element list, so id G becomes { G }, and single
            // and bulk deletion run the same stored procedure.
            return SupprimeListeCoordonnee(new List<Guid> { coordonneeId }, connexion);
        }

        /// <summary>
        /// Supprime une liste de coordonnées en base
        /// </summary>   
        internal static BusinessResult SupprimeListeCoordonnee(List<Guid> listeCoordonnee, ConnectBase connexion)
        {
            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession cfgipSession = new CFGIPDataAccessSession(connexion, result))
            {
                using (DataAccessCommand cmd = cfgipSession.CreateStoredProcCommand("CFGIP.CoordonneeSupprimer"))
                {
                    cmd.SetParam(DbDescription.CFGIP.Coordonnees.DomaineId.Name, ServiceContext.Current.DomainId);
                    // The whole list is bound under the single parameter name "listeCoordonnee",
                    // so all ids go to the procedure in one command rather than one call per id.
                    DalHelper.AffecteParametre(listeCoordonnee, "listeCoordonnee", cmd);

                    cmd.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    cfgipSession.Complete();
                }
            }

            return result;
        }
    }
}
