/*
 * Adds a kast or a kastdeel to the current configuration, choosing the path from the door type of
 * the first kast, and then has the view rebuilt. If the first kast has no parts, the whole config
 * is reset to a basis config. Sliding-door (zweefdeur) configs copy the first or last kast. Other
 * configs either place a new corner kast before, after or in the middle of the edited kast, or
 * insert a new kastdeel left or right of the edited one; when the edited kast starts with a corner
 * part, the insert moves into a neighbouring kast. The new part is built from a neighbouring part
 * as template, looked up by height and width, and its doors are matched to the kast's height.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.command.impl;
using Object = UnityEngine.Object;

namespace kastconfigurator
{
    public class AddKastDeelCommand : EventCommand
    {
        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public IPartsManager partsManager { get; set; }

        public override void Execute()
        {
            // The event payload is an EditVO holding the target kast and kastdeel index and,
            // outside zweefdeur configs, an "L" or "R" positioning.
            EditVO data = evt.data as EditVO;
            int kastIndex = data.kastIndex;
            int kastdeelIndex = data.kastdeelIndex;

            // Read once here and read again after the corner handling, which may insert kasten.
            List<KastVO> actieveKasten = kastManager.totaalConfig.Kasten;

            KastVO newKast = new KastVO();
            KastDeelVO newKastdeel = new KastDeelVO();
            KastDeelVO selection = partsManager.selectedPart as KastDeelVO;

            // The first kast's door type decides the path for the whole configuration.
            string deurType = actieveKasten[0].deurType;



            // With no parts in the first kast, the config is replaced by a fresh basis config for
            // the door type; a door type outside the three cases leaves it unchanged.
            if (actieveKasten[0].kastdelen.Count == 0)
            {
                switch (deurType)
                {
                    case "zweefdeur":
                        kastManager.totaalConfig = kastManager.getBasisConfig("basiskast_zweef_150_basis_leeg");
                        break;
                    case "draaideur":
                        kastManager.totaalConfig = kastManager.getBasisConfig("basiskast_draai_50_basis");
                        break;
                    case "GEENDEUREN_TYPE":
                        kastManager.totaalConfig = kastManager.getBasisConfig("basiskast_open_50_basis");
                        break;
                }
            }
            else
            {

                if (deurType == "zweefdeur")
                {
                    // For sliding doors a whole kast is copied. A negative kastIndex puts a clone
                    // of the first kast in front and makes it active; any other index appends a
                    // clone of the last kast. kastdeelIndex is not used here.
                    if (kastIndex < 0)
                    {
                        newKast = actieveKasten[0].Clone();
                        kastManager.totaalConfig.Kasten.Insert(0, newKast);
                        kastManager.totaalConfig.activeKast = 0;
                    }
                    else
                    {
                        newKast = actieveKasten[actieveKasten.Count-1].Clone();
                        kastManager.totaalConfig.Kasten.Add(newKast);
                    }

                }
                else
                {
                    // A corner part gets a kast of its own, shallow-cloned from the edited kast,
                    // which is placed before it, after it or in the middle of it.
                    if (selection.type == "hoeklinks" || selection.type == "hoekrechts") // nieuwe hoekkastdeel toevoegen
                    {
                        KastVO kast = kastManager.totaalConfig.Kasten[kastIndex];
                        KastDeelVO kastdeel = new KastDeelVO();

                        // Template part: an empty kast takes the first part of the basis config
                        // for its door type (the open one for anything but draaideur); otherwise
                        // the template is a clone of the part at kastdeelIndex.
                        if (kast.kastdelen.Count == 0)
                        {
                            if (deurType == "draaideur")
                            {
                                kastdeel = (kastManager.getBasisConfig("basiskast_draai_50_basis").Kasten[0].kastdelen[0] as KastDeelVO).Clone() as KastDeelVO;
                            } else
                            {
                                kastdeel = (kastManager.getBasisConfig("basiskast_open_50_basis").Kasten[0].kastdelen[0] as KastDeelVO).Clone() as KastDeelVO;
                            }
                        }
                        else
                        {
                            kastdeel = (kast.kastdelen[kastdeelIndex] as KastDeelVO).Clone() as KastDeelVO;
                        }

                        newKast = actieveKasten[kastIndex].ShallowClone();
                        // The corner part is fetched at the new kast's height, given the
                        // template's settings through SwitchKastdeel with the kast's closing type,
                        // and emptied with ClearParts before it is added to the new kast.
                        newKastdeel = partsManager.getPartByProperties2(null, "hoek", newKast.famHeight) as KastDeelVO;
                        newKastdeel = kastdeel.SwitchKastdeel(newKastdeel, newKast.sluitingType);
                        newKastdeel = newKastdeel.ClearParts();
                        newKast.kastdelen.Add(newKastdeel);

                        // "R" moves the split point past the clicked part, so clicking part 1 on
                        // the right splits at 2.
                        if (data.positioning == "R")
                        {
                            kastdeelIndex++;
                        }


                        // A split point at or before the first part puts the corner kast in front
                        // of the edited kast, and one past its last part puts it after; any point
                        // in between splits the kast in two around the corner.
                        if (kastdeelIndex <= 0)
                        {
                            kastManager.totaalConfig.Kasten.Insert(kastIndex, newKast);
                        }
                        else if (kastdeelIndex > actieveKasten[kastIndex].kastdelen.Count - 1)
                        {
                            kastManager.totaalConfig.Kasten.Insert(kastIndex + 1, newKast);
                        }
                        else
                        {
                            // Split: a clone goes in at kastIndex, pushing the original to
                            // kastIndex+1. The clone drops the parts from the split point on and
                            // the original drops the parts before it, so with 4 parts and split
                            // point 2 the clone keeps parts 0 and 1 and the original keeps 2 and
                            // 3. The original's new first part goes through switchOmbouwAanbouw,
                            // and the corner kast is placed between the two halves.
                            kastManager.totaalConfig.Kasten.Insert(kastIndex, actieveKasten[kastIndex].Clone());

                            kastManager.totaalConfig.Kasten[kastIndex].kastdelen.RemoveRange(kastdeelIndex, kastManager.totaalConfig.Kasten[kastIndex+1].kastdelen.Count-kastdeelIndex);
                            kastManager.totaalConfig.Kasten[kastIndex + 1].kastdelen.RemoveRange(0, kastdeelIndex);
                            kastManager.totaalConfig.Kasten[kastIndex + 1].kastdelen[0] = kastManager.switchOmbouwAanbouw(kastManager.totaalConfig.Kasten[kastIndex + 1].kastdelen[0] as KastDeelVO);

                            kastManager.totaalConfig.Kasten.Insert(kastIndex + 1, newKast);
                        }
                        // A left corner turns the first kast of the configuration a quarter turn
                        // back around Y.
                        if (selection.type == "hoeklinks")
                        {
                            kastManager.totaalConfig.Kasten[0]._3d.rotation -= new Vector3(0, 90, 0);
                        }
                    }
                    else
                    {
                        // The edited kast starts with a corner part, so the new part is redirected
                        // to a neighbouring kast, or to a new kast made next to the corner.
                        if (actieveKasten[kastIndex].kastdelen.Count > 0 && (actieveKasten[kastIndex].kastdelen[0] as KastDeelVO).type == "hoek")
                        {
                            if (data.positioning == "L")
                            {
                                if (kastIndex > 0)
                                {
                                    // Left of a corner that follows another corner, a kast
                                    // shallow-cloned from this one is inserted before it and the
                                    // part goes to index 0 of that new kast. Otherwise the target
                                    // becomes the previous kast with kastdeelIndex equal to its
                                    // part count, so the part is appended at its end.
                                    if (actieveKasten[kastIndex - 1].kastdelen.Count > 0 && (actieveKasten[kastIndex - 1].kastdelen[0] as KastDeelVO).type == "hoek")
                                    {
                                        newKast = actieveKasten[kastIndex].ShallowClone();
                                        kastManager.totaalConfig.Kasten.Insert(kastIndex, newKast);
                                        kastdeelIndex = 0;
                                    }
                                    else
                                    {
                                        kastIndex--;
                                        kastdeelIndex = actieveKasten[kastIndex].kastdelen.Count;
                                    }
                                }
                                else
                                {
                                    newKast = actieveKasten[kastIndex].ShallowClone();
                                    // At the very front with a left corner, the quarter turn is
                                    // added to the corner kast before the insert and taken off the
                                    // kast at index 0 after it, which is then the inserted kast.
                                    if (kastManager.totaalConfig.hoekLinks)
                                    {
                                        kastManager.totaalConfig.Kasten[0]._3d.rotation += new Vector3(0, 90, 0);
                                    }
                                    kastManager.totaalConfig.Kasten.Insert(kastIndex, newKast);
                                    if (kastManager.totaalConfig.hoekLinks)
                                    {
                                        kastManager.totaalConfig.Kasten[0]._3d.rotation -= new Vector3(0, 90, 0);
                                    }
                                }
                            }
                            else
                            {
                                // Right of a corner, when the corner kast is last or the next kast
                                // also starts with a corner, a shallow-cloned kast is inserted
                                // after it. Either way the part goes to the front of the next kast
                                // and is handled as a left-side insert at index 0.
                                if (kastIndex == actieveKasten.Count - 1 || (actieveKasten[kastIndex + 1].kastdelen[0] as KastDeelVO).type == "hoek")
                                {
                                    newKast = actieveKasten[kastIndex].ShallowClone();
                                    kastManager.totaalConfig.Kasten.Insert(kastIndex + 1, newKast);
                                }
                                kastIndex++;
                                kastdeelIndex = 0;
                                data.positioning = "L";
                            }
                        }

                        actieveKasten = kastManager.totaalConfig.Kasten;


                        // A kastIndex of -1 is moved to the first kast; one past the end is moved
                        // to the last kast, with kastdeelIndex on its last part.
                        if (kastIndex < 0)
                        {
                            kastIndex = 0;
                        }
                        else if (kastIndex == actieveKasten.Count)
                        {
                            kastIndex--;
                            kastdeelIndex = actieveKasten[kastIndex].kastdelen.Count - 1;
                        }

                        KastVO kast = kastManager.totaalConfig.Kasten[kastIndex];
                        KastDeelVO kastdeel = new KastDeelVO();

                        if (kast.kastdelen.Count == 0)
                        {
                            if (deurType == "draaideur")
                            {
                                kastdeel = (kastManager.getBasisConfig("basiskast_draai_50_basis").Kasten[0].kastdelen[0] as KastDeelVO).Clone() as KastDeelVO;
                            } else
                            {
                                kastdeel = (kastManager.getBasisConfig("basiskast_open_50_basis").Kasten[0].kastdelen[0] as KastDeelVO).Clone() as KastDeelVO;
                            }
                        }
                        else
                        {
                            // For a non-empty kast, an index past the end is clamped to the last
                            // part, so 3 parts and index 3 use part 2 as template.
                            int index = kastdeelIndex;
                            if (kastdeelIndex > actieveKasten[kastIndex].kastdelen.Count - 1)
                            {
                                index = actieveKasten[kastIndex].kastdelen.Count - 1;
                            }

                            kastdeel = (kast.kastdelen[index] as KastDeelVO).Clone() as KastDeelVO;
                        }

                        // Any selection that is not a KastDeel is replaced by the stock part, and
                        // the replacement is logged.
                        if (selection.vo != "KastDeel")
                        {
                            selection = partsManager.allParts["stock_kast_ombouw_50"] as KastDeelVO;
                            Debug.Log("Dit item had niet in de selctorbar mogen staan: " + selection.id);
                        }

                        // Only a part placed at the very front on the left is an "ombouw"; every
                        // other insert asks for an "aanbouw".
                        string positioning = kastdeelIndex == 0 && data.positioning == "L" ? "ombouw" : "aanbouw";

                        // Height comes from the target kast and width from the selected part.
                        newKastdeel = partsManager.getPartByProperties2(null, positioning, kast.famHeight, selection.famWidth) as KastDeelVO;
                        newKastdeel = kastdeel.SwitchKastdeel(newKastdeel, kast.sluitingType);
                        newKastdeel = newKastdeel.ClearParts();


                        // Any door whose height differs from the new part's height is swapped for
                        // a clone of the part with the same door type, width and uitvoering at the
                        // kast's height; empty door slots are skipped.
                        for (int d = 0; d < newKastdeel.deuren.Length; d++)
                        {
                            if (newKastdeel.deuren[d] != null)
                            {
                                KastDeurVO deur = newKastdeel.deuren[d];
                                if (deur.famHeight != newKastdeel.famHeight)
                                {
                                    newKastdeel.deuren[d] = partsManager.getPartByProperties2(null, deur.type, kast.famHeight, deur.famWidth, deur.uitvoering).Clone() as KastDeurVO;
                                }
                            }
                        }

                        if (data.positioning == "L")
                        {
                            // Before the new part takes index 0, the old first part is switched,
                            // because it is no longer first.
                            if (kast.kastdelen.Count > 0 && kastdeelIndex == 0)
                            {
                                kastManager.totaalConfig.Kasten[kastIndex].kastdelen[0] = kastManager.switchOmbouwAanbouw(kastManager.totaalConfig.Kasten[kastIndex].kastdelen[0] as KastDeelVO);
                            }
                            kastManager.totaalConfig.Kasten[kastIndex].kastdelen.Insert(kastdeelIndex, newKastdeel);
                        }
                        else
                        {
                            // On the right, an index at or past the last part appends the new
                            // part; otherwise it is inserted just after kastdeelIndex.
                            if (kastdeelIndex >= actieveKasten[kastIndex].kastdelen.Count - 1)
                            {
                                kastManager.totaalConfig.Kasten[kastIndex].kastdelen.Add(newKastdeel);
                            }
                            else
                            {
                                kastManager.totaalConfig.Kasten[kastIndex].kastdelen.Insert(kastdeelIndex+1, newKastdeel);
                            }
                        }
                    }
                }
            }

            dispatcher.Dispatch("UPDATE_KAST_MODEL");

            // The camera is re-aimed only after adding a corner in a non-zweefdeur config; the
            // inner if is the body of the outer one.
            if (deurType != "zweefdeur")
            if (selection.type == "hoeklinks" || selection.type == "hoekrechts")
            {
                dispatcher.Dispatch("SET_CAMERA_POSITION");
                }
        }
    }
}
