/// <summary>
/// View models for the game's views. Each exposes observable values (P&lt;T&gt;), item collections
/// (ModelCollection&lt;T&gt;) and commands as get-only properties created per instance, so every
/// model owns its own and views subscribe to them when they bind. Values start at their type's
/// default: false, 0, 0f or null. The tests reflect over these public properties and derive hook
/// names from them, so a new value or command needs a matching hook on the view.
/// </summary>
public class RPGGunViewModel : ViewModel
{
    /// <summary>
    /// Items are told apart by reference, as ViewModel overrides no Equals, so each bullet model
    /// added gets its own view and removing it removes that view.
    /// </summary>
    public ModelCollection<RPGBulletViewModel> _RPGBulletsProperty { get; } = new ModelCollection<RPGBulletViewModel>();
    public P<bool> _FireStateProperty { get; } = new P<bool>();
    /// <summary>
    /// Starts at 0, which the gun view reports once at Start; in the tests, setting the value it
    /// already holds reaches no hook.
    /// </summary>
    public P<int> _BulletsRemainingProperty { get; } = new P<int>();
    public P<bool> _ReloadStateProperty { get; } = new P<bool>();
}

public class SkillsViewModel : ViewModel
{
}

public class MainMenuViewModel : ViewModel
{
}

public class StopTimeViewModel : ViewModel
{
}

public class EnemySkillViewModel : ViewModel
{
    public P<bool> _SkillStateProperty { get; } = new P<bool>();
}

public class BossViewModel : ViewModel
{
    public P<float> _HealthProperty { get; } = new P<float>();
    public P<bool> _ShouldCreateEnemyWaveProperty { get; } = new P<bool>();
    public P<bool> _ShouldCreateTombStoneProperty { get; } = new P<bool>();
    public P<bool> _ShouldMoveProperty { get; } = new P<bool>();
    public P<int> _NumbersMoveProperty { get; } = new P<int>();
    public P<float> _TimeStopProperty { get; } = new P<float>();
    /// <summary>
    /// Stop carries no value: executing it only runs its subscribers, such as the boss view's
    /// StopExecuted.
    /// </summary>
    public Command Stop { get; } = new Command();
    public P<float> _TimeTombStoneProperty { get; } = new P<float>();
    public P<float> _TimeEnemyWaveProperty { get; } = new P<float>();
    public P<float> _TimeBossMoveProperty { get; } = new P<float>();
}

public class SpawnWaveViewModel : ViewModel
{
    /// <summary>
    /// SpawnWave and TombStone each hold their own enemy collection, both filled with
    /// EnemyViewModel items.
    /// </summary>
    public ModelCollection<EnemyViewModel> _EnemyProperty { get; } = new ModelCollection<EnemyViewModel>();
    public P<bool> _ShouldCreateEnemyProperty { get; } = new P<bool>();
}

public class TombStoneViewModel : ViewModel
{
    public ModelCollection<EnemyViewModel> _EnemyProperty { get; } = new ModelCollection<EnemyViewModel>();
    public P<bool> _ShouldCreateEnemyProperty { get; } = new P<bool>();
    public P<float> _HealthProperty { get; } = new P<float>();
}

public class PlaySystemLevelManagerViewModel : ViewModel
{
    public P<bool> _TimePassLevelStateProperty { get; } = new P<bool>();
    /// <summary>
    /// NotPassLevel and PassLevel are separate commands; the tests check that each reaches only its
    /// own hook.
    /// </summary>
    public Command NotPassLevel { get; } = new Command();
    public Command PassLevel { get; } = new Command();
}

public class PlaySystemGameViewModel : ViewModel
{
}

public class TeamInfoViewModel : ViewModel
{
    /// <summary>
    /// Holds a State object and is null at first. Setting RedCharacter, PurpleCharacter or
    /// GreenCharacter reaches the matching On hook, while null or a plain State reaches none.
    /// </summary>
    public P<Invert.StateMachine.State> _TeamInfoStateProperty { get; } = new P<Invert.StateMachine.State>();
    /// <summary>
    /// Holds one of the Train states, each of which reaches its own On hook in the tests.
    /// </summary>
    public P<Invert.StateMachine.State> _TeamInfoTrainStateProperty { get; } = new P<Invert.StateMachine.State>();
    public P<float> _DamageProperty { get; } = new P<float>();
    public P<float> _SpecialProperty { get; } = new P<float>();
    public P<float> _ReloadProperty { get; } = new P<float>();
    public P<float> _ClipProperty { get; } = new P<float>();
    public P<float> _FirerateProperty { get; } = new P<float>();
    public Command cmdRed { get; } = new Command();
    public Command cmdPurple { get; } = new Command();
    public Command cmdGreen { get; } = new Command();
    public Command cmdDamage { get; } = new Command();
    public Command cmdSpecial { get; } = new Command();
    public Command cmdClip { get; } = new Command();
    public Command cmdReload { get; } = new Command();
    public Command cmdFirerate { get; } = new Command();
    /// <summary>
    /// Five stats for each of the three colours, each bound to a hook of its own name, such as
    /// RedDamageChanged.
    /// </summary>
    public P<float> _RedDamageProperty { get; } = new P<float>();
    public P<float> _RedSpecialProperty { get; } = new P<float>();
    public P<float> _RedReloadProperty { get; } = new P<float>();
    public P<float> _RedClipProperty { get; } = new P<float>();
    public P<float> _RedFirerateProperty { get; } = new P<float>();
    public P<float> _PurpleDamageProperty { get; } = new P<float>();
    public P<float> _PurpleSpecialProperty { get; } = new P<float>();
    public P<float> _PurpleReloadProperty { get; } = new P<float>();
    public P<float> _PurpleClipProperty { get; } = new P<float>();
    public P<float> _PurpleFirerateProperty { get; } = new P<float>();
    public P<float> _GreenDamageProperty { get; } = new P<float>();
    public P<float> _GreenSpecialProperty { get; } = new P<float>();
    public P<float> _GreenReloadProperty { get; } = new P<float>();
    public P<float> _GreenClipProperty { get; } = new P<float>();
    public P<float> _GreenFirerateProperty { get; } = new P<float>();
    public Command cmdCheckUpdate { get; } = new Command();
}

public class MapMenuViewModel : ViewModel
{
    public Command cmdChangeMoney { get; } = new Command();
    public Command cmdChangeDiamonds { get; } = new Command();
}

public class BulletViewModel : ViewModel
{
    public P<float> _HealthProperty { get; } = new P<float>();
}

/// <summary>
/// Has no members: a bullet model only gives a place in the gun's collection and a key for the view
/// made for it.
/// </summary>
public class RPGBulletViewModel : ViewModel
{
}

public class EnemyViewModel : ViewModel
{
}
