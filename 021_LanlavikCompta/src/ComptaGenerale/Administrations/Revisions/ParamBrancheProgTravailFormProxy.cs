namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using Lanlavik.Windows;
    using System;

    /// <summary>
    /// Classe qui permet d'utiliser les services de ParamBrancheProgTravailForm
    /// </summary>
    public class ParamBrancheProgTravailFormProxy : Lanlavik.Windows.UIFormProxy<ParamBrancheProgTravailFormProxy>
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public ParamBrancheProgTravailFormProxy()
			: base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm")
		{
		}

        /// <summary>
        /// Cette méthode doit être appelée par l'écran parent pour une mise à jour de la ligne de programme de travail.
        /// Sa responsabilite est de rafraichir le parametre du programme de travail et de le selectionner dans l'arbre du progtrv.
        /// </summary>
        /// <param name="sender">Envois par l'appelant l'identifiant de la ligne de progtrv courante</param>
        /// <param name="e">Envois par l'appelant l'identifiant du programme de travail</param>
        public void ParamBrancheProgTravailFormNotified(object sender, EventArgs e)
		{
			// Sender and event arguments are forwarded unchanged; per the parameter docs, they
			// carry the current line id and the programme id rather than standard event data.
			object[] fonctionParams = new object[]
				{
					sender,
					e
				};
			// The return value of the invoked screen method is discarded, since this notification
			// returns nothing.
			this.InvokeFunction("ParamBrancheProgTravailFormNotified", fonctionParams);		}
    }
}
