/*
 * A name and label pair implementing ITranslatable, with no behaviour of its own.
 */
using UnityEngine;

namespace kastconfigurator 
{
public class TranslatableItemVO : ITranslatable
{
	public TranslatableItemVO()
	{
		}
		
	public string name { get;set; }
	public string label { get;set; }
	}
}
