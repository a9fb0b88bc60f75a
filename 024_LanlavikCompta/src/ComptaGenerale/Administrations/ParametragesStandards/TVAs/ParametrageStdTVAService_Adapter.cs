namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
	/// <summary>Classe de type : ##AUTO_GENERATED##
	/// <para>Classe : ParametrageStdTVAService(Projet = Compta.ComptaGenerale)</para>
	/// </summary>
	[System.ServiceModel.ServiceBehaviorAttribute(IncludeExceptionDetailInFaults=true, InstanceContextMode=System.ServiceModel.InstanceContextMode.PerSession, Namespace="http://Lanlavik/Compta/ComptaGenerale/Administrations/ParametragesStandards/TVAs")]
	public class ParametrageStdTVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService>, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAServiceDynamic_ForWCF
	{
		///<summary>Appel de la méthode ChargerListeFormulairesTVA (Nom en français : Charger la liste des formulaires TVAs).</summary> 
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA>> ChargerListeFormulairesTVA()
		{
			// BeforeCall sits outside the try. If it throws, no attempt is made and AfterCall is
			// not called for this operation.
			BeforeCall("ChargerListeFormulairesTVA");
			try
			{
				// This loop has no bound of its own. It ends only when the call returns or
				// OnExceptionCall returns false, so the retry limit and any delay between attempts
				// are decided entirely by the base class. i counts failed attempts: 0 after the
				// first failure, 1 after the second, and so on.
				for (int i = 0; ; i++)
				{
					try
					{
						// InnerInterface is read again on every attempt, so each retry uses
						// whatever inner instance the base class holds at that moment.
						return base.InnerInterface.ChargerListeFormulairesTVA();
					}
					catch (System.Exception e)
					{
						// OnExceptionCall gets both the exception and the zero-based attempt
						// index. True sends control back to the top of the loop for another
						// attempt; false ends the method with the exception.
						if (OnExceptionCall(e, i))
						{
							continue;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, so callers see the failure from the inner call rather than
							// one raised here.
							throw;
						}
					}
				}
			}
			finally
			{
				// This runs once per method call, not once per attempt, whether the call returned
				// or the last attempt threw. The operation name must stay identical to the one
				// passed to BeforeCall.
				AfterCall("ChargerListeFormulairesTVA");
			}
		}

		///<summary>Appel de la méthode EnregistrerListeFormulaireTVA (Nom en français : Enregistrer la liste des formulaires TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeFormulaireTVA(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> formulairesTVAAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> formulairesTVAModifies, System.Collections.Generic.List<string> codesFormulaireTVASupprimes)
		{
			// The same wrapping as ChargerListeFormulairesTVA: one BeforeCall/AfterCall pair
			// around as many attempts as OnExceptionCall allows.
			BeforeCall("EnregistrerListeFormulaireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Additions, modifications and deleted codes travel together in one
						// request. Each retry passes the same three list references again.
						return base.InnerInterface.EnregistrerListeFormulaireTVA(formulairesTVAAjoutes, formulairesTVAModifies, codesFormulaireTVASupprimes);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("EnregistrerListeFormulaireTVA");
			}
		}

		///<summary>Appel de la méthode ExisteDeclarationPourFormulaireTVA (Nom en français : Existe t'il une déclaration pour un formulaire de TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteDeclarationPourFormulaireTVA(string codeFormulaireTVA)
		{
			// The boolean answer comes back inside a BusinessResult. A failed call surfaces as an
			// exception from this method only after OnExceptionCall has declined to retry.
			BeforeCall("ExisteDeclarationPourFormulaireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteDeclarationPourFormulaireTVA(codeFormulaireTVA);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteDeclarationPourFormulaireTVA");
			}
		}

		///<summary>Appel de la méthode ChargerFormulaireTVA (Nom en français : Charger un type de formulaire TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> ChargerFormulaireTVA(string formulaireTVACode)
		{
			BeforeCall("ChargerFormulaireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ChargerFormulaireTVA(formulaireTVACode);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ChargerFormulaireTVA");
			}
		}

		///<summary>Appel de la méthode ExisteFormulaireTVA (Nom en français : Existe t'il un type de formulaire TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode)
		{
			BeforeCall("ExisteFormulaireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteFormulaireTVA(formulaireTVACode);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteFormulaireTVA");
			}
		}

		///<summary>Appel de la méthode ChargerListeTerritoireTVA (Nom en français : Charger la liste des territoires TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TerritoireTVA>> ChargerListeTerritoireTVA()
		{
			BeforeCall("ChargerListeTerritoireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ChargerListeTerritoireTVA();
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ChargerListeTerritoireTVA");
			}
		}

		///<summary>Appel de la méthode EnregistrerListeTerritoireTVA (Nom en français : Enregistrer la liste des territoires TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeTerritoireTVA(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TerritoireTVA> territoiresTVAAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TerritoireTVA> territoiresTVAModifies, System.Collections.Generic.List<string> codesTerritoiresTVASupprimes)
		{
			BeforeCall("EnregistrerListeTerritoireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Territories are saved as added, modified and deleted-code lists in one
						// call. Each retry resends all three unchanged.
						return base.InnerInterface.EnregistrerListeTerritoireTVA(territoiresTVAAjoutes, territoiresTVAModifies, codesTerritoiresTVASupprimes);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("EnregistrerListeTerritoireTVA");
			}
		}

		///<summary>Appel de la méthode ChargerListeTypeTauxTVA (Nom en français : Charger la liste des types de taux TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA>> ChargerListeTypeTauxTVA()
		{
			BeforeCall("ChargerListeTypeTauxTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ChargerListeTypeTauxTVA();
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ChargerListeTypeTauxTVA");
			}
		}

		///<summary>Appel de la méthode EnregistrerListeTypeTauxTVA (Nom en français : Enregistrer la liste des types de taux TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeTypeTauxTVA(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA> typeTauxTVAAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeTauxTVA> typeTauxTVAModifies, System.Collections.Generic.List<string> codesTypeTauxTVASupprimes)
		{
			BeforeCall("EnregistrerListeTypeTauxTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Rate types use the same three-list save; deleted items are identified
						// only by their codes.
						return base.InnerInterface.EnregistrerListeTypeTauxTVA(typeTauxTVAAjoutes, typeTauxTVAModifies, codesTypeTauxTVASupprimes);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("EnregistrerListeTypeTauxTVA");
			}
		}

		///<summary>Appel de la méthode ExisteTypeTauxPourTerritoireTVA (Nom en français : Existe t'il un taux pour un territoire de TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoireTVA)
		{
			// Checks for rate types attached to the given territory code. It retries like the
			// other operations.
			BeforeCall("ExisteTypeTauxPourTerritoireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteTypeTauxPourTerritoireTVA(codeTerritoireTVA);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteTypeTauxPourTerritoireTVA");
			}
		}

		///<summary>Appel de la méthode ExisteTypeOperationPourTerritoireTVA (Nom en français : Existe t'il un type d'opération pour un territoire de TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoireTVA)
		{
			// Checks for operation types attached to the given territory code. It retries like the
			// other operations.
			BeforeCall("ExisteTypeOperationPourTerritoireTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteTypeOperationPourTerritoireTVA(codeTerritoireTVA);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteTypeOperationPourTerritoireTVA");
			}
		}

		///<summary>Appel de la méthode ChargerListeTypeOperationsTVA (Nom en français : Charger la liste des types d'opérations TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA>> ChargerListeTypeOperationsTVA()
		{
			BeforeCall("ChargerListeTypeOperationsTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ChargerListeTypeOperationsTVA();
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ChargerListeTypeOperationsTVA");
			}
		}

		///<summary>Appel de la méthode EnregistrerListeTypeOperationTVA (Nom en français : Enregistrer la liste des types d'opérations TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeTypeOperationTVA(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA> typeOperationTVAAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA> typesOperationTVAModifies, System.Collections.Generic.List<string> codesTypeOperationTVASupprimes)
		{
			BeforeCall("EnregistrerListeTypeOperationTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Operation types use the same three-list save. Each retry passes the same
						// arguments.
						return base.InnerInterface.EnregistrerListeTypeOperationTVA(typeOperationTVAAjoutes, typesOperationTVAModifies, codesTypeOperationTVASupprimes);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("EnregistrerListeTypeOperationTVA");
			}
		}

		///<summary>Appel de la méthode ExisteEmplacementTVAPourTypeOperationTVA (Nom en français : Existe t'il un emplacement de TVA pour un type d'opération TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteEmplacementTVAPourTypeOperationTVA(string codeTypeOperationTVA)
		{
			// Checks for VAT locations attached to the given operation type code.
			BeforeCall("ExisteEmplacementTVAPourTypeOperationTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteEmplacementTVAPourTypeOperationTVA(codeTypeOperationTVA);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteEmplacementTVAPourTypeOperationTVA");
			}
		}

		///<summary>Appel de la méthode ExisteTypeOperationPourNatureOperationTVA (Nom en français : Existe t'il un type d'opération pour une nature d'opération TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperationTVA)
		{
			// Checks for operation types attached to the given operation nature code.
			BeforeCall("ExisteTypeOperationPourNatureOperationTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ExisteTypeOperationPourNatureOperationTVA(codeNatureOperationTVA);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ExisteTypeOperationPourNatureOperationTVA");
			}
		}

		///<summary>Appel de la méthode ChargerListeNatureOperationTVA (Nom en français : Charger la liste des natures d'opérations TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVA>> ChargerListeNatureOperationTVA()
		{
			BeforeCall("ChargerListeNatureOperationTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						return base.InnerInterface.ChargerListeNatureOperationTVA();
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("ChargerListeNatureOperationTVA");
			}
		}

		///<summary>Appel de la méthode EnregistrerListeNatureOperationTVA (Nom en français : Enregistrer la liste des natures d'opérations TVA).</summary> 
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeNatureOperationTVA(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVA> naturesOperationsTVAAjoutees, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.NatureOperationTVA> naturesOperationsTVAModifiees, System.Collections.Generic.List<string> codesNaturesOperationsTVASupprimees)
		{
			BeforeCall("EnregistrerListeNatureOperationTVA");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Operation natures use the same three-list save. Each retry passes the
						// same arguments.
						return base.InnerInterface.EnregistrerListeNatureOperationTVA(naturesOperationsTVAAjoutees, naturesOperationsTVAModifiees, codesNaturesOperationsTVASupprimees);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, i))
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
				AfterCall("EnregistrerListeNatureOperationTVA");
			}
		}
	}
}
