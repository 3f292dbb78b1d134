/*
 * A settable name and label; TextComponent takes its name from its Unity object and shows each set
 * label on its TextMesh.
 */
namespace kastconfigurator
{
	public interface ITranslatable
	{
		string name { get; set; }
		string label { get; set; }
	}
}
