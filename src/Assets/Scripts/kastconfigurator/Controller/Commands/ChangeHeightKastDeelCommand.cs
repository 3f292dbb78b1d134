/*
 * Switches every kast in the configuration to a new height and rebuilds its contents to match. For
 * each kast the height is set first. Each kastdeel is then refreshed through UpdateBasicParts,
 * replaced by the part with the same properties at the new height, fitted to the kast's closing
 * type, and given new doors. Kast-level doors, and the door hardware of zweefdeur kasten, are
 * replaced the same way. A single UPDATE_KAST_MODEL is dispatched once all kasten are done.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
    public class ChangeHeightKastDeelCommand : EventCommand
    {
        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public IPartsManager partsManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        public override void Execute()
        {

            EditVO data = evt.data as EditVO;

            for (int i = 0; i < kastManager.totaalConfig.Kasten.Count; i++)
            {
                // Motto van deze loop: vervang alles door kasten met een nieuwe hoogte
                KastVO kast = kastManager.totaalConfig.Kasten[i];
                // Without event data the height toggles: 200 becomes 230 and any other value
                // becomes 200. With data, "D" gives 200 and any other positioning gives 230.
                if (data == null)
                {
                    kast.famHeight = kast.famHeight == 200 ? 230 : 200;
                }
                else
                {
                    kast.famHeight = data.positioning == "D" ? 200 : 230;
                }

                for (int j = 0; j < kast.kastdelen.Count; j++)
                {
                    KastDeelVO kastdeel = (KastDeelVO)kast.kastdelen[j];
                    string basicName = kastdeel.vo + kastdeel.famHeight;
                    if (kastdeel.type == "hoek")
                    {
                        basicName += "hoek";
                    }

                    // Haal de nieuwe 2D sprites op
                    kastdeel = kastManager.UpdateBasicParts(kastdeel, true);
                    // haal het 3D-model op
                    KastDeelVO newKastdeel = (KastDeelVO)partsManager.getPartByProperties(kastdeel.vo, kastdeel.type, kast.famHeight, kastdeel.famWidth, kastdeel.uitvoering);
                    // pas sluitingstype aan
                    newKastdeel = kastdeel.SwitchKastdeel(newKastdeel, kast.sluitingType);

                    for (int k = 0; k < newKastdeel.deuren.Length; k++)
                    {
                        KastDeurVO deur = newKastdeel.deuren[k];
                        if (deur != null)
                        {
                            // Corner parts and 100-wide parts take 50-wide doors; other parts take
                            // doors of their own width, so 75 stays 75.
                            int deurWidth = kastdeel.type == "hoek" || kastdeel.famWidth == 100 ? 50 : kastdeel.famWidth;
                            KastDeurVO newDeur = (KastDeurVO)partsManager.getPartByProperties(deur.vo, deur.type, kast.famHeight, deurWidth, deur.uitvoering);
                            newDeur = deur.SwitchKastdeur(newDeur, kast);
                            newKastdeel.deuren[k] = newDeur;
                        }
                    }

                    // The rebuilt part replaces the old one in the config before UpdateParts runs
                    // for just this kast and part index.
                    kastManager.totaalConfig.Kasten[i].kastdelen[j] = newKastdeel;
                    kastManager.UpdateParts(new int[] { i }, new int[] { j });
                }

                for (int j = 0; j < kast.deuren.Length; j++)
                {
                    KastDeurVO deur = kast.deuren[j];
                    if (deur != null)
                    {
                        // Kast-level doors take their width from the door hardware rather than
                        // from the door itself.
                        KastDeurVO newDeur = (KastDeurVO)partsManager.getPartByProperties(deur.vo, deur.type, kast.famHeight, kast.deurBeslag.famWidth, deur.uitvoering);
                        newDeur = deur.SwitchKastdeur(newDeur, kast);
                        kastManager.totaalConfig.Kasten[i].deuren[j] = newDeur;
                    }
                }

                if (kast.deurType == "zweefdeur")
                {
                    KastOnderdeelVO beslag = kastManager.totaalConfig.Kasten[i].deurBeslag;
                    // Missing hardware is logged with the kast index, and the loop goes on to the
                    // next kast.
                    if (beslag != null)
                    {
                        KastOnderdeelVO newBeslag = (KastOnderdeelVO)partsManager.getPartByProperties(beslag.vo, beslag.type, kast.famHeight, beslag.famWidth, beslag.uitvoering);

                        kastManager.totaalConfig.Kasten[i].deurBeslag = newBeslag;
                    }
                    else
                    {
                        Debug.LogError("Beslag zweefdeurkast ontbreekt op kast: " + i);
                    }
                }
            }

            //beeldscherm updaten
            dispatcher.Dispatch("UPDATE_KAST_MODEL");
        }
    }
}
