/*
 * Builds a printable HTML order list for the current configuration and hands it to the hosting web
 * page. Execute starts a coroutine on the context view's project-root component. If the
 * parts-editing state is active, that coroutine first dispatches TOGGLE_DEUREN. It then waits for
 * the end of the frame and takes PNG snapshots from an outside and an inside camera. Next it walks
 * every cabinet's parts into a list that merges equal article numbers by count. printString sorts
 * that list and joins the rows, a grand total, a disclaimer and both images into one HTML string.
 * The list, total and image fields are shared between these steps and rebuilt on each run.
 */
using strange.extensions.command.impl;
using UnityEngine;
using System.Collections;
using strange.extensions.context.api;
using System;
using System.Collections.Generic;

namespace kastconfigurator
{
    public class PrintBestelLijstCommand : EventCommand
    {
        /// <summary>
        /// Root object of the context; Execute takes its KastConfiguratorProjectRoot component
        /// because StartCoroutine has to be called on a MonoBehaviour.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }
        
        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public ILanguageManager languageManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        /// <summary>
        /// Merged order rows, created anew by updateListItemsForPrint and then sorted and rendered
        /// by printString.
        /// </summary>
        private List<BestelListItemVO> _listItemsForPrint;
        /// <summary>
        /// Scratch reference to the row most recently created in addListItem.
        /// </summary>
        private BestelListItemVO _bestllistItemVO;
        /// <summary>
        /// Grand total, reset in updateListItemsForPrint and summed as decimal in printString.
        /// </summary>
        private Decimal _totalPrice;

        private string printText;
        private string imgExterior;
        private string imgInterior;

        override public void Execute()
        {
            MonoBehaviour m = contextView.GetComponent<KastConfiguratorProjectRoot>();
            m.StartCoroutine(CaptureCamera());
        }

        IEnumerator CaptureCamera()
        {
            // The door toggle is dispatched before the frame wait, so the frame rendered before
            // the snapshots reflects whatever that event changes.
            if (stateManager.currentState == "EDIT_KAST_PARTS_STATE")
            {
                dispatcher.Dispatch("TOGGLE_DEUREN");
            }

            // Waiting for the end of the frame lets rendering finish before the cameras are read.
            yield return new WaitForEndOfFrame();

            // Cameras are looked up by GameObject name; each capture is base64 encoded and wrapped
            // as an inline PNG img tag that fills its table cell.
            Camera cam = GameObject.Find("Screenshot_Cam_outside").GetComponent<Camera>();
            Texture2D tex2d = CameraOutput.CaptureTexture2D(cam);
            imgExterior = "<img style='width:100%; height:auto;' src='data:image/png;base64," + CameraOutput.Texture2DToBase64(tex2d) + "' />";

            cam = GameObject.Find("Screenshot_Cam_inside").GetComponent<Camera>();
            tex2d = CameraOutput.CaptureTexture2D(cam);
            imgInterior = "<img style='width:100%; height:auto;' src='data:image/png;base64," + CameraOutput.Texture2DToBase64(tex2d) + "' />";

            // The list must exist before printString runs, because printString sorts and renders
            // it.
            updateListItemsForPrint();
            printString();
        }

        private void updateListItemsForPrint()
        {
            // A fresh list and a zero total on each run keep repeated prints from adding to
            // earlier counts.
            _listItemsForPrint = new List<BestelListItemVO>();
            _totalPrice = 0;

            // Traversal order: each kastdeel itself, then its left and right onderdelen slot by
            // slot, then, for draaideur cabinets, that kastdeel's doors with their handle and
            // lock. Zweefdeur doors belong to the whole cabinet and are added after all its
            // kastdelen, along with its deurBeslag.
            foreach (KastVO kast in kastManager.totaalConfig.Kasten)
            {
                foreach (KastDeelVO kastdeel in kast.kastdelen)
                {
                    addListItem(kastdeel);
                    // The left and right arrays share slot index y, so one slot adds up to two
                    // parts; empty slots hold null and are skipped.
                    for (int y = 0; y < kastdeel.onderdelen.Length; y++)
                    {
                        KastOnderdeelVO onderdeelLinks = kastdeel.onderdelen[y];
                        KastOnderdeelVO onderdeelRechts = kastdeel.onderdelenrechts[y];
                        if (onderdeelLinks != null)
                        {
                            addListItem(onderdeelLinks);
                        }
                        if (onderdeelRechts != null)
                        {
                            addListItem(onderdeelRechts);
                        }
                    }
                    // Hinged doors are stored per kastdeel, so they are listed inside the kastdeel
                    // loop.
                    if (kast.deurType == "draaideur")
                    {
                        for (int i = 0; i < kastdeel.deuren.Length; i++)
                        {
                            KastDeurVO deur = kastdeel.deuren[i];
                            if (deur != null)
                            {
                                addListItem(deur);
                                KastOnderdeelVO greep = deur.greep;
                                KastOnderdeelVO sluiting = deur.sluiting;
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
                // Sliding doors live on the cabinet's own deuren array rather than on its
                // kastdelen.
                if (kast.deurType == "zweefdeur")
                {
                    for (int i = 0; i < kast.deuren.Length; i++)
                    {
                        KastDeurVO deur = kast.deuren[i];
                        if (deur != null)
                        {
                            addListItem(deur);
                            KastOnderdeelVO greep = deur.greep;
                            KastOnderdeelVO sluiting = deur.sluiting;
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
                    // The door fittings are counted once for each sliding-door cabinet.
                    addListItem(kast.deurBeslag);
                }
            }
        }

        /// <summary>
        /// Skips parts whose logic is doNotList. Otherwise parts with the same artikelnummer
        /// collapse into one row whose aantal counts how often they occur; three shelves with one
        /// article number give one row with aantal 3. The first part seen fixes that row's id,
        /// price, set size and texts.
        /// </summary>
        private void addListItem(IPartVO item)
        {
            if (item.logic != "doNotList")
            {
                BestelListItemVO foundListItem = _listItemsForPrint.Find(delegate(BestelListItemVO listItem) { return listItem.artikelnummer == item.artikelnummer; });
                if (foundListItem != null)
                {
                    foundListItem.aantal++;
                }
                else
                {
                    _bestllistItemVO = new BestelListItemVO();
                    _bestllistItemVO.id = item.id;
                    _bestllistItemVO.prijs = item.prijs;
                    _bestllistItemVO.artikelnummer = item.artikelnummer;
                    _bestllistItemVO.aantal = 1;
                    _bestllistItemVO.aantalInSet = item.aantalInSet;
                    
                    // Row texts come from translation keys formed by appending Bestel and
                    // Toelichting to the part's key.
                    _bestllistItemVO.naamListViewText = languageManager.getCurrentTranslationByKey(item.key + "Bestel");
                    _bestllistItemVO.toelichtingText = languageManager.getCurrentTranslationByKey(item.key + "Toelichting");
                    
                    _listItemsForPrint.Add(_bestllistItemVO);
                }
            }
        }

        private void printString()
        {
            string logo = "<img alt='logo ZenbeTix' src='data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAEAAAABaCAMAAAA/+qARAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAADBQTFRF/O34ygFz3Faj9tDo1S2O7qvS6pXHzABmzRB65Hu4wwBfvgBTzx+B88Df////zQB5anY1FwAAA31JREFUeNrsmNFy4yAMRSUQCAjg///bvcKpN0kdFzv7sA9lOokysQ6S0AVS6kcjyLI4f/gIHX0ZVZelpHYVEJUXDE3hGuDub4R2BbD5G8GfBzz4g1D9WcCo3wyBJuY/zILm/N8TaNLfsmizgF3/dzHQtP+bGGjef7+j6IT/bhavgHzkvxcDHfbPBIHOzL9HoOn83xAeAWHG/5VAj/66LHMEvweIc/O/apMu+D8RaHb93mVBF+Z/ItCV+R+zoEvzP8RAV/2/CHTZ/74/0HX/tScpX/cfWRB/4A+C0PLZ4E8Byy/gF/AL+AX8d4DzR9szgMXxZxG0LvcYWO8HBYxhMYa+PzwGgHHKOV29kkjSYVWpDCspi8hbwjOAOeOw9IiGU4QVahEf7DdXTDwD0Nh7852kME69Rt0nsRMY1rsr3BNAxXxL7qG43lLR0HMJFpHrW5EOAblHZC7UF7jCct0jqFy44PVnAFsG671l2awU7SugJwE+tNZC5tAbrDCsOYAUVWQeSilakwV+M4unASHH6PAeRZD/DcXP4lp3ZRYwhsh67XMKj1EC0RnAwi7EGENMKrG1WG1FHGqQE7OzHmKJwodqLGOYLK3zV4HCYuvpoQjlQzHxGON5/ro1bao6vEbdU8geq+djesiTcxv9zylE/gGwFbEl6wZLAtNjaRlhWH9XGLxK/Z7VJvC/jVRFPEqtKaN9xCUFQNVFrgAo5wyGiyGbvB2se1H/NtJNb1ir7V8urlhzQUQVgASB4WX0t6+l9WY35JcIUkIE1jfNOewAGQDTci7SPWcj5u7tq2A9QrnyTg18sXhLMWDx5OwmbYBo/omo3m6YQap9fK0BeY+XKqPjMIcrlkssrKM7c7Fiotsy2lsgme9qLMpQkFsBeBsALMsKiKa0+zCAflcjiiiQku1dtn9YBBHVSqariPWx7BwGNthdgO0HiGBYNpmtQsWnpnC0KLKaNkvKeR+AGiBUucG3WfAe26pgT7agUDw3Iu8e22sDoL0AsGtYouR03dgpe88RDViEQvINvWdVcfZQA5aivogpVRvWp1xwtNSSIGSTgsJIpmczCo6YqnZopE1gm5yt/fWuQhjrHy+bMUSg63FnguenPkC4/uxw+gQ47e+zft9QToyF93akc4h/dcWpn/1udJTLJ78aNRD6la8OtY0KbYsD/cqoFYdg/yPAACn+FWZW7/vaAAAAAElFTkSuQmCC' />";
            // Rows are ordered by article number using string CompareTo.
            _listItemsForPrint.Sort(delegate(BestelListItemVO x, BestelListItemVO y) { return x.artikelnummer.CompareTo(y.artikelnummer); });

            // Header row of the six-column table: the logo spans the first three columns and the
            // translated explanation spans the last three.
            printText = 
                "<table style='border-collapse: collapse;border-spacing: 0'>\n" +
                    "<tr>\n" +
                        "<td colspan='3' style='text-align:left;vertical-align:bottom;padding-right:1em;padding-bottom:1em;'>" + logo + "</td>\n" +
                        "<td colspan='3' style='text-align:left;vertical-align:bottom;padding-bottom:1em;'>" + languageManager.getCurrentTranslationByKey("bestellijstToelichting") + "</td>\n" +
                    "</tr>\n";

            int aantal;
            float prijsTotaal;
            foreach (BestelListItemVO item in _listItemsForPrint)
            {
                // Parts are sold in sets of aantalInSet, so the count is rounded up to whole sets.
                // For example, aantal 5 with aantalInSet 2 gives 5/2 = 2, plus 1 for the remainder
                // 1, so 3 sets; aantal 4 gives exactly 2.
                aantal = (item.aantal / item.aantalInSet) + (item.aantal % item.aantalInSet > 0 ? 1 : 0);
                // The line total is sets times unit price, computed as float and then cast to
                // decimal for the grand total; all amounts are printed in fixed-point format.
                prijsTotaal = aantal * item.prijs;
                _totalPrice += (decimal)prijsTotaal;
                printText += "<tr style='border-top:1px solid #ccc;'>\n" +
                       "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:2em;'>" + aantal + "</td>\n" +
                       "<td style='padding-top:0.5em;text-align:center;vertical-align:top;width:1em;'> x </td>\n" +
                       "<td style='padding-top:0.5em;text-align:left;vertical-align:top;width:6em;'>" + item.artikelnummer + "</td>\n" +
                       "<td style='padding-top:0.5em;text-align:left;vertical-align:top;padding-bottom:0.5em;'>" + item.naamListViewText + "<br />\n" +
                       "<span style='color:#999'>" + item.toelichtingText + "</span></td>\n" +
                       "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:9em;'>" + aantal + " x &euro; " + item.prijs.ToString("F") + " = </td>\n" +
                       "<td style='padding-top:0.5em;text-align:right;vertical-align:top;width:6.5em;'>&euro; " + prijsTotaal.ToString("F") + "</td>\n" +
                       "</tr>\n";
            }

            // Closing row: the translated total and VAT labels span the first five columns, the
            // grand total fills the sixth, and a translated disclaimer paragraph follows.
            printText +=  "<tr>\n" +
                            "<td style='text-align:right;vertical-align:top;font-weight:bold;padding-top:1em;border-top:1px solid #000;' colspan=5>" +
                            languageManager.getCurrentTranslationByKey("prijsTotaal") + 
                            " " +
                            languageManager.getCurrentTranslationByKey("prijsBTW") + 
                            "</td>\n" +
                            "<td style='text-align:right;vertical-align:top;font-weight:bold;padding-top:1em;border-top:1px solid #000;'> &euro; " + _totalPrice.ToString("F") + "</td>\n" +
                        "</tr>\n" +
                        "</table>\n" +
                        "<br />\n" +
                        "<p>\n" +
                        "<em>" +
                        languageManager.getCurrentTranslationByKey("bestellijstDisclaimer") +
                        "</em>\n" +
                        "<br />\n" +
                        "</p>\n";

            // The exterior and interior snapshots sit side by side in a borderless table at the
            // end.
            printText +=  "<table cellspacing='0' style='border-collapse: collapse;border-spacing: 0;border:none;'>\n" +
                            "<tr>\n" +
                            "<td style='text-align:center;border:none;'>" + imgExterior + "</td>\n" +
                            "<td style='text-align:center;border:none;'>" + imgInterior + "</td>\n" +
                            "</tr>\n" +
                        "</table>";

            // Application.ExternalCall invokes the JavaScript function printString in the hosting
            // web page, passing the whole HTML string as its argument.
            Application.ExternalCall("printString", printText);
        }
    }
}
