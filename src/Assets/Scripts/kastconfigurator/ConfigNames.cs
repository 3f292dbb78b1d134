/*
 * Lists the names of preset base cabinet configurations as string constants, in three groups under
 * the DRAAIDEUR, ZWEEFDEUR and GEEN DEUR headers, with fifteen, seven and twenty-three entries.
 * Values are plain identifiers, mostly the constant's name in lower case, so other code can
 * compare them by value. Nothing here checks or enumerates them, and the class has only constants.
 */
namespace kastconfigurator
{
	public class ConfigNames
	{
		//DRAAIDEUR BASIS
		public const string BASISKAST_DRAAI_50_BASIS = "basiskast_draai_50_basis";
		public const string BASISKAST_DRAAI_100_BASIS = "basiskast_draai_100_basis";
		public const string BASISKAST_DRAAI_100_HOEKR_50_BASIS = "basiskast_draai_100_hoekr_50_basis";
		/// <summary>
		/// The value spells hoekr where the constant's name has HR, and it has two underscores
		/// before basis. Code that builds or parses these strings must match this exact text rather
		/// than derive it from the name.
		/// </summary>
		public const string BASISKAST_DRAAI_100_HR_50_50_BASIS = "basiskast_draai_100_hoekr_50_50__basis";
		public const string BASISKAST_DRAAI_100_HL_50_100_HR_100_BASIS = "basiskast_draai_100_hl_50_100_hr_100_basis";
		public const string BASISKAST_DRAAI_50X50_BASIS = "basiskast_draai_50x50_basis";
		public const string BASISKAST_DRAAI_100X50_BASIS = "basiskast_draai_100x50_basis";
		public const string BASISKAST_DRAAI_50X50X50_BASIS = "basiskast_draai_50x50x50_basis";
		public const string BASISKAST_DRAAI_100X100_BASIS = "basiskast_draai_100x100_basis";
		public const string BASISKAST_DRAAI_50X100X50_BASIS = "basiskast_draai_50x100x50_basis";
		public const string BASISKAST_DRAAI_50X50X50X50_BASIS = "basiskast_draai_50x50x50x50_basis";
		public const string BASISKAST_DRAAI_100X100X50_BASIS = "basiskast_draai_100x100x50_basis";
		public const string BASISKAST_DRAAI_100X100X100_BASIS = "basiskast_draai_100x100x100_basis";
		public const string BASISKAST_DRAAI_100X100X100X50_BASIS = "basiskast_draai_100x100x100x50_basis";
		public const string BASISKAST_DRAAI_100X100X100X100_BASIS = "basiskast_draai_100x100x100x100_basis";
		//ZWEEFDEUR BASIS
		public const string BASISKAST_ZWEEF_150_BASIS_LEEG = "basiskast_zweef_150_basis_leeg";
		public const string BASISKAST_ZWEEF_100X50_BASIS = "basiskast_zweef_100x50_basis";
		public const string BASISKAST_ZWEEF_200_BASIS_LEEG = "basiskast_zweef_200_basis_leeg";
		public const string BASISKAST_ZWEEF_100X50X50_BASIS = "basiskast_zweef_100x50x50_basis";
		public const string BASISKAST_ZWEEF_50X50X50X50_BASIS = "basiskast_zweef_50x50x50x50_basis";
		public const string BASISKAST_ZWEEF_150X150_BASIS_LEEG = "basiskast_zweef_150x150_basis_leeg";
		public const string BASISKAST_ZWEEF_200X200_BASIS_LEEG = "basiskast_zweef_200x200_basis_leeg";
		//GEEN DEUR BASIS
		public const string BASISKAST_OPEN_50_BASIS = "basiskast_open_50_basis";
		public const string BASISKAST_OPEN_75_BASIS = "basiskast_open_75_basis";
		public const string BASISKAST_OPEN_100_HOEKR_50_BASIS = "basiskast_open_100_hoekr_50_basis";
		public const string BASISKAST_OPEN_100_BASIS = "basiskast_open_100_basis";
		public const string BASISKAST_OPEN_50X50_BASIS = "basiskast_open_50x50_basis";
		/// <summary>
		/// Two open variants end in _8leg instead of _basis, and the 16leg entry below has a
		/// lowercase x in its constant name; all values are lower case.
		/// </summary>
		public const string BASISKAST_OPEN_50X50_8LEG = "basiskast_open_50x50_8leg";
		public const string BASISKAST_OPEN_100X50_BASIS = "basiskast_open_100x50_basis";
		public const string BASISKAST_OPEN_100X50_8LEG = "basiskast_open_100x50_8leg";
		public const string BASISKAST_OPEN_75X75_BASIS = "basiskast_open_75x75_basis";
		public const string BASISKAST_OPEN_50X50X50_BASIS = "basiskast_open_50x50x50_basis";
		public const string BASISKAST_OPEN_100X100_BASIS = "basiskast_open_100x100_basis";
		public const string BASISKAST_OPEN_50X100X50_BASIS = "basiskast_open_50x100x50_basis";
		public const string BASISKAST_OPEN_100X50X50_BASIS = "basiskast_open_100x50x50_basis";
		public const string BASISKAST_OPEN_50X50X50X50_BASIS = "basiskast_open_50x50x50x50_basis";
		public const string BASISKAST_OPEN_75X75X75_BASIS = "basiskast_open_75x75x75_basis";
		public const string BASISKAST_OPEN_50X100X100x50_16LEG = "basiskast_open_50x100x100x50_16leg";
		public const string BASISKAST_OPEN_100X100X50_BASIS = "basiskast_open_100x100x50_basis";
		public const string BASISKAST_OPEN_75X100X75_BASIS = "basiskast_open_75x100x75_basis";
		public const string BASISKAST_OPEN_100X75X100_BASIS = "basiskast_open_100x75x100_basis";
		public const string BASISKAST_OPEN_100X100X100_BASIS = "basiskast_open_100x100x100_basis";
		public const string BASISKAST_OPEN_100X100X100X50_BASIS = "basiskast_open_100x100x100x50_basis";
		public const string BASISKAST_OPEN_100X100X100X100_BASIS = "basiskast_open_100x100x100x100_basis";
		public const string BASISKAST_OPEN_50X75X100X75X50_BASIS = "basiskast_open_50x75x100x75x50_basis";
	}
}
