using System;

using Lanlavik.ComponentModel;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Facilitates shared Service usage and its initialization
	/// by using a ReferencedObjectDescription
	/// </summary>
	public class SharedServiceProviderHelper<TService> where TService : class
	{
		/// <summary>
		/// One context per thread: instances obtained on one thread are not shared with another,
		/// and each new thread starts with an empty context.
		/// </summary>
		[ThreadStatic]
		private static ObjectContext _context = null;

		#region Properties
		/// <summary>
		/// Not thread-static and not locked, unlike _context; two threads hitting Description first
		/// may each build one, and the last write wins.
		/// </summary>
		private static RefObjectDescriptionEx<TService> _description = null;

		/// <summary>
		/// Get the Service instance declared by the helper Description.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// ArgumentException is throwned when Helper Description has no type.
		/// This means that at least one type must added on description.
		/// </exception>
		/// <remarks>
		/// Before get the current instance of the shared service, you must first configure the Description parameters !
		/// Description is initialized by default. You may want to at least set the <c>ServiceType</c> and <c>Address</c> properties by using
		/// theses methods :
		/// <code language="C#">
		/// class MyFacade
		/// {
		///		public const string PapeteriesContractName = "Lanlavik.OutilsGestion.Contracts.IArticlesPapeteries";
		///		public static readonly RefObjectDescriptionEx{ArticlesPapeteries} Description = new RefObjectDescriptionEx{ArticlesPapeteries}();
		///		
		///		// Initialize specific parameters for ArticlesPapeteries Service instance
		///		Description.LogicalType (PapeteriesContractName);
		///		Description.DecorateusingAddress(address);
		///		
		///		// to get the shared instance of ArticlesPapeterie service, call :
		///		ArticlesPapeteries Instance = SharedServiceProviderHelper{ArticlesPapeteries}.InstanceFor(Description);
		/// }
		/// </code>
		/// </remarks>
		public static TService Instance
		{
			get
			{
				// Uses the shared Description, so it must be configured before the first read of
				// Instance.
				return InstanceFor(Description);
			}
		}

		/// <summary>
		/// Returns a ReferencedObjectDescription that could be helpful to get the shared instance
		/// and the Description.<b>It is initialised on first call !</b>
		/// </summary>
		public static RefObjectDescriptionEx<TService> Description
		{
			get
			{
				// Lazy creation without a lock; see the note on _description.
				if (_description == null)
				{
					_description = new RefObjectDescriptionEx<TService>();
				}
				return _description;
			}
		}
		#endregion

		/// <summary>
		/// Returns a reference to a instanciated object described by <paramref name="description"/>.
		/// </summary>
		/// <param name="description">
		/// Description of referenced object to retrieve.
		/// </param>
		/// <returns>
		/// The referenced object described.
		/// </returns>
		public static TDescriptableObject InstanceFor<TDescriptableObject>(
			IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
		{
			try
			{
				// Any NullReferenceException from this call, including one unrelated to the
				// description, is reported as the ArgumentException below, and its stack trace is
				// lost.
				return Context.InstanceFor(description);
			}
			catch (NullReferenceException)
			{
				throw new ArgumentException("Before using a SharedServiceProviderHelper Description" +
					" to get a shared Service, you must first register at least on Service Type on the Description !");
			}
		}

		/// <summary>
		/// Returns the object context.
		/// </summary>
		private static ObjectContext Context
		{
			get
			{
				// Created on first use per thread with a null argument.
				return _context ?? (_context = new ObjectContext(null));
			}
		}
	}
}
