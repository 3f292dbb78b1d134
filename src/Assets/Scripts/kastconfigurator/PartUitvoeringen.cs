/*
 * Finish names as strings carrying a basis -, draaideur - or zweefdeur - prefix; only GEEN has no
 * prefix.
 */
namespace kastconfigurator
{
	public class PartUitvoeringen
	{
		public const string WIT = "basis - wit";
		public const string HOOGGLANS = "basis - hoogglans";
		public const string EIKEN = "draaideur - eiken";
		/// <summary>
		/// The value of GRIJSEIKEN says wintereiken, as does ZW_GRIJSEIKEN below, so the constant
		/// name and its value differ.
		/// </summary>
		public const string GRIJSEIKEN = "draaideur - wintereiken";
		public const string KADER_FRAME = "draaideur - kader_frame";
		public const string KADER_PANEEL = "draaideur - kader_paneel";
		public const string PANEEL = "draaideur - paneel";
		public const string SPIEGEL = "basis - spiegel";
		public const string GEEN = "Geen";

		public const string ZW_SPIEGEL = "zweefdeur - spiegel";
		public const string ZW_GRIJSEIKEN = "zweefdeur - wintereiken";
		public const string ZW_EIKEN = "zweefdeur - eiken";
		public const string ZW_WIT = "zweefdeur - wit";
		public const string ZW_HOOGGLANS = "zweefdeur - hoogglans";
	}
}
