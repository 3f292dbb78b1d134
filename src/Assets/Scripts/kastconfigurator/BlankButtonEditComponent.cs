namespace kastconfigurator
{
	/// <summary>An editor button that carries its action.</summary>
	public class BlankButtonEditComponent : AbstractButtonEditComponent
	{
		/// <summary>
		/// The base class copies this into the EditVO on a click.
		/// </summary>
		public string action;
	}
}
