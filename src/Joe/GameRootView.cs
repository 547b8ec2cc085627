using Dalrovik.Guts;
using Dalrovik.Guts.Input;

namespace Joe
{
    /// <summary>
    /// The root of the game's scene: binds the game's controllers, and the Modals, BattleController
    /// and ABTestController under it, for the scripts under it to be injected with.
    /// </summary>
    public class GameRootView : RootView
    {
        public override void InstallBindings()
        {
            var dataController = new DataController();
            this.Bind(new InputController());
            this.Bind(new PauseController());
            this.Bind(this.GetComponentInChildren<Modals>());
            this.Bind(dataController);
            this.Bind(new UserdataController());
            this.Bind(new AudioController());
            this.Bind<IStatController>(new StatController(dataController));
            this.Bind(this.GetComponentInChildren<BattleController>());
            this.Bind(this.GetComponentInChildren<ABTestController>());
            base.InstallBindings();
        }
    }
}
