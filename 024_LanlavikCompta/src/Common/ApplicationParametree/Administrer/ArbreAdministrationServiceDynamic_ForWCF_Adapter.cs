/*
 * Serves IArbreAdministrationService by calling the same-named method on the
 * IArbreAdministrationServiceDynamic_ForWCF channel that ServiceProxyBase exposes as
 * InnerInterface. Arguments pass through unchanged, and the BusinessResult comes back untouched.
 * Every method follows one fixed sequence. BeforeCall is called with the method's name. A loop
 * then calls the channel, and after each thrown exception asks OnExceptionCall whether to try
 * again, rethrowing once it answers false. AfterCall is called with the same name from a finally
 * block. The adapter holds no fields of its own; its constructor hands all four arguments to the
 * base, and the only per-call value is a local failure counter.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe d'adaptation d'un service NON Transactionnel (wcf) en service legacy
    /// </summary>
    public class ArbreAdministrationServiceDynamic_ForWCF_Adapter 
		: Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IArbreAdministrationServiceDynamic_ForWCF>, IArbreAdministrationService, Lanlavik.ServiceModel.IServiceBase
    {

        #region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ArbreAdministrationServiceDynamic_ForWCF_Adapter"/>.
		/// </summary>
		/// <param name="endpointConfigurationName">Identifiant de la configuration.</param>
		/// <param name="wcfFileConfig">Spécifie le nom du fichier permettant d'utiliser un autre source de configuration que le fichier de configuration (exe.config).</param>
		/// <param name="context">Contexte d'appel.</param>
		/// <param name="serviceProvider">Provider du service instancié, pour permettre l'instanciation des services dynamiques.</param>
		public ArbreAdministrationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

		
		#endregion

        #region IArbreAdministrationServiceDynamic_ForWCF

        #region ObtenirProcessusIdPourArbreId
        /// <summary>
        /// Forwards the tree id, perimeter version id and the nullable versionId, null included,
        /// and returns the channel's BusinessResult&lt;Guid&gt; as it arrives. This method is the
        /// reference for the retry sequence that every method below repeats word for word.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirProcessusIdPourArbreId(System.Guid arbreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            // BeforeCall runs once per public call, before the try is entered and outside the
            // retry loop. A call that fails twice and then succeeds still makes a single
            // BeforeCall with this name.
            this.BeforeCall("ObtenirProcessusIdPourArbreId");
            // Counts the failures already seen by this call. Because it is local, each call starts
            // at zero, and concurrent calls on one instance never share it.
            int countError = 0;
            // This outer try exists so that the finally below covers every exit: a normal return,
            // a rethrow, or an exception raised by OnExceptionCall itself.
            try
            {
                // The loop has no limit of its own. It ends only by returning a result or by
                // letting an exception escape, so the number of attempts is decided entirely by
                // OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Only thrown exceptions reach the retry logic. A BusinessResult that
                        // reports a business error is returned at once and never retried. Each
                        // attempt sends the same argument references again.
                        return base.InnerInterface.ObtenirProcessusIdPourArbreId(arbreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the exception and the number of earlier
                        // failures: 0 on the first, 1 on the second. Example: attempts one and two
                        // throw and both answers are true, then attempt three succeeds.
                        // OnExceptionCall is called with 0 and then 1, and the method returns the
                        // third attempt's result.
                        if (this.OnExceptionCall(ex, countError))
                        {
                            // Raised only when a retry is granted, so the next value handed to
                            // OnExceptionCall equals the number of retries already made.
                            countError++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the channel's failure, not a new exception raised
                        // here.
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once per public call, after the last attempt, whether the call
                // returned or threw. Keeping it in finally pairs it with the single BeforeCall
                // above.
                this.AfterCall("ObtenirProcessusIdPourArbreId");
            }
        }

		#endregion

		#region ObtenirListeParamArbreIdProcessusModifiable
        /// <summary>
        /// Forwards the perimeter ids as the same IList reference on every attempt. The adapter
        /// checks neither null nor emptiness; whatever the caller passes reaches the channel as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeParamArbreIdProcessusModifiable(System.Collections.Generic.IList<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeParamArbreIdProcessusModifiable");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamArbreIdProcessusModifiable(listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamArbreIdProcessusModifiable");
            }
        }

		#endregion
		
		#region ObtenirParamArbre
        /// <summary>
        /// Takes the perimeters as an IEnumerable of VuePerimetre. The adapter never enumerates it
        /// and hands the same object to the channel on each attempt, so a lazily built sequence is
        /// passed along unevaluated.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParamArbre> ObtenirParamArbre(System.Guid arbreId,System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            // BeforeCall sits before the try, so if BeforeCall itself throws, the finally is never
            // entered and no AfterCall is made for this call.
            this.BeforeCall("ObtenirParamArbre");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirParamArbre(arbreId,listePerimetre,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall throws, its exception replaces the one being handled
                        // and leaves the method; the finally still runs, so AfterCall is made.
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirParamArbre");
            }
        }

		#endregion
		
		#region VerifierSuppressionArbre
        /// <summary>
        /// Unlike most read methods here, this one takes no versionId argument; it forwards only
        /// the tree id, the perimeter list and perimetreVersionId, and returns a
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierSuppressionArbre(System.Guid arbreId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId)
        {
            this.BeforeCall("VerifierSuppressionArbre");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The return inside the inner try leaves both the loop and the method. It
                        // passes through the outer finally, so AfterCall runs after the channel's
                        // value has been obtained.
                        return base.InnerInterface.VerifierSuppressionArbre(arbreId,listePerimetreId,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        // An exception rethrown here leaves through the outer try. The catch above
                        // does not see it again, because it is raised from the catch block and not
                        // from the inner try body.
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierSuppressionArbre");
            }
        }

		#endregion
		
		#region EnregistrerListeParamArbre
        /// <summary>
        /// Sends a whole batch of tree changes in one channel call: the added, modified and deleted
        /// trees, the control data to add and remove keyed by Guid, the display-name and
        /// characteristic overrides, and the authorised perimeters. A granted retry resends all ten
        /// arguments together.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamArbre(System.Guid menuId,System.Collections.Generic.IList<ParamArbre> listeArbreAjoute,System.Collections.Generic.IList<ParamArbre> listeArbreModifie,System.Collections.Generic.IList<ParamArbre> listeArbreSupprime,System.Collections.Generic.Dictionary<System.Guid,System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleAjoute,System.Collections.Generic.Dictionary<System.Guid,System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleSupprime,System.Collections.Generic.IEnumerable<NomAffiche> listeNomAfficheSurcharge,System.Collections.Generic.Dictionary<System.Guid,ParamArbreCaracteristique> listeArbreCaracteristiqueSurcharge,System.Collections.Generic.List<System.Guid> listePerimetreIdAutorise,System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeParamArbre");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments follow the signature's order. Several share a type, such as
                        // the two control-data dictionaries or the three ParamArbre lists, so
                        // swapping two of them would still compile; the order must be checked by
                        // hand whenever the signature changes.
                        return base.InnerInterface.EnregistrerListeParamArbre(menuId,listeArbreAjoute,listeArbreModifie,listeArbreSupprime,listeDonneeControleAjoute,listeDonneeControleSupprime,listeNomAfficheSurcharge,listeArbreCaracteristiqueSurcharge,listePerimetreIdAutorise,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeParamArbre");
            }
        }

		#endregion
		
		#region ObtenirBrancheMereIdDuGroupe
        /// <summary>
        /// Forwards brancheId with the perimeter list, version id and nullable versionId, and
        /// returns the channel's BusinessResult&lt;Guid&gt; unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirBrancheMereIdDuGroupe(System.Guid brancheId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirBrancheMereIdDuGroupe");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirBrancheMereIdDuGroupe(brancheId,listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirBrancheMereIdDuGroupe");
            }
        }

		#endregion
		
		#region ObtenirListeParamArbreSimplifiePourListePerimId
        /// <summary>
        /// Being virtual, like every method here, this method can be overridden to wrap or replace
        /// the retry sequence for this one operation. Its List&lt;ParamArbreSimplifie&gt; result is
        /// returned by reference and is neither copied nor filtered here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourListePerimId(System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamArbreSimplifiePourListePerimId(listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamArbreSimplifiePourListePerimId");
            }
        }

		#endregion
		
		#region ObtenirListeParamArbreSimplifiePourMenuId
        /// <summary>
        /// Same shape as the previous method, with menuId added in first position; it is forwarded
        /// there in the same order to the channel.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourMenuId(System.Guid menuId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeParamArbreSimplifiePourMenuId");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamArbreSimplifiePourMenuId(menuId,listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamArbreSimplifiePourMenuId");
            }
        }

		#endregion
		
		#region ObtenirListeParamBrancheDansArbrePourBrancheId
        /// <summary>
        /// The perimeter list is named listePerimetreAutoriseId here, but it occupies the same
        /// second position as listePerimetreId in the sibling methods and is forwarded in that
        /// position.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBrancheDansArbre>> ObtenirListeParamBrancheDansArbrePourBrancheId(System.Guid brancheId,System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamBrancheDansArbrePourBrancheId(brancheId,listePerimetreAutoriseId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamBrancheDansArbrePourBrancheId");
            }
        }

		#endregion
		
		#region ObtenirListeParamBrancheFille
        /// <summary>
        /// Forwards three bool switches unchanged: estAvecConteneur, afficherBrancheSupprimeSTD and
        /// afficherBrancheDeParentSupprime. The adapter supplies no defaults, so each caller must
        /// set all three.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBranche>> ObtenirListeParamBrancheFille(System.Guid arbreId,System.Guid brancheMereId,bool estAvecConteneur,bool afficherBrancheSupprimeSTD,bool afficherBrancheDeParentSupprime,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeParamBrancheFille");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeParamBrancheFille(arbreId,brancheMereId,estAvecConteneur,afficherBrancheSupprimeSTD,afficherBrancheDeParentSupprime,listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeParamBrancheFille");
            }
        }

		#endregion
		
		#region ObtenirParamBranche
        /// <summary>
        /// Here estAvecConteneur comes after the perimeter list and is followed by
        /// estAvecCaracteristique, a different position from ObtenirListeParamBrancheFille. Code
        /// moved between the two must not rely on argument order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParamBranche> ObtenirParamBranche(System.Guid arbreId,System.Guid brancheId,System.Collections.Generic.List<System.Guid> listePerimetreId,bool estAvecConteneur,bool estAvecCaracteristique,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirParamBranche");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirParamBranche(arbreId,brancheId,listePerimetreId,estAvecConteneur,estAvecCaracteristique,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirParamBranche");
            }
        }

		#endregion

		#region VerifierBranchePresenceMultiple
		/// <summary>
		/// Returns BusinessResult&lt;bool&gt;. The answer is passed back whatever its value; a
		/// false result ends the call normally, and only an exception from the channel enters the
		/// retry path.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> VerifierBranchePresenceMultiple(System.Guid brancheId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("VerifierBranchePresenceMultiple");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierBranchePresenceMultiple(brancheId,listePerimetreId,perimetreVersionId,versionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierBranchePresenceMultiple");
			}
		}
		#endregion
		
		#region VerifierExistenceBrancheCibleEtSourceDansArbre
        /// <summary>
        /// Takes the target and source branch ids as two Guids in a row, cible first, and forwards
        /// them in that order. Swapping them at a call site compiles, but sends a different
        /// question.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistenceBrancheCibleEtSourceDansArbre(System.Guid brancheIdCible,System.Guid brancheIdSource,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifierExistenceBrancheCibleEtSourceDansArbre(brancheIdCible,brancheIdSource,listePerimetreId,perimetreVersionId,versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistenceBrancheCibleEtSourceDansArbre");
            }
        }

		#endregion

		#region VerifierExistenceBrancheDansArbre
		/// <summary>
		/// Returns a non-generic BusinessResult, so the outcome rests only on that object's own
		/// state. The adapter never reads it and treats any returned result as success.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult VerifierExistenceBrancheDansArbre(System.Guid brancheId,System.Guid paramArbreId,System.Guid arbreOrigineId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("VerifierExistenceBrancheDansArbre");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierExistenceBrancheDansArbre(brancheId,paramArbreId,arbreOrigineId,listePerimetreId,perimetreVersionId,versionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierExistenceBrancheDansArbre");
			}
		}
		#endregion

		#region AjouterParamBranche
        /// <summary>
        /// paramArbreSourceId is nullable here and is forwarded as given, null included.
        /// AjouterParamBrancheAuContenu below takes a non-nullable source tree id instead.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterParamBranche(ParamBranche paramBrancheAAjouter,System.Guid paramArbreCibleId,System.Nullable<System.Guid> paramArbreSourceId,System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreIdCible,System.Guid perimetreVersionId)
        {
            this.BeforeCall("AjouterParamBranche");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // For this write, a granted retry sends the same ParamBranche object and
                        // the same lists again. The adapter cannot tell whether a failed earlier
                        // attempt left any change behind; that judgement lies with OnExceptionCall
                        // alone.
                        return base.InnerInterface.AjouterParamBranche(paramBrancheAAjouter,paramArbreCibleId,paramArbreSourceId,listeArbreIdUtilisantBranche,listePerimetreId,perimetreIdCible,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterParamBranche");
            }
        }

		#endregion
		
		#region AjouterParamBrancheAuContenu
        /// <summary>
        /// Has the same arguments as AjouterParamBranche, plus estAvecSousBranche placed right
        /// after the source tree id, and a source id that cannot be null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterParamBrancheAuContenu(ParamBranche paramBrancheAAjouter,System.Guid paramArbreCibleId,System.Guid paramArbreSourceId,bool estAvecSousBranche,System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreIdCible,System.Guid perimetreVersionId)
        {
            this.BeforeCall("AjouterParamBrancheAuContenu");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AjouterParamBrancheAuContenu(paramBrancheAAjouter,paramArbreCibleId,paramArbreSourceId,estAvecSousBranche,listeArbreIdUtilisantBranche,listePerimetreId,perimetreIdCible,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterParamBrancheAuContenu");
            }
        }

		#endregion
		
		#region DupliquerParamBranche
        /// <summary>
        /// Forwards nine arguments in signature order: the ParamBranche, five Guids for the origin
        /// version, origin tree, destination tree and destination perimeter, the avecSousBranche
        /// flag, two lists, and the version id. The compiler cannot tell the Guids apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerParamBranche(ParamBranche paramBrancheADupliquer,System.Guid versionOrigineId,System.Guid paramArbreOrigineId,System.Guid paramArbreDestinationId,System.Guid perimetreDestinationId,bool avecSousBranche,System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId)
        {
            this.BeforeCall("DupliquerParamBranche");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DupliquerParamBranche(paramBrancheADupliquer,versionOrigineId,paramArbreOrigineId,paramArbreDestinationId,perimetreDestinationId,avecSousBranche,listeArbreIdUtilisantBranche,listePerimetreId,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DupliquerParamBranche");
            }
        }

		#endregion

		#region DeplacerBranche
		/// <summary>
		/// Forwards the branch to move, the tree id, the list of trees that use the branch and the
		/// perimeter list. A retry passes the same ParamBranche instance again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult DeplacerBranche(ParamBranche paramBrancheADeplacer,System.Guid paramArbreId,System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId)
		{
			this.BeforeCall("DeplacerBranche");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.DeplacerBranche(paramBrancheADeplacer,paramArbreId,listeArbreIdUtilisantBranche,listePerimetreId,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DeplacerBranche");
			}
		}
		#endregion
		
		#region ModifierListeParamBranche
		/// <summary>
		/// Sends the modified branches together with their modified characteristics, held in a
		/// dictionary keyed by Guid whose values are sequences. listePerimetreId is an IEnumerable
		/// here rather than a List.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierListeParamBranche(System.Guid arbreId,System.Collections.Generic.IEnumerable<ParamBranche> listeParamBrancheModifie,System.Collections.Generic.Dictionary<System.Guid,System.Collections.Generic.IEnumerable<ParamCaracteristiqueBranche>> listeParamCaracteristiqueBrancheModif,System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId,System.Guid perimetreVersionId)
		{
			this.BeforeCall("ModifierListeParamBranche");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ModifierListeParamBranche(arbreId,listeParamBrancheModifie,listeParamCaracteristiqueBrancheModif,listePerimetreId,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierListeParamBranche");
			}
		}
		#endregion
		
		#region ModifierCaracteristiqueBranche
		/// <summary>
		/// Takes a single perimetreBrancheId Guid in place of the perimeter list that most methods
		/// here receive, and forwards it between the characteristic list and the version id.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierCaracteristiqueBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche,System.Guid perimetreBrancheId,System.Guid perimetreVersionId)
		{
			this.BeforeCall("ModifierCaracteristiqueBranche");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ModifierCaracteristiqueBranche(listeParamCaracteristiqueBranche,perimetreBrancheId,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierCaracteristiqueBranche");
			}
		}
		#endregion

		#region ModifierNomBranche
		/// <summary>
		/// Takes the VuePerimetre objects as a List, while ObtenirParamArbre accepts them as an
		/// IEnumerable. The adapter passes either one straight through.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierNomBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche,System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre,System.Guid perimetreVersionId)
		{
			this.BeforeCall("ModifierNomBranche");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ModifierNomBranche(listeParamCaracteristiqueBranche,listePerimetre,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ModifierNomBranche");
			}
		}
		#endregion

		#region SupprimerBranche
		/// <summary>
		/// perimetreUtilisateurId is a separate Guid placed after the perimeter list and before the
		/// version id. Keeping that order matters, because the neighbouring arguments are Guids
		/// too.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerBranche(System.Guid paramBrancheId,System.Collections.Generic.List<System.Guid> listeParamArbreId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreUtilisateurId,System.Guid perimetreVersionId)
		{
			this.BeforeCall("SupprimerBranche");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimerBranche(paramBrancheId,listeParamArbreId,listePerimetreId,perimetreUtilisateurId,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerBranche");
			}
		}
		#endregion

		#region EnregistrerCaracteristiqueBranche
       /// <summary>
       /// Sends the owning branch and its three characteristic lists, to add, to modify and to
       /// delete, in one call, so a retry resends all three lists at once.
       /// </summary>
       public virtual Lanlavik.Data.BusinessResult EnregistrerCaracteristiqueBranche(ParamBranche paramBranche,System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAAjouter,System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAModifier,System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheASupprimer,System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerCaracteristiqueBranche");
            int countError = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerCaracteristiqueBranche(paramBranche,listeParamCaracteristiqueBrancheAAjouter,listeParamCaracteristiqueBrancheAModifier,listeParamCaracteristiqueBrancheASupprimer,perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, countError))
                        {
                            countError++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerCaracteristiqueBranche");
            }
        }

		#endregion

		#region ObtenirListeParamLogo
		/// <summary>
		/// The perimeter list is named perimetreId here, though it is a List&lt;Guid&gt; like
		/// listePerimetreId elsewhere. It is forwarded in first position.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamLogo>> ObtenirListeParamLogo(System.Collections.Generic.List<System.Guid> perimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("ObtenirListeParamLogo");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeParamLogo(perimetreId,perimetreVersionId,versionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeParamLogo");
			}
		}
		#endregion

		#region EnregistrerListeLogo
		/// <summary>
		/// Saves logos as three lists, added, modified and deleted, in a single channel call. No
		/// perimeter list is sent, only perimetreVersionId.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeLogo(System.Collections.Generic.IList<ParamLogo> listeLogoAjout,System.Collections.Generic.IList<ParamLogo> listeLogoModif,System.Collections.Generic.IList<ParamLogo> listeLogoSupp,System.Guid perimetreVersionId)
		{
			this.BeforeCall("EnregistrerListeLogo");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerListeLogo(listeLogoAjout,listeLogoModif,listeLogoSupp,perimetreVersionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeLogo");
			}
		}
		#endregion
		
		#region VerifierPresenceBrancheDansArbre
		/// <summary>
		/// Forwards a tree id with the perimeters and both version ids, and returns
		/// BusinessResult&lt;bool&gt; exactly as received.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> VerifierPresenceBrancheDansArbre(System.Guid paramArbreId,System.Collections.Generic.List<System.Guid> listePerimetreId,System.Guid perimetreVersionId,System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("VerifierPresenceBrancheDansArbre");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierPresenceBrancheDansArbre(paramArbreId,listePerimetreId,perimetreVersionId,versionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierPresenceBrancheDansArbre");
			}
		}
		#endregion

		#region ObtenirListeNomArbreAvecDoublonsApresDeplacement
		/// <summary>
		/// Forwards the branch to move, its target parent branch and the current tree id, followed
		/// by the usual perimeter and version arguments. The channel's list of names comes back as
		/// strings, untouched.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> ObtenirListeNomArbreAvecDoublonsApresDeplacement(System.Guid brancheADeplacerId
			,System.Guid brancheMereId
			,System.Guid arbreIdEnCours
			,System.Collections.Generic.List<System.Guid> listePerimetreId
			,System.Guid perimetreVersionId
			,System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
			int countError = 0;
			try
			{
				while (true)
				{
					try
					{
						// The six arguments keep the order of the signature above; the three
						// leading Guids share a type, so their positions are the only thing that
						// tells them apart.
						return base.InnerInterface.ObtenirListeNomArbreAvecDoublonsApresDeplacement(brancheADeplacerId,brancheMereId,arbreIdEnCours,listePerimetreId,perimetreVersionId,versionId);
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, countError))
						{
							countError++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// Closes the last operation with the same AfterCall pairing as every other method.
				// A new operation added to this adapter must repeat the full BeforeCall, loop and
				// finally sequence to behave like the rest.
				this.AfterCall("ObtenirListeNomArbreAvecDoublonsApresDeplacement");
			}
		}
		#endregion

		#endregion
	}
}
