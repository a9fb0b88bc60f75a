using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamConsulterApplicationForm
	{
        /// <summary>
        /// Identifiant de la version sélectionnée.
        /// </summary>
        public Guid? VersionId { get; set; }

        /// <summary>
        /// Identifiant du Menu sélectionnée.
        /// </summary>
		public Guid? MenuId { get; set; }


		/// <summary>
		/// Identifier of the tree being consulted, optional like the other ids.
		/// </summary>
		public Guid? ArbreId { get; set; }
	}
}
