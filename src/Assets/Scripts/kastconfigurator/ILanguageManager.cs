/*
 * Loads, registers, renames and unregisters ITranslatable items, sets the language and looks up a
 * translation by key; most calls return a bool.
 */
namespace kastconfigurator
{
	public interface ILanguageManager
	{
		string currentLanguage { get; }

		bool Load();
		bool registerTranslatableItem(ITranslatable item);
		bool unRegisterTranslatableItem(ITranslatable item);
		bool renameRegisteredTranslatableItem(ITranslatable item, string newName);
		bool setLanguage(string language);
		string getCurrentTranslationByKey(string key);
	}
}
