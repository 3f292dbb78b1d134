/*
 * Switches the language manager to the language string carried by the event, then dispatches
 * LANGUAGE_UPDATE.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
    public class SetLanguageCommand : EventCommand
    {
        [Inject]
        public ILanguageManager languageManager { get; set; }

        override public void Execute()
        {
            string language = (string)evt.data;

            languageManager.setLanguage(language);

            dispatcher.Dispatch("LANGUAGE_UPDATE");
        }

    }
}
