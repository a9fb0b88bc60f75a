namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
	#region Using

	using System;
	using System.Collections.Generic;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	#endregion

	/// <summary>
	/// Proxy du service de préférence de paramètres d'échanges asynchrones poste-serveur
	/// </summary>
	public class ITransfertsPosteServeurPrefService_Proxy : SingleChannelProxyBase, ITransfertsPosteServeurPrefService
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="caller">Gestionnaire d'appel d'un service à contexte d'appel unique</param>
		/// <param name="serviceProvider">Fournisseur de service</param>
		/// <param name="clientContext">Contexte applicatif client</param>
		public ITransfertsPosteServeurPrefService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		
		#region ITransfertsPosteServeurPrefService Membres

		/// <summary>
		/// Charger la préférence demandée sous forme d'aggrégat
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <returns>Bloc de préférence</returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept)
		{
			// The call, count and retry rules are the same as in the adapter. The remote call goes
			// through CallMethod instead of an inner interface.
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The array is rebuilt on every attempt, so each retry gets a fresh one.
						// Its order must match the parameter order of the remote operation. Each
						// type is given explicitly because a null value, such as a null idConcept,
						// carries no type of its own.
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None) };
						// The operation name must match the one declared on the contract, not the
						// C# method name. Overloads share one C# name, but WCF needs a unique name
						// for each operation, so each overload sends its own string. The cast
						// happens inside the try, so a cast failure also goes through
						// OnExceptionCall.
						return (BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerAggregatPreferenceValeurContexte", _parameters);
					}
					catch (Exception ex)
					{
						// The count starts at 0 for the first failure, so the third failure passes
						// 2.
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						// A bare throw keeps the original exception and its stack trace.
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Charger la préférence demandée sous forme d'aggrégat
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="idMasque">Identifiant du masque de préférence</param>
		/// <returns>Bloc de préférence</returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque)
		{
			// This overload uses the same BeforeCall and AfterCall name as the two-argument
			// overload, so the pair cannot tell them apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// idMasque is declared as Nullable<Int32> so that a null mask still
						// travels with its declared type.
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idMasque, typeof(Nullable<System.Int32>), SingleChannelCallParameterModifier.None) };
						// The suffix "ContexteMasque" selects the overload that takes both a
						// context and a mask.
						return (BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerAggregatPreferenceValeurContexteMasque", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Charger valeur de préférence sous forme de synthèse
		/// </summary>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <returns>Synthèse préférence</returns>
		public virtual BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(string idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None) };
						// The single-argument overload uses the bare operation name. The other
						// synthesis overloads add Masque, Contexte or ContexteMasque.
						return (BusinessResult<CO_PrefTransfPS>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerSynthesePreferenceValeur", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger valeur de préférence sous forme de synthèse
		/// </summary>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="idMasque">Identifiant du masque de préférence</param>
		/// <returns>Synthèse préférence</returns>
		public virtual BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(string idConcept, int? idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idMasque, typeof(Nullable<System.Int32>), SingleChannelCallParameterModifier.None) };
						// The suffix "Masque" selects the overload that takes idConcept and
						// idMasque but no context.
						return (BusinessResult<CO_PrefTransfPS>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerSynthesePreferenceValeurMasque", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger valeur de préférence sous forme de synthèse
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <returns>Synthèse préférence</returns>
		public virtual BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None) };
						// The suffix "Contexte" selects the overload that takes a context but no
						// mask.
						return (BusinessResult<CO_PrefTransfPS>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerSynthesePreferenceValeurContexte", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Charger valeur de préférence sous forme de synthèse
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="idMasque">Identifiant du masque de préférence</param>
		/// <returns>Synthèse préférence</returns>
		public virtual BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idMasque, typeof(Nullable<System.Int32>), SingleChannelCallParameterModifier.None) };
						// The suffix "ContexteMasque" selects the overload that takes all three
						// arguments.
						return (BusinessResult<CO_PrefTransfPS>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerSynthesePreferenceValeurContexteMasque", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Enregistrer la valeur de préférence
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="entite">Valeur de préférence</param>
		/// <returns>Résultat de l'enregistrement</returns>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, CO_PrefTransfPS entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// entite comes last, after contexte and idConcept, matching the order of
						// the contract operation.
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(entite, typeof(CO_PrefTransfPS), SingleChannelCallParameterModifier.None) };
						// The three-argument save keeps the bare operation name. A retry resends
						// the same entite, so the save may reach the server more than once.
						return (BusinessResult)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "EnregistrerPreferenceValeur", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Enregistrer la valeur de préférence
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="idMasque">Identifiant du masque de préférence</param>
		/// <param name="entite">Valeur de préférence</param>
		/// <returns>Résultat de l'enregistrement</returns>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque, CO_PrefTransfPS entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// idMasque sits third and entite fourth. Swapping them would break the
						// match with "EnregistrerPreferenceValeurMasque".
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idMasque, typeof(Nullable<System.Int32>), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(entite, typeof(CO_PrefTransfPS), SingleChannelCallParameterModifier.None) };
						return (BusinessResult)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "EnregistrerPreferenceValeurMasque", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Obtenir le contexte de préférence à partir du masque
		/// </summary>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <param name="idMasque">Identifiant du masque de préférence</param>
		/// <returns>Contexte de préférence</returns>
		public virtual ContextePreference ObtenirContexte(string idConcept, int? idMasque)
		{
			this.BeforeCall("ObtenirContexte");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(idConcept, typeof(System.String), SingleChannelCallParameterModifier.None), 
							new SingleChannelCallParameter(idMasque, typeof(Nullable<System.Int32>), SingleChannelCallParameterModifier.None) };
						// The result is cast to ContextePreference itself, not to a
						// BusinessResult.
						return (ContextePreference)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ObtenirContexte", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirContexte");
			}
		}

		#endregion

		#region IPreferenceComptaService<PrefTransfertsPosteServeur> Membres

		/// <summary>
		/// Charger les données de la liste des préférences actives pour une catégorie
		/// </summary>
		/// <param name="idCategorie">Identifiant de la catégorie</param>
		/// <returns>Liste de préférences</returns>
		public virtual BusinessResult<List<PreferenceCompta<PrefTransfertsPosteServeur>>> ChargerListePreferenceCompta(Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Guid is a value type, so this parameter is never null.
						SingleChannelCallParameter[] _parameters = new SingleChannelCallParameter[] { 
							new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None) };
						// The operation name matches the C# method name because this member has no
						// overload.
						return (BusinessResult<List<PreferenceCompta<PrefTransfertsPosteServeur>>>)this.CallMethod(typeof(ITransfertsPosteServeurPrefService), "ChargerListePreferenceCompta", _parameters);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, i))
						{
							i++;
							continue;
						}

						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}

		#endregion
	}
}
