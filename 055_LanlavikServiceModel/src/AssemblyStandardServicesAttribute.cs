using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Attribute to be able to add with function <see cref="Assembly.GetCustomAttribute"/>
	/// </summary>	
	/// <example>
	/// <code language="CS">
	/// [assembly: AssemblyStandardServices]
	/// [assembly: AssemblyStandardServices("Lanlavik")]
	/// </code>
	/// </example>
	[AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
	public sealed class AssemblyStandardServicesAttribute : Attribute
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, so readers of
		/// AssemblyContractName must accept a null contract name.
		/// </summary>
		private readonly string _AssemblyContractName;
		#region Properties

		/// <summary>
		/// Gets the standard assembly contract name.
		/// </summary>
		/// <value>The assembly name.</value>
		public string AssemblyContractName
		{
			get { return _AssemblyContractName; }
		}

		#endregion


		#region Contructors

		/// <summary>
		/// Builds a new attribute AssemblyStandardServices
		/// </summary>
		public AssemblyStandardServicesAttribute()
			: base()
		{
		}

		/// <summary>
		/// Builds a new attribute AssemblyStandardServices
		/// </summary>
		/// <param name="assemblyContractName">The assembly name.</param>
		public AssemblyStandardServicesAttribute(String assemblyContractName)
			: base()
		{
			// Stored as given; null or empty is not rejected here.
			_AssemblyContractName = assemblyContractName;
		}
		#endregion
	}
}
