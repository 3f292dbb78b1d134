/*
 * Fills the bindings of the context that KastConfiguratorProjectRoot creates on ViewGO. The
 * MVCSContext constructor has already bound the context dispatcher, the ViewGO object and the
 * unnamed dispatcher, so mapBindings only adds to them. It adds five services as singletons, ten
 * view types with their mediators, and the commands that events on the context dispatcher run.
 * That dispatcher triggers the bound commands before calling its listeners, and Launch dispatches
 * ContextEvent.START once the views under ViewGO are registered.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace kastconfigurator
{
	/// <summary>The bindings of the Kast configurator.</summary>
	public class KastConfiguratorContext : MVCSContext
	{
		/// <summary>
		/// MVCSContext's constructor creates the three binders and the context dispatcher before
		/// mapBindings can use them.
		/// </summary>
		public KastConfiguratorContext(MonoBehaviour view) : base(view)
		{
		}

		/// <summary>
		/// InjectionBinder searches its bindings newest first. A second Bind here of the same type
		/// and name would therefore replace the earlier one, including the dispatcher bindings made
		/// in the base constructor.
		/// </summary>
		protected override void mapBindings()
		{
			// models and services: one instance each
			// (the unnamed IEventDispatcher stays a new local dispatcher per injection)
			injectionBinder.Bind<IStateManager>().To<StateManager>().ToSingleton();
			// A singleton is created with its parameterless constructor on first request and
			// stored before it is injected. Two singletons that inject each other therefore both
			// receive the one instance.
			injectionBinder.Bind<IPartsManager>().To<PartsManager>().ToSingleton();
			injectionBinder.Bind<IKastManager>().To<KastManager>().ToSingleton();
			injectionBinder.Bind<ILanguageManager>().To<LanguageManager>().ToSingleton();
			injectionBinder.Bind<IEmailBestelLijstService>().To<EmailBestelLijstService>().ToSingleton();

			// views and their mediators
			mediationBinder.Bind<MainView>().To<MainMediator>();
			// MediationBinder matches the exact view type, so a subclass of SelectorView in the
			// scene would get no mediator. Binding the same view type twice keeps only the last
			// mediator.
			mediationBinder.Bind<SelectorView>().To<SelectorMediator>();
			mediationBinder.Bind<IntroView>().To<IntroMediator>();
			mediationBinder.Bind<InstructionView>().To<InstructionMediator>();
			mediationBinder.Bind<Kast3DView>().To<Kast3DMediator>();
			mediationBinder.Bind<EditorView>().To<EditorMediator>();
			mediationBinder.Bind<KastListView>().To<KastListMediator>();
			mediationBinder.Bind<MatenView>().To<MatenMediator>();
			mediationBinder.Bind<LanguageView>().To<LanguageMediator>();
			mediationBinder.Bind<CameraView>().To<CameraMediator>();

			// start-up
			commandBinder.Bind(ContextEvent.START).To<StartCommand>().To<GotoStartStateCommand>().Once();

			// main
			commandBinder.Bind(MainEvent.TOGGLE_DEUREN).To<ToggleDeurenCommand>();
			// Each MainEvent dispatched on the context dispatcher runs its command through the
			// commandBinder set as that dispatcher's triggerable. An event dispatched on a view's
			// own local dispatcher runs no command.
			commandBinder.Bind(MainEvent.TOGGLE_MATEN).To<ToggleMatenCommand>();
			commandBinder.Bind(MainEvent.TOGGLE_3DVIEW).To<Toggle3DViewCommand>();
			commandBinder.Bind(MainEvent.TOGGLE_LIJST).To<ToggleListViewCommand>();
			commandBinder.Bind(MainEvent.TOGGLE_LICHT).To<ToggleLightCommand>();
			commandBinder.Bind(MainEvent.SET_LANGUAGE).To<SetLanguageCommand>();
			commandBinder.Bind(MainEvent.SET_CAMERA_POSITION).To<CameraPositionCommand>();
			commandBinder.Bind(MainEvent.GOTO_STAP1_STATE).To<GotoStep1StateCommand>();
			commandBinder.Bind(MainEvent.GOTO_STAP2_STATE).To<GotoStep2StateCommand>();
			commandBinder.Bind(MainEvent.GOTO_STAP3_STATE).To<GotoStep3StateCommand>();
			commandBinder.Bind(MainEvent.PRINT_BESTELLIJST).To<PrintBestelLijstCommand>();
			commandBinder.Bind(MainEvent.EMAIL_BESTELLIJST).To<EmailBestelLijstCommand>();

			// state
			commandBinder.Bind(StateEvent.GOTO_KIESKAST_MODE).To<GotoKiesBasisKastModeCommand>();
			// The state modes reached from the step commands are bound the same way; each event
			// runs exactly the one command listed.
			commandBinder.Bind(StateEvent.GOTO_EDIT_MODE).To<GotoEditModeCommand>();
			commandBinder.Bind(StateEvent.GOTO_BESTEL_MODE).To<GotoBestelModeCommand>();

			// edit
			commandBinder.Bind(EditEvent.ADD_KASTDEEL_CLICKED).To<AddKastDeelCommand>();
			// Edit events follow the same route: a mediator dispatching one on the context
			// dispatcher runs the command bound here, with the event's data carried in the
			// dispatched IEvent.
			commandBinder.Bind(EditEvent.REMOVE_KASTDEEL_CLICKED).To<RemoveKastDeelCommand>();
			commandBinder.Bind(EditEvent.MOVE_KASTDEEL_CLICKED).To<MoveKastDeelCommand>();
			commandBinder.Bind(EditEvent.WIDEN_KASTDEEL_CLICKED).To<WidenKastDeelCommand>();
			commandBinder.Bind(EditEvent.NARROW_KASTDEEL_CLICKED).To<NarrowKastDeelCommand>();
			commandBinder.Bind(EditEvent.CHANGE_HEIGHT_KASTDEEL_CLICKED).To<ChangeHeightKastDeelCommand>();
			commandBinder.Bind(EditEvent.SWITCH_DEURUITVOERING_CLICKED).To<SwitchDeurUitvoeringCommand>();
			commandBinder.Bind(EditEvent.SWITCH_DEURSLUITING_CLICKED).To<SwitchDeurSluitingCommand>();
			commandBinder.Bind(EditEvent.SWITCH_DEURGREEP_CLICKED).To<SwitchDeurGreepCommand>();
			commandBinder.Bind(EditEvent.MOVE_DEURGREEP_CLICKED).To<MoveDeurgreepCommand>();
			commandBinder.Bind(EditEvent.RESET_DEURSLUITING_CLICKED).To<ResetDeurSluitingCommand>();
			commandBinder.Bind(EditEvent.RESET_DEURGREEP_CLICKED).To<ResetDeurGreepCommand>();
			commandBinder.Bind(EditEvent.PLACE_PART_CLICKED).To<PlacePartCommand>();
			commandBinder.Bind(EditEvent.REMOVE_PART_CLICKED).To<RemovePartCommand>();

			// update
			commandBinder.Bind(UpdateEvent.UPDATE_KAST_MODEL).To<UpdateKastModelCommand>();
			// Update events are bound last; their order here carries no meaning, because each
			// event type has its own command.
			commandBinder.Bind(UpdateEvent.UPDATE_MATEN).To<UpdateMatenCommand>();
			commandBinder.Bind(UpdateEvent.UPDATE_CONFIG_POSITION).To<UpdateConfigPositionCommand>();
			commandBinder.Bind(UpdateEvent.SET_PRICE_COMMAND).To<SetPriceCommand>();
		}
	}
}
