namespace Lanlavik.Security.Cryptography
{
	/// <summary>
	/// Taille, en bits, de la paire de clés d'un certificat.
	/// </summary>
	public sealed class KeySize
	{
		/// <summary>
		/// Clés de 512 bits.
		/// </summary>
		public static readonly KeySize Size512 = new KeySize(512);

		/// <summary>
		/// Clés de 1024 bits.
		/// </summary>
		public static readonly KeySize Size1024 = new KeySize(1024);

		private KeySize(int bits)
		{
			Bits = bits;
		}

		/// <summary>
		/// Nombre de bits de la clé.
		/// </summary>
		public int Bits { get; private set; }

		public override string ToString()
		{
			return Bits.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
