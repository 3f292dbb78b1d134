/*
 * Holds string identifiers for editor buttons so code can refer to them through constants instead
 * of literals; the class has only constants.
 */
namespace kastconfigurator
{
	public class ButtonNames
	{
		public const string EDITOR_MARKED = "but_editor_marked";
		public const string EDITOR_SELECT = "but_editor_select";
		public const string EDITOR_SELECTED = "but_editor_selected";
		public const string EDITOR_ADD = "but_editor_add";
		public const string EDITOR_ADD_ROUND = "but_editor_add_round";
		public const string EDITOR_REMOVE_ROUND = "but_editor_remove_round_green";
		public const string EDITOR_EDIT = "but_editor_edit";

		/// <summary>
		/// Paired movement and size buttons: left/right, narrow/widen and lower/raise.
		/// </summary>
		public const string EDITOR_LEFT = "but_editor_left";
		public const string EDITOR_RIGHT = "but_editor_right";
		public const string EDITOR_NARROW = "but_editor_narrow";
		public const string EDITOR_WIDEN = "but_editor_widen";
		public const string EDITOR_LOWER = "but_editor_lower";
		public const string EDITOR_RAISE = "but_editor_raise";

		/// <summary>
		/// Same value as EDITOR_MARKED, so comparing against the string cannot tell the two apart.
		/// </summary>
		public const string EDITOR_MARK_KASTDEEL = "but_editor_marked";
		public const string EDITOR_SELECT_KASTDEEL = "but_editor_selectKastdeel";
		public const string EDITOR_ADD_KASTDEEL_LEFT = "but_editor_add_kastdeel_left";
		public const string EDITOR_ADD_KASTDEEL_RIGHT = "but_editor_add_kastdeel_right";
		/// <summary>
		/// Same value as EDITOR_REMOVE_ROUND, so both constants match the same button name.
		/// </summary>
		public const string EDITOR_REMOVE_KASTDEEL = "but_editor_remove_round_green";
		public const string EDITOR_SWITCH_DEURDECOR = "but_editor_switchDeurDecor";

		public const string EDITOR_ADD_ACCESSOIRE = "but_editor_add_accessoire";
		public const string EDITOR_REMOVE_ACCESSOIRE = "but_editor_remove_accessoire";
	}
}
