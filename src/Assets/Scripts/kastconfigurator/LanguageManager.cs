using UnityEngine;
using System.Collections.Generic;

using System.IO;
using System.Text;

namespace kastconfigurator {

    public class LanguageManager : ILanguageManager {

        public const string LANGUAGE_NL = "nl_NL";
        public const string LANGUAGE_DE = "de_DE";
        public const string LANGUAGE_UK = "en_UK";
        public const string LANGUAGE_FR = "fr_FR";

        private const string SEPARATOR = "|";

        private Dictionary<string, string> _dict;

        private List<string> _languages;
        private bool _languagesLoaded;

        private Dictionary<string, ITranslatable> _registeredItems;

        public LanguageManager() {
            _dict = new Dictionary<string, string>();

            _languages = new List<string>();
            _languagesLoaded = false;

            _registeredItems = new Dictionary<string, ITranslatable>();
        }


        // properties
        public string currentLanguage { get; set; }


        // public methods
        public bool Load() {

            // Resources.Load returns null when "language_b" is absent, which makes the stream
            // creation throw.
            loadLanguagesFromBytes();

            // set the current language to the first language
            currentLanguage = _languages[0];
            // currentLanguage must be set before any item refresh, because every refresh looks up
            // by currentLanguage. The header must list at least one language, or indexing
            // _languages[0] throws.
            _languagesLoaded = true;

            // Items registered before Load were deferred and get their labels here.
            updateAllTranslatableItems();

            return _languagesLoaded;
        }

        /// <summary>
        /// Loads the languages from resource .bytes
        /// </summary>
        private void loadLanguagesFromBytes() {

            TextAsset languageBytes = (TextAsset)Resources.Load("language_b", typeof(TextAsset));

            MemoryStream stream = new MemoryStream(languageBytes.bytes);

            // The resource is decoded as UTF-7, so the file must be saved in that encoding or
            // non-ASCII text will come out garbled.
            using (var reader = new StreamReader(stream, Encoding.UTF7)) {
                
                // read the first line that defines the languages
                string[] columns = reader.ReadLine().Split(new char[] { ';' });
                
                string language, key, translation;
                string languageString = string.Empty;
                
                // Column 0 of the header is the key column, so languages start at index 1 and keep
                // the header's column order.
                for (int i = 1; i < columns.Length; i++) {

                    language = columns[i];
                    _languages.Add(language);
                    languageString += language + ", ";
                }

                // parse the remaining LINES
                while (reader.Peek() != -1) {

                    // Plain split on ';' with no quoting, so a translation cannot itself contain a
                    // semicolon.
                    string[] lineColumns = reader.ReadLine().Split(new char[] { ';' });

                    key = lineColumns[0];
                    
                    // parse the translations
                    for (int tc = 1; tc < columns.Length; tc++) {
                        language = columns[tc];
                        // Columns are taken by header position; a data line with fewer columns
                        // than the header throws here.
                        translation = lineColumns[tc];

                        // We set the storage key to the language + its string key
                        string _storageKey = language + SEPARATOR + key;

                        // add to dict
                        if (_dict.ContainsKey(_storageKey)) {
                            Debug.Log("Key already exists in language dictionary:: " + _storageKey);
                        } else {
                            // Stored as language + "|" + key, e.g. "nl_NL|title". On a duplicate
                            // the first line wins and later ones are only logged.
                            _dict.Add(_storageKey, translation);
                        }
                    }
                }
            }
        }

        public bool registerTranslatableItem(ITranslatable item) {

            if (!_registeredItems.ContainsKey(item.name)) {
                _registeredItems.Add(item.name, item);

                // Before Load currentLanguage is unset, so an immediate refresh would only yield
                // "NOT FOUND".
                if (_languagesLoaded) {
                    // if the language was already loaded, we have to update the item right away.
                    // otherwise the item will be updated when the language is set.
                    updateSingleTranslatableItem(item);
                }

                return true;
            } else {
                Debug.Log("LanguageManager.registerTranslatableItem() :: item '" + item.name + "'was al geregistreerd bij LanguageManager.");
                return false;
            }
        }

        public bool unRegisterTranslatableItem(ITranslatable item) {

            if (_registeredItems.ContainsKey(item.name)) {
                _registeredItems.Remove(item.name);
                return true;
            } else {
                Debug.LogError("LanguageManager.registerTranslatableItem() :: ERROR!!! item '" + item.name + "' was NIET geregistreerd bij LanguageManager");
                return false;
            }
        }

        public bool renameRegisteredTranslatableItem(ITranslatable item, string newName) {

            // check first if the item is registered with the manager, otherwise
            // there is no use of renaming
            if (_registeredItems.ContainsKey(item.name) == true) {

                if (item.name != newName) {
                    // Items are keyed by name, so a rename has to remove the old entry and add it
                    // again under the new name; re-registering also refreshes the label.
                    unRegisterTranslatableItem(item);
                    item.name = newName;
                    registerTranslatableItem(item);
                } else {
                    // Same name: only refresh the label.
                    updateSingleTranslatableItem(item);
                }
                return true;
            } else {
                return false;
            }
        }

        public bool setLanguage(string language) {

            // An unknown language leaves the current one and all labels unchanged and returns
            // false.
            bool languageExists = _languages.Contains(language);

            // if the given language exists, set it...
            if (languageExists) {
                this.currentLanguage = language;
                this.updateAllTranslatableItems();
            }

            // return the result
            return languageExists;
        }

        public string getCurrentTranslationByKey(string key) {
            return getStringByLanguageKey(currentLanguage, key);
        }


        // private methods
        /// <summary>
        /// Updates all the items.
        /// </summary>
        private void updateAllTranslatableItems() {
            foreach (KeyValuePair<string, ITranslatable> kvp in _registeredItems) {
                updateSingleTranslatableItem(kvp.Value);
            }
        }

        /// <summary>
        /// Updates a single translatable item.
        /// </summary>
        /// <param name='item'>
        /// Item to update
        /// </param>
        private void updateSingleTranslatableItem(ITranslatable item){
			item.label = getStringByLanguageKey(currentLanguage, item.name);
        }

        /// <summary>
        /// Retrieves a translation string by the language and the key
        /// </summary>
        /// <returns>
        /// The translation for the specified language and key combination. If
        /// there was no translation found, "NOT FOUND" is returned.
        /// </returns>
        /// <param name='language'>
        /// Language code for the requested language
        /// </param>
        /// <param name='key'>
        /// Key to look for
        /// </param>
        private string getStringByLanguageKey(string language, string key){
            // the translation key is build up by the language and the label
            string storageKey = language + SEPARATOR + key;
            
            // return the stored translation
            if (_dict.ContainsKey(storageKey)){
                return _dict[storageKey];
            }
            
            Debug.LogError("LanguageManager.getStringByLanguageKey() :: key '" + key + "' for language " + language + " NOT FOUND!");
            // A missing translation yields this literal text rather than null, so labels always
            // receive a string.
            return "NOT FOUND";
        }
    }
}
