namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
	#region Using

	using System;
	using System.Collections.Generic;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.Preferences;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	#endregion

	/// <summary>
	/// Implémentation du service de préférence de paramètres d'échanges asynchrones poste-serveur
	/// </summary>
	public class TransfertsPosteServeurPrefService_Adapter : StandardServiceStubBase<ITransfertsPosteServeurPrefService>, ITransfertsPosteServeurPrefServiceDynamic_ForWCF
	{
		#region ITransfertsPosteServeurPrefService Membres

		/// <summary>
		/// Charger la préférence demandée sous forme d'aggrégat
		/// </summary>
		/// <param name="contexte">Contexte de préférence</param>
		/// <param name="idConcept">Identifiant du concept</param>
		/// <returns>Bloc de préférence</returns>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept)
		{
			// BeforeCall runs outside the try, so if it throws, AfterCall does not run. Once the
			// try is entered, the finally runs AfterCall exactly once, however many attempts were
			// made and whether the call returns or rethrows.
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			// Counts the failures already seen. The first failure passes 0 to OnExceptionCall and
			// the third passes 2.
			int i = 0;

			try
			{
				// This loop has no limit of its own. It ends only when the inner call returns or
				// when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
					}
					catch (Exception ex)
					{
						// When this returns true, the same arguments are sent again with the count
						// raised by one.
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
			// This uses the same name as the two-argument overload, so BeforeCall and AfterCall
			// cannot tell these overloads apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// A null idMasque is forwarded unchanged.
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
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
			// The retry rule is the same as above. Only the arguments forwarded to InnerInterface
			// differ.
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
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
			// This overload takes a mask but no context.
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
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
			// This overload takes a context but no mask.
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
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
			// This overload takes both a context and a mask.
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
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
			// A retry sends the same entite instance again, so a save can reach InnerInterface
			// more than once.
			this.BeforeCall("EnregistrerPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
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
			// This differs from the three-argument save only by idMasque, which is passed third,
			// before entite.
			this.BeforeCall("EnregistrerPreferenceValeur");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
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
			// Unlike the other members, this returns the context itself rather than a
			// BusinessResult, and the same retry rule applies.
			this.BeforeCall("ObtenirContexte");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ObtenirContexte(idConcept, idMasque);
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
			// This member belongs to the IPreferenceComptaService region and is keyed by category,
			// not by concept. It retries in the same way.
			this.BeforeCall("ChargerListePreferenceCompta");

			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListePreferenceCompta(idCategorie);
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
