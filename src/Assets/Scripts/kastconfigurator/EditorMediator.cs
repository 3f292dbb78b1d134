/*
 * Connects the editor view to the application's dispatcher, the kast manager and the state
 * manager. Clicks on edit layers reach onEditLayerClicked through the view's own dispatcher.
 * There, an EditVO action either sets the active kast or kastdeel plus the state and mode and then
 * raises APP_STATE_CHANGE, or is passed on as a named event carrying the same data. Six global
 * events all go to onStateOrModeChange. That handler hides the editor, or clears and re-derives
 * which edit layers show from the app state, the mode and the active kast, then redraws. Listeners
 * are attached in OnRegister before view.init and detached in OnRemove.
 */
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace kastconfigurator
{
    public class EditorMediator : EventMediator
    {
        private float xPosition = 0;

        static Dictionary<string, int> editLayerIndices;

        static Dictionary<string, int> editorControlIndices;

        static Dictionary<string, int> editorPositionIndices;

        [Inject]
        public EditorView view { get; set; }

        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        /// <summary>
        /// Clicks come from the view's private dispatcher, while state, model and selection changes
        /// come from the shared context dispatcher. That is why two different dispatchers are used.
        /// </summary>
        public override void OnRegister ()
        {
            view.dispatcher.AddListener ("EDITLAYER_CLICKED", onEditLayerClicked);

            dispatcher.AddListener ("SELECT_PART_CLICKED", onStateOrModeChange);
            dispatcher.AddListener ("KAST_MODEL_UPDATED", onStateOrModeChange);
            dispatcher.AddListener ("SELECTION_UPDATE", onStateOrModeChange);

            dispatcher.AddListener ("EDIT_MODE_CHANGE", onStateOrModeChange);
            dispatcher.AddListener ("EDIT_STATE_CHANGE", onStateOrModeChange);

            //Receiving
            dispatcher.AddListener ("APP_STATE_CHANGE", onStateOrModeChange);

            view.init ();
        }

        /// <summary>
        /// Mirrors OnRegister one for one. A listener added there but not removed here would keep
        /// calling this mediator from the shared dispatcher after it is removed.
        /// </summary>
        public override void OnRemove ()
        {
            view.dispatcher.RemoveListener ("EDITLAYER_CLICKED", onEditLayerClicked);

            dispatcher.RemoveListener ("SELECT_PART_CLICKED", onStateOrModeChange);
            dispatcher.RemoveListener ("KAST_MODEL_UPDATED", onStateOrModeChange);
            dispatcher.RemoveListener ("SELECTION_UPDATE", onStateOrModeChange);

            dispatcher.RemoveListener ("EDIT_MODE_CHANGE", onStateOrModeChange);
            dispatcher.RemoveListener ("EDIT_STATE_CHANGE", onStateOrModeChange);

            //Receiving
            dispatcher.RemoveListener ("APP_STATE_CHANGE", onStateOrModeChange);
        }

        ///EVENT HANDLERS

        void onEditLayerClicked(IEvent evt)
        {
            // The "as" cast gives null when the event data is not an EditVO, and reading vo.action
            // would then throw a NullReferenceException.
            EditVO vo = evt.data as EditVO;

            switch(vo.action)
            {
                //Special kinds of Actions: triggers EVENT
                case "SELECT_KAST_ACTION":
                    // Selecting a whole kast sets activeKastdeel to -1, the value this class also
                    // uses to mean "no kastdeel selected".
                    kastManager.totaalConfig.activeKast = vo.kastIndex;
                    kastManager.totaalConfig.activeKastdeel = -1;

                    // State and mode are written before the dispatch so that APP_STATE_CHANGE
                    // listeners, including onStateOrModeChange, read the new values.
                    view.stateManager.currentState = "EDIT_KAST_PARTS_STATE";
                    view.stateManager.currentMode = "EDIT_KAST_MODE";

                    dispatcher.Dispatch( "APP_STATE_CHANGE" );
                    break;

                case "ADD_KASTDEEL_ACTION":
                    // The forwarding cases change no state here and pass the original EditVO on
                    // unchanged as the event data.
                    dispatcher.Dispatch( "ADD_KASTDEEL_CLICKED", evt.data );
                    break;

                case "SELECT_KASTDEEL_ACTION":
                    // Unlike the kast selection above, this keeps the clicked kastdeel index and
                    // switches to EDIT_KASTDEEL_MODE instead of EDIT_KAST_MODE.
                    kastManager.totaalConfig.activeKast = vo.kastIndex;
                    kastManager.totaalConfig.activeKastdeel = vo.kastdeelIndex;

                    view.stateManager.currentState = "EDIT_KAST_PARTS_STATE";
                    view.stateManager.currentMode = "EDIT_KASTDEEL_MODE";

                    dispatcher.Dispatch( "APP_STATE_CHANGE" );
                    break;

                case "WIDEN_KASTDEEL_ACTION":
                    dispatcher.Dispatch( "WIDEN_KASTDEEL_CLICKED", evt.data );
                    break;

                case "NARROW_KASTDEEL_ACTION":
                    dispatcher.Dispatch( "NARROW_KASTDEEL_CLICKED", evt.data );
                    break;

                case "REMOVE_KASTDEEL_ACTION":
                    dispatcher.Dispatch( "REMOVE_KASTDEEL_CLICKED", evt.data );
                    break;

                case "MOVE_KASTDEEL_ACTION":
                    dispatcher.Dispatch( "MOVE_KASTDEEL_CLICKED", evt.data );
                    break;

                case "CHANGE_HEIGHT_KASTDEEL_ACTION":
                    dispatcher.Dispatch( "CHANGE_HEIGHT_KASTDEEL_CLICKED", evt.data );
                    break;

                ///OUTPUT PRODUCERS:A part or other output has been selected. Reset component and feed selection to output UI. This is the root of all updates

                case "ADD_PART_ACTION":
                    dispatcher.Dispatch( "PLACE_PART_CLICKED", evt.data );
                    break;

                case "REMOVE_PART_ACTION":
                    dispatcher.Dispatch( "REMOVE_PART_CLICKED", evt.data );
                    break;

                case "SWITCH_DEURUITVOERING_ACTION":
                    dispatcher.Dispatch( "SWITCH_DEURUITVOERING_CLICKED", evt.data );
                    break;

                case "SWITCH_DEURGREEP_ACTION":
                    dispatcher.Dispatch( "SWITCH_DEURGREEP_CLICKED", evt.data );
                    break;

                case "MOVE_DEURGREEP_ACTION":
                    dispatcher.Dispatch( "MOVE_DEURGREEP_CLICKED", evt.data );
                    break;

                //Normal Actions: does NOT trigger EVENT
                case "NO_ACTION":
                    break;

                default:
                    // An unrecognised action is only logged, and no event is dispatched.
                    Debug.Log("UNKNOWN ACTION: " + vo.action );
                    break;
            }
        }

        /// <summary>
        /// Takes no event argument, so one handler can serve all six subscribed events, and each
        /// event triggers the same full recomputation.
        /// </summary>
        void onStateOrModeChange()
        {
            // Any mode other than the two kast editing modes drops the kastdeel selection, so
            // returning to a kast mode later starts with none selected.
            if(stateManager.currentMode != "EDIT_KASTDEEL_MODE" && stateManager.currentMode != "EDIT_KAST_MODE" )
            {
                kastManager.totaalConfig.activeKastdeel = -1;
            }

            switch(stateManager.currentAppState)
            {
                case "APPLICATION_START_STATE":
                case "APPLICATION_STAP1_STATE":
                case "APPLICATION_STAP3_STATE":

                    // Outside step 2 the whole editor is hidden and no layer flags are touched.
                    view.gameObject.SetActive(false);
                    break;

                ///UPDATE editor here
                case "APPLICATION_STAP2_STATE":
                    // Every layer flag is cleared after the update so each pass starts from
                    // nothing, and only the flags for the current configuration and mode are
                    // switched back on.
                    view.UpdateEditLayers(); 
                    view.gameObject.SetActive(true);

                    view.EditKastLayer = false;
                    view.EditSelectKastdeelLayer = false;
                    view.EditKastdeelLayer = false;
                    view.EditInterieurLayer = false;
                    view.EditVerlichtingLayer = false;
                    view.EditDeurLayer = false;
                    view.EditDeurgreepLayer = false;

                    //General editing: mainscreen interaction
                    if(kastManager.totaalConfig.Kasten.Count == 0)
                    {
                        // With no kasten there is no kast to inspect, so only the kastdeel layer
                        // shows, whatever the mode.
                        view.EditKastdeelLayer = true;
                    }
                    else
                    {
                        //General editing: mainscreen interaction
                        int kastIndex = kastManager.totaalConfig.activeKast >= 0 ? kastManager.totaalConfig.activeKast : 0;
                        // A negative activeKast such as -1 falls back to index 0. In this branch
                        // Count is at least 1, so kastVO is always set.
                        KastVO kastVO = kastManager.totaalConfig.Kasten.Count > 0 ? kastManager.totaalConfig.Kasten[kastIndex] : null;

                        // A zweefdeur kast gets the kast layer in every mode, on top of whatever
                        // the mode switch below adds.
                        if( kastVO.deurType == "zweefdeur" )
                        {
                            view.EditKastLayer = true;
                        }

                        // For example, a zweefdeur kast in EDIT_DEUREN_MODE ends with the kast and
                        // door layers on and the kastdeel layer off. Any other door type gets the
                        // kastdeel and door layers.
                        switch( stateManager.currentMode )
                        {
                            case "EDIT_KAST_MODE":
                            case "EDIT_KASTDEEL_MODE":
                                view.EditKastdeelLayer = true;
                                view.EditSelectKastdeelLayer = true;
                                break;

                            case "EDIT_PLACEPARTS_MODE":
                                view.EditKastdeelLayer = true;
                                view.EditInterieurLayer = true;
                                break;

                            case "EDIT_VERLICHTING_MODE":
                                view.EditVerlichtingLayer = true;
                                break;

                            case "EDIT_DEUREN_MODE":
                                if( kastVO.deurType != "zweefdeur" )
                                {
                                    view.EditKastdeelLayer = true;
                                }

                                view.EditDeurLayer = true;
                                break;

                            case "EDIT_DEURGREPEN_MODE":
                                view.EditKastdeelLayer = true;
                                view.EditDeurgreepLayer = true;
                                break;

                            // These modes add no layers, so at most the zweefdeur kast layer stays
                            // visible.
                            case "EDIT_PARTS_MODE":
                            case "EDIT_DEURSLUITING_MODE":
                                break;

                            default:
                                // An unknown mode is logged, and drawing still goes ahead with the
                                // flags set so far.
                                Debug.LogError("EditorMediator.onStateOrModeChange() :: UNKNOWN App Mode! : " + stateManager.currentMode );
                                break;
                        }
                    }

                    // Drawing happens only after every flag is final. WaitForDispatchers is then
                    // called through MonoBehaviour.Invoke by its string name, so renaming that
                    // view method breaks the call without a compile error.
                    view.drawEditLayers(kastManager.totaalConfig);

                    //Switch positions after a flash of 1 frame, otherwise it won't looks like a click
                    view.Invoke( "WaitForDispatchers", 0.01f );
                    break;

                default:
                    // An unknown app state leaves the view's visibility and layers as they were
                    // and only logs an error.
                    Debug.LogError("MainMediator.onStateOrModeChange() :: UNKNOWN App State! : " + stateManager.currentAppState );
                    break;
            }
        }
    }
}
