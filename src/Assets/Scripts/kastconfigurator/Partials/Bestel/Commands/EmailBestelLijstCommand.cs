/*
 * Emails an order list for the configured cabinets to the address passed as event data. Execute
 * only prepares the URL and form and starts the CaptureCamera coroutine. That coroutine waits for
 * the end of a frame, captures an outside and an inside camera as PNG image tags, collects and
 * merges the parts into order lines, renders the HTML message and hands it to ProcessEmail.
 * ProcessEmail checks the address, then either posts through the injected service and waits for
 * its EMAIL_SUCCESS or EMAIL_FAILED event, or dispatches EMAIL_INVALID. The private fields carry
 * state between these steps of one run.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace kastconfigurator
{
    public class EmailBestelLijstCommand : EventCommand
    {
        [Inject]
        public IEmailBestelLijstService service { get; set; }

        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }

        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public ILanguageManager languageManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        /// <summary>
        /// Order lines for the message, rebuilt from scratch by updateListItemsForEmail and then
        /// sorted and rendered by emailString; there is one entry per distinct artikelnummer.
        /// </summary>
        private List<BestelListItemVO> _listItemsForEmail;

        /// <summary>
        /// Only holds the line being created inside addListItem.
        /// </summary>
        private BestelListItemVO _bestllistItemVO;

        /// <summary>
        /// Reset to zero in updateListItemsForEmail but summed in emailString, so those two must
        /// run in that order.
        /// </summary>
        private decimal _totalPrice;

        /// <summary>
        /// message, imgExterior and imgInterior are HTML fragments; CaptureCamera fills the two
        /// image tags before emailString embeds them at the end of message.
        /// </summary>
        private string message;
        private string imgExterior;
        private string imgInterior;

        private string emailaddress;

        private string url; 
        
        /// <summary>
        /// Created anew in each Execute and filled in ProcessEmail with the mailTo, subject and
        /// message fields that go to the service.
        /// </summary>
        private WWWForm form;

        public override void Execute()
        {
            emailaddress = (string)evt.data;
            // The region segment of the path comes from stateManager.currentRegionState, so each
            // region posts to its own script.
            url = "https://app.kastshop.example/stock/winkel/" + stateManager.currentRegionState + "/mailbestellijst.php";

            form = new WWWForm();

            // A command is not a MonoBehaviour, so the coroutine runs on the
            // KastConfiguratorProjectRoot component of the context view; that component must be
            // present on it.
            MonoBehaviour mb_observer = contextView.GetComponent<KastConfiguratorProjectRoot>();
            mb_observer.StartCoroutine(CaptureCamera());
        }
                
        private IEnumerator CaptureCamera()
        {
                // als we in edit modus zitten moeten we de deuren verbergen
            if (stateManager.currentState == "EDIT_KAST_PARTS_STATE")
            {
                dispatcher.Dispatch("TOGGLE_DEUREN");
            }

            // Lets the current frame finish rendering before the cameras are read back.
            yield return new WaitForEndOfFrame();

                // fotografeer de eerste camera van buittenaanzicht
            Camera cam = GameObject.Find("Screenshot_Cam_outside").GetComponent<Camera>();
            Texture2D tex2d = CameraOutput.CaptureTexture2D(cam);

            // The texture is turned into base64 and wrapped in an img tag with a PNG data URI, so
            // the picture travels inside the message itself.
            imgExterior = "<img style='width:100%; height:auto;' src='data:image/png;base64," + CameraOutput.Texture2DToBase64(tex2d) + "' />";

                // fotografeer de tweede camera van binnenaanzicht
            cam = GameObject.Find("Screenshot_Cam_inside").GetComponent<Camera>();
            tex2d = CameraOutput.CaptureTexture2D(cam);

            imgInterior = "<img style='width:100%; height:auto;' src='data:image/png;base64," + CameraOutput.Texture2DToBase64(tex2d) + "' />";
            
            // These three calls must stay in this order: the list feeds emailString, and
            // emailString fills message, which ProcessEmail adds to the form.
            updateListItemsForEmail();

            emailString();

            ProcessEmail();
        }
        
        private void ProcessEmail()
        {
            // Retain keeps the command from being released on its own; the matching Release comes
            // right away for an invalid address, or in whichever service callback fires.
            Retain();
            
            form.AddField("mailTo", emailaddress);
            form.AddField("subject", "Uw Stock kast op maat");
            form.AddField("message", message);
 
            // The address is checked only after the form is filled, so an invalid address still
            // costs the screenshots and message work but never reaches the service.
            if (IsValid(emailaddress))
            {   
                // The listeners go on before Request, so a result dispatched while Request runs is
                // still heard.
                service.dispatcher.AddListener("EMAIL_SUCCESS", onServiceSuccess);
                service.dispatcher.AddListener("EMAIL_FAILED", onServiceFailed);
                service.Request(url, form);
            }
            else
            {
                Release();
                dispatcher.Dispatch("EMAIL_INVALID");
            }
        }

        private void onServiceSuccess(IEvent evt)
        {
            // Both listeners are removed in either callback, because only one result is expected
            // and a later result on the service dispatcher must not reach this command again.
            service.dispatcher.RemoveListener("EMAIL_SUCCESS", onServiceSuccess);
            service.dispatcher.RemoveListener("EMAIL_FAILED", onServiceFailed);

            // The result is re-dispatched on the command's own dispatcher after Release.
            Release();

            dispatcher.Dispatch("EMAIL_SUCCESS");
        }

        private void onServiceFailed(IEvent evt)
        {
            service.dispatcher.RemoveListener("EMAIL_SUCCESS", onServiceSuccess);
            service.dispatcher.RemoveListener("EMAIL_FAILED", onServiceFailed);

            Release();

            dispatcher.Dispatch("EMAIL_FAILED");
        }

        /// <summary>
        /// Walks every cabinet and section and feeds each part to addListItem in a fixed order: the
        /// section itself, then the left and right part of each slot, then, for draaideur cabinets,
        /// each door of the section followed by its greep and sluiting.
        /// </summary>
        private void updateListItemsForEmail()
        {
            _listItemsForEmail = new List<BestelListItemVO>();
            _totalPrice = 0.0m;
            
            foreach (KastVO kastConfig in kastManager.totaalConfig.Kasten)
            {
                foreach (KastDeelVO kastdeelConfig in kastConfig.kastdelen)
                {
                    addListItem(kastdeelConfig);

                    // onderdelenrechts is read with the same index as onderdelen, so it must be at
                    // least as long; null slots are skipped.
                    for (int i = 0; i < kastdeelConfig.onderdelen.Length; i++)
                    {
                        KastOnderdeelVO kastOnderdeelConfigLinks = kastdeelConfig.onderdelen[i];
                        KastOnderdeelVO kastOnderdeelConfigRechts = kastdeelConfig.onderdelenrechts[i];

                        if (kastOnderdeelConfigLinks != null)
                        {
                            addListItem(kastOnderdeelConfigLinks);
                        }

                        if (kastOnderdeelConfigRechts != null)
                        {
                            addListItem(kastOnderdeelConfigRechts);
                        }
                    }

                    // The door type is read from the cabinet, not the section, so all sections of
                    // one cabinet take the same branch.
                    if (kastConfig.deurType == "draaideur")
                    {
                        for (int i = 0; i < kastdeelConfig.deuren.Length; i++)
                        {
                            KastDeurVO kastDeurConfig = kastdeelConfig.deuren[i];

                            if (kastDeurConfig != null)
                            {
                                addListItem(kastDeurConfig);

                                KastOnderdeelVO greep = kastDeurConfig.greep;
                                KastOnderdeelVO sluiting = kastDeurConfig.sluiting;

                                if (greep != null)
                                {
                                    addListItem(greep);
                                }

                                if (sluiting != null)
                                {
                                    addListItem(sluiting);
                                }
                            }
                        }
                    }
                }

                // zweefdeur cabinets keep their doors on the cabinet rather than on its sections,
                // so these are listed once per cabinet after all its sections, followed by the
                // cabinet's deurBeslag.
                if (kastConfig.deurType == "zweefdeur")
                {
                    for (int i = 0; i < kastConfig.deuren.Length;i++)
                    {
                        KastDeurVO kastDeurConfig2 = kastConfig.deuren[i];

                        if (kastDeurConfig2 != null)
                        {
                            addListItem(kastDeurConfig2);

                            KastOnderdeelVO greep = kastDeurConfig2.greep;
                            KastOnderdeelVO sluiting = kastDeurConfig2.sluiting;

                            if (greep != null)
                            {
                                addListItem(greep);
                            }

                            if (sluiting != null)
                            {
                                addListItem(sluiting);
                            }
                        }
                    }

                    //ook deurbeslag toevoegen
                    addListItem(kastConfig.deurBeslag);
                }
            }
        }

        /// <summary>
        /// Adds one unit of a part to the list. Parts with logic "doNotList" are skipped. A part
        /// whose artikelnummer is already listed only raises that line's aantal, so two identical
        /// parts give one line with aantal 2, which keeps the id, price and texts of the first one
        /// seen.
        /// </summary>
        private void addListItem(IPartVO item)
        {
            if (item.logic != "doNotList")
            {
                BestelListItemVO existingListItem = _listItemsForEmail.Find( (listItem) => {return listItem.artikelnummer == item.artikelnummer; });

                if (existingListItem != null)
                {
                    existingListItem.aantal += 1;
                }
                else
                {
                    _bestllistItemVO = new BestelListItemVO();

                    _bestllistItemVO.id = item.id;
                    _bestllistItemVO.prijs = item.prijs;
                    _bestllistItemVO.artikelnummer = item.artikelnummer;
                    _bestllistItemVO.aantal = 1;
                    _bestllistItemVO.aantalInSet = item.aantalInSet;
                    // Name and explanation are looked up in the current language by the part's key
                    // with "Bestel" or "Toelichting" appended.
                    _bestllistItemVO.naamListViewText = languageManager.getCurrentTranslationByKey(item.key + "Bestel");
                    _bestllistItemVO.toelichtingText = languageManager.getCurrentTranslationByKey(item.key + "Toelichting");

                    _listItemsForEmail.Add(_bestllistItemVO);
                }
            }
        }

        /// <summary>
        /// Builds the HTML body in message: a header row with logo and intro text, one row per
        /// order line, a total row and disclaimer, then a table with the two screenshots.
        /// </summary>
        private void emailString()
        {
            int aantalBestellen;
            float prijs;
            string logo = "<img alt='logo Winkel' src='https://app.kastshop.example/stock/winkel/img/logo_winkel_64x90.png' />";

            // sorteren alfabetisch op artikelnummer
            _listItemsForEmail.Sort((x, y) => x.artikelnummer.CompareTo(y.artikelnummer));

            // The lines were sorted just above with string.CompareTo, which is culture-sensitive,
            // so the mail lists articles by number rather than by where they sit in the cabinets.
            message  = "<table style='border-collapse: collapse;border-spacing: 0'>\n";
            message += "<tr>\n";
            message += "<td colspan='3' style='text-align:left;vertical-align:bottom;padding-right:1em;padding-bottom:1em;'>"+logo+"</td>\n";
            message += "<td colspan='3' style='text-align:left;vertical-align:bottom;padding-bottom:1em;'>"+ languageManager.getCurrentTranslationByKey("bestellijstToelichting") +"</td>\n";
            message += "</tr>\n";
            foreach (BestelListItemVO itemVO in _listItemsForEmail) {
                // Parts are ordered in whole sets, so the count is aantal divided by aantalInSet,
                // rounded up, in integer arithmetic: aantal 5 with aantalInSet 2 gives 5 / 2 = 2,
                // plus 1 for the remainder, so 3. An aantalInSet of 0 throws DivideByZeroException
                // here.
                aantalBestellen = ((itemVO.aantal / itemVO.aantalInSet) + (itemVO.aantal % itemVO.aantalInSet > 0 ? 1 : 0));
                // The line price multiplies itemVO.prijs by the set count, not by aantal; for
                // example 3 sets at 4.50 give 13.50. It is a float and is converted to decimal
                // when summed.
                prijs = aantalBestellen * itemVO.prijs;

                _totalPrice += ((decimal) prijs);

                message += "<tr style='border-top:1px solid #ccc;'>\n" +
                    "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:2em;'>"+ aantalBestellen +"</td>\n" +
                    "<td style='padding-top:0.5em;text-align:center;vertical-align:top;width:1em;'> x </td>\n" +
                    "<td style='padding-top:0.5em;text-align:left;vertical-align:top;width:6em;'>"+ itemVO.artikelnummer +"</td>\n" + 
                    "<td style='padding-top:0.5em;text-align:left;vertical-align:top;padding-bottom:0.5em;'>"+ itemVO.naamListViewText +"<br />\n" +
                        "<span style='color:#999'>"+ itemVO.toelichtingText +"</span></td>\n" +
                    "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:9em;'>"+ aantalBestellen +" x &euro; "+ itemVO.prijs.ToString("F") +" = </td>\n" +
                    "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:6.5em;'>&euro; "+ prijs.ToString("F") +"</td>\n" +
                    "</tr>\n";
            }
            // The label cell spans the first five columns, so the total lines up under the line
            // amounts in the sixth column.
            message += "<tr>\n" +
                "<td style='text-align:right;vertical-align:top;font-weight:bold;padding-top:1em;border-top:1px solid #000;' colspan=5>"+ languageManager.getCurrentTranslationByKey("prijsTotaal") + " " + languageManager.getCurrentTranslationByKey("prijsBTW") + "</td>\n"+
                "<td style='text-align:right;vertical-align:top;font-weight:bold;padding-top:1em;border-top:1px solid #000;'> &euro; "+ _totalPrice.ToString("F") +"</td>\n" +
                "</tr>\n" +
                "</table>\n" +
                "<br />\n" +
                "<p>\n" +
                    "<em>"+ languageManager.getCurrentTranslationByKey("bestellijstDisclaimer") +"</em>\n" +
                    "<br />\n" +
                "</p>\n";
            // The screenshot tags built in CaptureCamera are placed side by side after the
            // disclaimer.
            message += 
                "<table cellspacing='0' style='border-collapse: collapse;border-spacing: 0;border:none;'>\n" +
                "<tr>\n" +
                    "<td style='text-align:center;border:none;'>"+ imgExterior +"</td>\n" +
                    "<td style='text-align:center;border:none;'>" + imgInterior + "</td>\n" +
                "</tr>\n" +
                "</table>";
        }

        public bool IsValid(string email) 
        { 
            string pattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-zA-Z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$";
            return email != null && Regex.IsMatch(email, pattern);
        }
    }
}
