/*
 * Client-side proxy for IBlocNotesService. Each method wraps its arguments in
 * SingleChannelCallParameter objects tagged with their declared types and passes them to the base
 * class's CallMethod, along with the interface type and the method name. It then casts the
 * returned object to the declared BusinessResult type. Every call is bracketed by BeforeCall and
 * AfterCall with the same name, and is retried in a loop for as long as OnExceptionCall accepts
 * the exception at the current attempt count.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using evtSystem = Lanlavik.ServiceModel;
using srvSystem = Lanlavik.ServiceModel.Runtime.Proxies;
using SM_Data = Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.BlocNotes
{
	public class IBlocNotesService_Proxy : SingleChannelProxyBase, IBlocNotesService, IServiceBase
	{
		public IBlocNotesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		public virtual BusinessResult<System.Collections.Generic.List<NoteDeTravail>> ChargerNotes(System.Guid dossierId)
		{
			this.BeforeCall("ChargerNotes");
			// __cm counts failed attempts: 0 on the first try, 1 after one accepted exception, and
			// so on. It is passed to OnExceptionCall so the base class can decide whether to retry
			// at each attempt.
			int __cm = 0;
			try
			{
				// The loop ends only by returning a result or by an exception the filter rejects.
				// When OnExceptionCall returns false, the catch block is never entered and the
				// exception propagates as is.
				while (true)
				{
					try
					{
						SingleChannelCallParameter __param_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						// CallMethod receives only the interface type and this name string, so the
						// string must match the IBlocNotesService member name.
						return (BusinessResult<System.Collections.Generic.List<NoteDeTravail>>)CallMethod(typeof(IBlocNotesService), "ChargerNotes", __param_0);
					}
					catch (Exception ex) when (OnExceptionCall(ex, __cm))
					{
						__cm++;
					}
				}
			}
			finally
			{
				// AfterCall sits in finally, so it runs exactly once per call, whether the call
				// returns or throws, however many retries happened.
				AfterCall("ChargerNotes");
			}
		}

		public virtual BusinessResult<int> NombreNotesActives(System.Guid dossierId)
		{
			this.BeforeCall("NombreNotesActives");
			int __cm = 0;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter __param_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						return (BusinessResult<int>)CallMethod(typeof(IBlocNotesService), "NombreNotesActives", __param_0);
					}
					catch (Exception ex) when (OnExceptionCall(ex, __cm))
					{
						__cm++;
					}
				}
			}
			finally
			{
				AfterCall("NombreNotesActives");
			}
		}

		public virtual BusinessResult<System.Guid> CreerNote(NoteDeTravail note)
		{
			this.BeforeCall("CreerNote");
			int __cm = 0;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter __param_0 = new SingleChannelCallParameter(note, typeof(NoteDeTravail));
						return (BusinessResult<System.Guid>)CallMethod(typeof(IBlocNotesService), "CreerNote", __param_0);
					}
					catch (Exception ex) when (OnExceptionCall(ex, __cm))
					{
						__cm++;
					}
				}
			}
			finally
			{
				AfterCall("CreerNote");
			}
		}

		public virtual BusinessResult<NoteDeTravail> ModifierNote(NoteDeTravail note)
		{
			this.BeforeCall("ModifierNote");
			int __cm = 0;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter __param_0 = new SingleChannelCallParameter(note, typeof(NoteDeTravail));
						return (BusinessResult<NoteDeTravail>)CallMethod(typeof(IBlocNotesService), "ModifierNote", __param_0);
					}
					catch (Exception ex) when (OnExceptionCall(ex, __cm))
					{
						__cm++;
					}
				}
			}
			finally
			{
				AfterCall("ModifierNote");
			}
		}

		public virtual BusinessResult SupprimerNote(System.Guid dossierId, System.Guid id)
		{
			this.BeforeCall("SupprimerNote");
			int __cm = 0;
			try
			{
				while (true)
				{
					try
					{
						SingleChannelCallParameter __param_0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter __param_1 = new SingleChannelCallParameter(id, typeof(System.Guid));
						// Arguments are sent in declared order, dossierId before id. Both are
						// Guids, so swapping them would not be caught by any type check.
						return (BusinessResult)CallMethod(typeof(IBlocNotesService), "SupprimerNote", __param_0, __param_1);
					}
					catch (Exception ex) when (OnExceptionCall(ex, __cm))
					{
						__cm++;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerNote");
			}
		}
	}
}
