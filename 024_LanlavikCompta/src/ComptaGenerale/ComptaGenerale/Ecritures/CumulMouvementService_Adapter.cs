using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Stub de serveur pour l'objet de service ICumulMouvementService
    /// </summary>
    public class CumulMouvementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICumulMouvementService>, ICumulMouvementServiceDynamic_ForWCF
    {
        #region methods

        ///<summary>
        ///Lance la récupération des écritures de la comptabilité générale pour un poste contrat
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="listeIntervCptInclus">Liste des intervalles des comptes à exporter</param>
        ///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
        ///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
        {
            // This stub faces the other way from the adapter: it implements
            // ICumulMouvementServiceDynamic_ForWCF and forwards to an ICumulMouvementService.
            // BeforeCall runs once per incoming call.
            BeforeCall("LanceRecuperationCumulMouvementContrat");
            // Number of failed attempts. OnExceptionCall sees 0 on the first failure.
            int retry = 0;
            // The finally makes AfterCall run once for each BeforeCall, on return and on rethrow
            // alike.
            try
            {
                // Ends only when a call returns or OnExceptionCall refuses a retry, so
                // OnExceptionCall alone bounds the attempts.
                while (true)
                {
                    try
                    {
                        // The forwarded call is inside the try, so each of its exceptions is
                        // offered to OnExceptionCall.
                        return InnerInterface.LanceRecuperationCumulMouvementContrat(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeTypeJnlExclus, tailleCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, retry))
                        {
                            retry++;
                            // Nothing follows the try/catch in the loop body, so the loop would
                            // start a new attempt without this continue as well.
                            continue;
                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LanceRecuperationCumulMouvementContrat");
            }
        }

        ///<summary>
        ///Lance la récupération des écritures de la comptabilité générale pour un poste emprunt
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="listeIntervCptInclus">Liste des intervalles des comptes à inclure</param>
        ///<param name="listeIntervCptExclus">Liste des comptes à exclure</param>
        ///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
        ///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementEmprunt(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<System.Int16> listeIntervCptExclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
        {
            BeforeCall("LanceRecuperationCumulMouvementEmprunt");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments pass in signature order. The three lists have distinct element
                        // types, but dateDebut and dateFin could be swapped without a compile
                        // error.
                        return InnerInterface.LanceRecuperationCumulMouvementEmprunt(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeIntervCptExclus, listeTypeJnlExclus, tailleCompte);
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry rule: true counts the failure and tries again, false
                        // rethrows.
                        if (OnExceptionCall(ex, retry))
                        {
                            retry++;
                            continue;
                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per incoming call, however many attempts were made.
                AfterCall("LanceRecuperationCumulMouvementEmprunt");
            }
        }

        ///<summary>
        ///Recuperation du cumul mensuel d'un compte pour N mois 
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="compte">Numéro du compte</param>
        ///<param name="numero">
        ///Numéro du compte auxiliaire ou Numéro de l'analytique
        ///"?####" => exclure spécifique, "#####" au
        ///"[a-b]" => puis spécifique, "####?" => LIKE
        ///Aucun critère => Inclure tous les numéros
        ///</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="typeJournauxExclus">Journaux à ne pas prendre en compte</param>
        ///<param name="gererNumerosVides">Indicateur permettant de prendre en compte les numéros analytiques ou auxiliaire si le numéro est vide</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMensuel>> LanceRecuperationCumulMensuel(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.String compte, System.String numero, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> typeJournauxExclus, System.Boolean gererNumerosVides)
        {
            BeforeCall("LanceRecuperationCumulMensuel");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The dates come before compte and numero, whatever order the parameter
                        // notes use. Both pairs share a type, so a swap within either pair would
                        // compile.
                        return InnerInterface.LanceRecuperationCumulMensuel(dossierId, dateDebut, dateFin, compte, numero, typeJournauxExclus, gererNumerosVides);
                    }
                    catch (System.Exception ex)
                    {
                        // Each new attempt passes the same arguments again.
                        if (OnExceptionCall(ex, retry))
                        {
                            retry++;
                            continue;
                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LanceRecuperationCumulMensuel");
            }
        }

        ///<summary>
        ///Lance la récupération des soldes des écritures de la comptabilité générale
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="listeIntervCptInclus">Liste des intervalles des comptes à exporter</param>
        ///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
        ///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>
        public virtual Lanlavik.Data.BusinessResult<System.Decimal> LanceRecuperationSoldeCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
        {
            BeforeCall("LanceRecuperationSoldeCumulMouvementContrat");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Returns a single Decimal total rather than a list.
                        return InnerInterface.LanceRecuperationSoldeCumulMouvementContrat(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeTypeJnlExclus, tailleCompte);
                    }
                    catch (System.Exception ex)
                    {
                        // Two failures then a success give three attempts, with retry passed as 0
                        // then 1.
                        if (OnExceptionCall(ex, retry))
                        {
                            retry++;
                            continue;
                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Matches the BeforeCall name above; rename both together.
                AfterCall("LanceRecuperationSoldeCumulMouvementContrat");
            }
        }
        #endregion
    }
}
