#region Using

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// 	Classe correspondant aux paramètres des préférences de transferts poste serveur
    /// </summary>
    public class SaisiePrefTransfertsPosteServeurParametre : PreferenceParametreBase
    {
		/// <summary>
		///  ATTRIBUT IDMASQUE --> DE TYPE MasqueTransfert
		/// </summary>
		public MasqueTransfert IdMasque { get; set; }
    }
}
