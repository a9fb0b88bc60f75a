/*
 * Exposes each ILienISAEDIService operation as a client proxy method that forwards the call
 * through the CallMethod inherited from SingleChannelProxyBase. Each method wraps its arguments as
 * In parameters tagged with their declared types, passes them with the interface type and the
 * operation name, and casts the returned object to the operation's result type. Every method
 * follows the same fixed shape: BeforeCall with the operation name, then a loop of attempts in
 * which each exception goes to OnExceptionCall with the number of retries already made, then
 * AfterCall in a finally block. Nineteen of the twenty-four operations take a company string and a
 * start and end date. Three return paged results, keyed by a string or by CleEchangeEDI.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI
{
	#region Classe ILienISAEDIService_Proxy
	/// <summary>
	/// Classe de proxy du service du lien ISAEDI : chaque opération est appelée sur le service distant par
	/// <see cref="SingleChannelProxyBase.CallMethod"/>, avec nouvelle tentative tant que <c>OnExceptionCall</c> l'accepte.
	/// </summary>
	public class ILienISAEDIService_Proxy : SingleChannelProxyBase, ILienISAEDIService
	{
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		/// <param name="caller">Objet d'appel ciblant la méthode distante.</param>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="clientContext">Contexte client.</param>
		public ILienISAEDIService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		#region Accès aux méthodes

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.ChargerListeDossierEchangeEDIPagine"/> sur le service distant.
		/// </summary>
		public virtual PaginatedBusinessResult<string, List<Dossier>> ChargerListeDossierEchangeEDIPagine(DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey)
		{
			// BeforeCall sits outside the try. If it throws, AfterCall is not reached for this
			// call. Once BeforeCall has returned, the finally block pairs it with exactly one
			// AfterCall, whether the call ends by return or by exception.
			BeforeCall("ChargerListeDossierEchangeEDIPagine");
			// i counts the retries already granted. The first failure reaches OnExceptionCall with
			// 0 and a second failure with 1. The count is local to this call and never resets
			// inside it.
			int i = 0;
			try {
				// The loop has no exit condition. It ends only when an attempt returns
				// successfully, or when OnExceptionCall refuses a retry and the exception is
				// rethrown.
				while(true) {
					try {
						// All three parameters are rebuilt on every attempt from the same
						// arguments. A null dateModification boxes to a null reference, so the
						// typeof(DateTime?) argument is then the only carrier of its declared
						// type.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(dateModification, typeof(DateTime?), SingleChannelCallParameterModifier.In);
						// nombreDossier is forwarded exactly as given. This method does not check
						// it for zero or a negative value.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(nombreDossier, typeof(int), SingleChannelCallParameterModifier.In);
						// referenceDossierFirstKey has the same type, string, as the first type
						// argument of the returned PaginatedBusinessResult. It may be null and is
						// passed on unchanged.
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(referenceDossierFirstKey, typeof(string), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (PaginatedBusinessResult<string, List<Dossier>>)CallMethod(typeof(ILienISAEDIService), "ChargerListeDossierEchangeEDIPagine", param0, param1, param2);
					} catch (Exception ex) {
						// A bare throw rethrows ex with its original stack trace. The cast on the
						// return line is also inside the try, so a result of the wrong type lands
						// here as well and can be retried.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// This name must stay identical to the strings given to BeforeCall and CallMethod.
				// Renaming the operation means changing all three together.
				AfterCall("ChargerListeDossierEchangeEDIPagine");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.EnregistrerModificationInfoVisaEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult EnregistrerModificationInfoVisaEchangeEDI(List<InfoVisaEDI> listeVisaModifie)
		{
			// This is a single write operation with the same call shape as the paged load above.
			// Its result is a plain BusinessResult with no payload type.
			BeforeCall("EnregistrerModificationInfoVisaEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// Each attempt wraps the same List<InfoVisaEDI> instance the caller
						// passed. A null or empty list goes through without any check in this
						// method.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(listeVisaModifie, typeof(List<InfoVisaEDI>), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult)CallMethod(typeof(ILienISAEDIService), "EnregistrerModificationInfoVisaEchangeEDI", param0);
					} catch (Exception ex) {
						// When OnExceptionCall returns true for a write, the same list is sent
						// again. Nothing else in this method guards against a second send.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("EnregistrerModificationInfoVisaEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.ChargerAssociesEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<AssocieEDI>> ChargerAssociesEDI(Guid dossierId)
		{
			// Loads the associates for one dossier through the same attempt loop.
			BeforeCall("ChargerAssociesEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// A Guid is a value type, so dossierId can never be null. Guid.Empty is
						// forwarded like any other value.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<AssocieEDI>>)CallMethod(typeof(ILienISAEDIService), "ChargerAssociesEDI", param0);
					} catch (Exception ex) {
						// When OnExceptionCall returns false, the exception leaves the method and
						// the caller gets no BusinessResult, only the exception.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ChargerAssociesEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.ChargerListeDRPMSAParPage"/> sur le service distant.
		/// </summary>
		public virtual PaginatedBusinessResult<CleEchangeEDI, List<DRPMSAEDI>> ChargerListeDRPMSAParPage(Guid clientId, CleEchangeEDI cleCourante, string numeroSecuriteSociale)
		{
			// This paged operation is keyed by CleEchangeEDI rather than by a string.
			BeforeCall("ChargerListeDRPMSAParPage");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(clientId, typeof(Guid), SingleChannelCallParameterModifier.In);
						// cleCourante is declared as CleEchangeEDI, the same type as the key
						// argument of the returned PaginatedBusinessResult. A key taken from one
						// page's result therefore fits this parameter on the next call.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(cleCourante, typeof(CleEchangeEDI), SingleChannelCallParameterModifier.In);
						// numeroSecuriteSociale is a plain string, and this proxy applies no
						// format check to it.
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(numeroSecuriteSociale, typeof(string), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (PaginatedBusinessResult<CleEchangeEDI, List<DRPMSAEDI>>)CallMethod(typeof(ILienISAEDIService), "ChargerListeDRPMSAParPage", param0, param1, param2);
					} catch (Exception ex) {
						// Exceptions thrown while building the three parameters are also inside
						// the try, so they take this same retry-or-rethrow path.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ChargerListeDRPMSAParPage");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.ChargerListeEchangesEDIParPage"/> sur le service distant.
		/// </summary>
		public virtual PaginatedBusinessResult<CleEchangeEDI, List<EchangeEDI>> ChargerListeEchangesEDIParPage(Guid entrepriseId, List<string> filtreListeDestinataire, DateTime? filtreDebut, CleEchangeEDI cleCourante)
		{
			// This is the only operation here with four arguments.
			BeforeCall("ChargerListeEchangesEDIParPage");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(entrepriseId, typeof(Guid), SingleChannelCallParameterModifier.In);
						// filtreListeDestinataire is wrapped as a List<string> reference. A null
						// list and an empty list reach CallMethod as distinct values.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(filtreListeDestinataire, typeof(List<string>), SingleChannelCallParameterModifier.In);
						// filtreDebut is nullable. As with dateModification, the explicit
						// typeof(DateTime?) supplies the type when the value is null.
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(filtreDebut, typeof(DateTime?), SingleChannelCallParameterModifier.In);
						// The four parameters are handed to CallMethod in the order entreprise,
						// recipient filter, start filter, current key, which is also the method's
						// own parameter order.
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(cleCourante, typeof(CleEchangeEDI), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (PaginatedBusinessResult<CleEchangeEDI, List<EchangeEDI>>)CallMethod(typeof(ILienISAEDIService), "ChargerListeEchangesEDIParPage", param0, param1, param2, param3);
					} catch (Exception ex) {
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("ChargerListeEchangesEDIParPage");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireListDeclarationTVAPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<DeclarationTVAEDI>> LireListDeclarationTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This is the first of nineteen operations sharing the signature (string societe,
			// DateTime dateDebut, DateTime dateFin). They differ only in the operation name and
			// the element type of the returned list.
			BeforeCall("LireListDeclarationTVAPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// societe is the only reference-type argument of the three. A null value
						// is still wrapped, with typeof(string) as its declared type.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						// dateDebut and dateFin are forwarded unchanged. This proxy checks neither
						// that dateDebut precedes dateFin nor their DateTimeKind.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<DeclarationTVAEDI>>)CallMethod(typeof(ILienISAEDIService), "LireListDeclarationTVAPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// Retry decisions rest entirely with OnExceptionCall. This method has no
						// attempt limit of its own.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireListDeclarationTVAPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireRemboursementTVAPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<RemboursementTVAEDI>> LireRemboursementTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// The call shape is the same as the VAT declaration read. Only the operation name and
			// the element type RemboursementTVAEDI change.
			BeforeCall("LireRemboursementTVAPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						// param0 to param2 map to societe, dateDebut and dateFin in that order,
						// matching the method's own parameter order.
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<RemboursementTVAEDI>>)CallMethod(typeof(ILienISAEDIService), "LireRemboursementTVAPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// On a retry, param0 to param2 are rebuilt, but their values are identical
						// on every attempt because the arguments are never reassigned.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireRemboursementTVAPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireRemboursementTVAAnnuellePourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<RemboursementTVAAnnuelleEDI>> LireRemboursementTVAAnnuellePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This name differs from LireRemboursementTVAPourExerciceEchangeEDI only by the word
			// Annuelle. All three name strings in this method must keep it.
			BeforeCall("LireRemboursementTVAAnnuellePourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<RemboursementTVAAnnuelleEDI>>)CallMethod(typeof(ILienISAEDIService), "LireRemboursementTVAAnnuellePourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// i is a local of this call, so retry counts are never shared between
						// concurrent calls on the same proxy instance.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireRemboursementTVAAnnuellePourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireCICEPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<CICEEDI>> LireCICEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns a list of CICEEDI, using the same three-argument shape.
			BeforeCall("LireCICEPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<CICEEDI>>)CallMethod(typeof(ILienISAEDIService), "LireCICEPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// OnExceptionCall receives ex itself, not a wrapper, so its decision can
						// depend on the concrete exception type.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// Because AfterCall is in finally, it also runs after a rethrow, before the
				// exception reaches the caller.
				AfterCall("LireCICEPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireLiquidationTSPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<SoldeTSEDI>> LireLiquidationTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// Like the other operation methods here, this one is virtual. An override replaces the
			// whole attempt loop, including the BeforeCall and AfterCall pairing.
			BeforeCall("LireLiquidationTSPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<SoldeTSEDI>>)CallMethod(typeof(ILienISAEDIService), "LireLiquidationTSPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// A refused retry rethrows. The counter value reached so far is not
						// reported anywhere else.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireLiquidationTSPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireAcompteISPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<AcompteISEDI>> LireAcompteISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns AcompteISEDI items.
			BeforeCall("LireAcompteISPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<AcompteISEDI>>)CallMethod(typeof(ILienISAEDIService), "LireAcompteISPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The cast to BusinessResult<List<AcompteISEDI>> happens inside the try. A
						// non-null result of another type reaches this catch as an
						// InvalidCastException.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireAcompteISPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireRequetePourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<RequeteEDI>> LireRequetePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns RequeteEDI items through the same three-argument shape.
			BeforeCall("LireRequetePourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<RequeteEDI>>)CallMethod(typeof(ILienISAEDIService), "LireRequetePourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// Nothing waits between attempts in this method. Any delay before the next
						// try can only come from inside OnExceptionCall.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireRequetePourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireAcompteTSPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<AcompteTSEDI>> LireAcompteTSPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// AcompteTSEDI is the element type here. It is distinct from AcompteISEDI and
			// AcompteTVAEDI, which the neighbouring advance-payment operations use.
			BeforeCall("LireAcompteTSPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<AcompteTSEDI>>)CallMethod(typeof(ILienISAEDIService), "LireAcompteTSPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The same exception instance that caused the failure is the one rethrown,
						// so callers see the remote failure rather than a new exception.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireAcompteTSPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireRCMPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<RCMEDI>> LireRCMPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns RCMEDI items.
			BeforeCall("LireRCMPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						// DateTime is a struct passed by value, so the dates wrapped on each
						// attempt cannot differ from those the caller gave.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<RCMEDI>>)CallMethod(typeof(ILienISAEDIService), "LireRCMPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// Retrying means that the same operation name and the same three values
						// are sent again.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireRCMPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireAcompteTVAPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<AcompteTVAEDI>> LireAcompteTVAPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns AcompteTVAEDI items, parallel to the other acompte reads.
			BeforeCall("LireAcompteTVAPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<AcompteTVAEDI>>)CallMethod(typeof(ILienISAEDIService), "LireAcompteTVAPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The only way to leave this loop with a result is a successful CallMethod
						// followed by a successful cast.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireAcompteTVAPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireLiquidationISPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<SoldeISEDI>> LireLiquidationISPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns SoldeISEDI items. It pairs with the liquidation TS read,
			// which returns SoldeTSEDI.
			BeforeCall("LireLiquidationISPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<SoldeISEDI>>)CallMethod(typeof(ILienISAEDIService), "LireLiquidationISPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// OnExceptionCall is called once per failed attempt. After n retries it
						// receives n on the next failure.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireLiquidationISPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireLiasseFiscalePourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<LiasseFiscaleEDI>> LireLiasseFiscalePourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns LiasseFiscaleEDI items.
			BeforeCall("LireLiasseFiscalePourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<LiasseFiscaleEDI>>)CallMethod(typeof(ILienISAEDIService), "LireLiasseFiscalePourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// Returning true from OnExceptionCall for every exception would keep this
						// loop running without end. The bound is entirely in that method.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireLiasseFiscalePourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireDecLoyerPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<DecLoyerEDI>> LireDecLoyerPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns DecLoyerEDI items.
			BeforeCall("LireDecLoyerPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<DecLoyerEDI>>)CallMethod(typeof(ILienISAEDIService), "LireDecLoyerPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// A failure in the cast or in parameter construction is handled exactly
						// like a failure of the remote call itself.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireDecLoyerPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireCRMissionPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<CRMissionEDI>> LireCRMissionPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns CRMissionEDI items.
			BeforeCall("LireCRMissionPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<CRMissionEDI>>)CallMethod(typeof(ILienISAEDIService), "LireCRMissionPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The counter increments only after OnExceptionCall agrees. A refused
						// exception leaves i at its last granted value.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireCRMissionPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireCVAEPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<CVAEEDI>> LireCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns CVAEEDI items. The later acompte CVAE read uses
			// AcompteCVAEEDI instead.
			BeforeCall("LireCVAEPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<CVAEEDI>>)CallMethod(typeof(ILienISAEDIService), "LireCVAEPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The same retry-or-rethrow decision applies here as in the other
						// operations.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireCVAEPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireCreancesPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<CreancesEDI>> LireCreancesPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns CreancesEDI items.
			BeforeCall("LireCreancesPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<CreancesEDI>>)CallMethod(typeof(ILienISAEDIService), "LireCreancesPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// A bare throw keeps the original stack trace, which points into
						// CallMethod or the cast rather than into this catch.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireCreancesPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireDAS2PourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<DAS2EDI>> LireDAS2PourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns DAS2EDI items.
			BeforeCall("LireDAS2PourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<DAS2EDI>>)CallMethod(typeof(ILienISAEDIService), "LireDAS2PourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// The retry count is passed as the second argument of OnExceptionCall,
						// after the exception itself.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireDAS2PourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireIFUPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<IFUEDI>> LireIFUPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This operation returns IFUEDI items.
			BeforeCall("LireIFUPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<IFUEDI>>)CallMethod(typeof(ILienISAEDIService), "LireIFUPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// Only two outcomes are possible here: a retry with i one higher, or the
						// exception leaving the method.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				AfterCall("LireIFUPourExerciceEchangeEDI");
			}
		}

		/// <summary>
		/// Appelle <see cref="ILienISAEDIService.LireAcompteCVAEPourExerciceEchangeEDI"/> sur le service distant.
		/// </summary>
		public virtual BusinessResult<List<AcompteCVAEEDI>> LireAcompteCVAEPourExerciceEchangeEDI(string societe, DateTime dateDebut, DateTime dateFin)
		{
			// This is the last operation of the proxy. It returns AcompteCVAEEDI items and follows
			// the same shape as every read above.
			BeforeCall("LireAcompteCVAEPourExerciceEchangeEDI");
			int i = 0;
			try {
				while(true) {
					try {
						SingleChannelCallParameter param0 = new SingleChannelCallParameter(societe, typeof(string), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dateDebut, typeof(DateTime), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(dateFin, typeof(DateTime), SingleChannelCallParameterModifier.In);

						// Appel de la méthode
						return (BusinessResult<List<AcompteCVAEEDI>>)CallMethod(typeof(ILienISAEDIService), "LireAcompteCVAEPourExerciceEchangeEDI", param0, param1, param2);
					} catch (Exception ex) {
						// If no retry is granted, the exception propagates to the caller after
						// AfterCall has run.
						if(OnExceptionCall(ex, i)) i++; else throw;
					}
				}
			} finally {
				// AfterCall uses the same operation name as BeforeCall, so the two hooks can be
				// matched by name.
				AfterCall("LireAcompteCVAEPourExerciceEchangeEDI");
			}
		}
		#endregion
	}
	#endregion
}
