/*
 * Implements IFicheEntrepriseService over the SingleChannelCaller held by SingleChannelProxyBase.
 * Instead of calling a typed interface, each method packs its arguments into
 * SingleChannelCallParameter objects and invokes CallMethod with the contract type
 * IFicheEntrepriseService and the method name as a string, then casts the returned value to the
 * declared result type. The surrounding pattern is the same as in the adapters: BeforeCall, a
 * retry loop governed by OnExceptionCall and the zero-based attempt number, and AfterCall in a
 * finally block. Method names and argument lists travel as data, so the compiler does not check
 * them against the contract. The string, the parameter order and the declared types have to be
 * kept in step with IFicheEntrepriseService by hand.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.General.Tiers;

    // Defines a service's proxy. Here, its purpose is to have a single channel.
    public class IFicheEntrepriseService_Proxy:Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IFicheEntrepriseService
    {
        /// <summary>
        /// Hands caller, serviceProvider and clientContext to SingleChannelProxyBase unchanged; the
        /// class declares no fields of its own.
        /// </summary>
        public IFicheEntrepriseService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller,Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            :base(caller,serviceProvider, clientContext)
        {
            
        }
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntrepriseParCodeDossier(System.String codeDossier)
        {
            // Outside the try: if BeforeCall throws, no call is attempted and AfterCall does not
            // run.
            this.BeforeCall("ChargerEntrepriseParCodeDossier");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ___result;
            
            try
            {
                // Loops until a call returns or OnExceptionCall returns false. i starts at 0, so
                // if two attempts fail and OnExceptionCall accepts both (i = 0, then i = 1), the
                // third attempt runs with i = 2.
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // Built inside the loop, so each attempt gets a fresh parameter object.
                        // The type recorded is the declared typeof(System.String), not taken from
                        // the value, so a null codeDossier is still passed together with its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        
                        // The explicit cast runs inside the try. A reply of the wrong type raises
                        // InvalidCastException, which reaches OnExceptionCall like any other
                        // failure, and a null reply passes the cast and is returned as null.
                        ___result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise>)(this.CallMethod(typeof(IFicheEntrepriseService), "ChargerEntrepriseParCodeDossier", pr0)));
                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                this.AfterCall("ChargerEntrepriseParCodeDossier");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ChargerEntreprise(System.Guid entrepriseId, System.Guid idDossier, System.Guid idExercice)
        {
            this.BeforeCall("ChargerEntreprise");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise> ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // One parameter per argument, in contract order: entrepriseId, idDossier,
                        // idExercice. All three carry typeof(System.Guid), so only their position
                        // tells them apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        
                        // pr0, pr1 and pr2 go to CallMethod in that order; reordering them here
                        // would swap the identifiers without any compile error.
                        ___result = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise>)(this.CallMethod(typeof(IFicheEntrepriseService), "ChargerEntreprise", pr0, pr1, pr2)));
                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                // Called once per invocation even when several attempts were made.
                this.AfterCall("ChargerEntreprise");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerEntreprise(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieAjoute, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieModifie, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieSupprime, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationAjoute, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationModifie, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation> listeParticipationSupprime, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementModifie, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> listeEtablissementSupprime, System.Guid idDossier, System.Guid idExercice)
        {
            this.BeforeCall("EnregistrerEntreprise");
            Lanlavik.Data.BusinessResult ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        // The eleven parameters pr0 to pr10 mirror the signature in order. Each is
                        // rebuilt on every attempt from the same arguments, so a retry sends the
                        // same entreprise and the same list references again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entreprise, typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Each list is wrapped with its declared generic type, which keeps the
                        // type available even when the list argument is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieAjoute, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieModifie, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeAssocieSupprime, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParticipationAjoute, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParticipationModifie, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParticipationSupprime, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Participation>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEtablissementModifie, typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeEtablissementSupprime, typeof(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The two Guid identifiers come last, as pr9 and pr10, after all nine
                        // entity arguments.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        
                        // The reply is cast to the non-generic BusinessResult here, whereas the
                        // two Charger methods expect BusinessResult<Entreprise>.
                        ___result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IFicheEntrepriseService), "EnregistrerEntreprise", pr0, pr1, pr2, pr3, pr4, pr5, pr6, pr7, pr8, pr9, pr10)));
                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        // OnExceptionCall is the only bound on retries for this save, and every
                        // true answer resends all eleven parameters.
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                this.AfterCall("EnregistrerEntreprise");
            }
        }
    }
}
