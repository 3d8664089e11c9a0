/*
 * Declares view base classes that each pair a view with one controller and connect view-model
 * properties, commands and collections to overridable hook methods. In each class, CreateModel
 * resolves that class's controller from GameManager.Container and passes it to RequestViewModel.
 * Bind first runs base.Bind and then registers bindings through ViewBindings. Each binding is
 * guarded by its own bool toggle, which defaults to true and is hidden from the Unity Inspector.
 * Nearly every hook is an empty virtual method, so a binding has no visible effect until a
 * subclass overrides its hook.
 */
using UnityEngine;

/// <summary>
/// Binds an RPG gun's bullet collection to child views and its fire, ammo and reload values to
/// hooks. The collection settings _RPGBulletsSceneFirst and _RPGBulletsContainer must be set before
/// Bind runs, because Bind reads them only once.
/// </summary>
public class RPGGunViewViewBase : RPGGunViewBase
{
    /// <summary>
    /// Passed unchanged as the last argument of the bullet collection binding in Bind; this class
    /// never reads it otherwise.
    /// </summary>
    [HideInInspector]
    [UFGroup("RPGBullets")]
    public bool _RPGBulletsSceneFirst;
    /// <summary>
    /// Handed to the bullet collection binding in Bind, together with the factory and the add and
    /// remove hooks.
    /// </summary>
    [HideInInspector]
    [UFGroup("RPGBullets")]
    public Transform _RPGBulletsContainer;

    /// <summary>
    /// When false, Bind skips the collection binding entirely, so CreateRPGBulletsView,
    /// RPGBulletsAdded and RPGBulletsRemoved are never called from here.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("RPGBullets")]
    public bool _BindRPGBullets = true;

    /// <summary>
    /// The string in UFRequireInstanceMethod matches the hook this toggle guards; if the hook is
    /// renamed, the string must change with it.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("FireState")]
    [UFRequireInstanceMethod("FireStateChanged")]
    public bool _BindFireState = true;

    [HideInInspector]
    [UFToggleGroup("BulletsRemaining")]
    [UFRequireInstanceMethod("BulletsRemainingChanged")]
    public bool _BindBulletsRemaining = true;

    [HideInInspector]
    [UFToggleGroup("ReloadState")]
    [UFRequireInstanceMethod("ReloadStateChanged")]
    public bool _BindReloadState = true;


    /// <summary>
    /// Resolves RPGGunController from the shared GameManager.Container on each call and returns
    /// whatever RequestViewModel builds from it.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<RPGGunController>());
    }

    /// <summary>
    /// Factory used by the collection binding. The default creates a view for the bullet view model
    /// through InstantiateView; override it to choose a different view per item.
    /// </summary>
    public virtual ViewBase CreateRPGBulletsView(RPGBulletViewModel item)
    {
        return InstantiateView(item);
    }

    /// <summary>
    /// Called with the created view when the binding adds an item; empty by default.
    /// </summary>
    public virtual void RPGBulletsAdded(ViewBase item)
    {
    }

    public virtual void RPGBulletsRemoved(ViewBase item)
    {
    }

    /// <summary>
    /// Receives the bound bool from _FireStateProperty; empty by default.
    /// </summary>
    public virtual void FireStateChanged(bool value)
    {
    }

    public virtual void BulletsRemainingChanged(int value)
    {
    }

    public virtual void ReloadStateChanged(bool value)
    {
    }

    /// <summary>
    /// Reads each toggle once, so changing a toggle after this runs has no effect on bindings
    /// already made or skipped.
    /// </summary>
    public override void Bind()
    {
        // Runs the base binding first, so base-class bindings are registered before the ones
        // below.
        base.Bind();

        if (_BindRPGBullets)
        {
            // The lambda converts each item with `as`; an item that is not an RPGBulletViewModel
            // reaches CreateRPGBulletsView as null rather than throwing.
            ViewBindings.BindToViewCollection<RPGBulletViewModel>(this, RPGGun._RPGBulletsProperty, (item) => CreateRPGBulletsView(item as RPGBulletViewModel), RPGBulletsAdded, RPGBulletsRemoved, _RPGBulletsContainer, _RPGBulletsSceneFirst);
        }

        if (_BindFireState)
        {
            // The callback's type argument must match the property's value type, here bool for
            // fire state.
            ViewBindings.BindProperty<bool>(this, RPGGun._FireStateProperty, FireStateChanged, true);
        }

        if (_BindBulletsRemaining)
        {
            // Bullets remaining is bound as int, unlike the bool states around it.
            ViewBindings.BindProperty<int>(this, RPGGun._BulletsRemainingProperty, BulletsRemainingChanged, true);
        }

        if (_BindReloadState)
        {
            ViewBindings.BindProperty<bool>(this, RPGGun._ReloadStateProperty, ReloadStateChanged, true);
        }
    }
}

/// <summary>
/// Adds no bindings of its own: Bind only forwards to the base, and CreateModel resolves
/// SkillsController.
/// </summary>
public class SkillsViewTimeViewBase : SkillsViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<SkillsController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}

/// <summary>
/// Same shape as the skills view: resolves MainMenuController and adds no bindings beyond the base.
/// </summary>
public class MainMenuViewViewBase : MainMenuViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<MainMenuController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}

/// <summary>
/// Resolves StopTimeController; Bind adds nothing beyond base.Bind.
/// </summary>
public class StopTimeViewViewBase : StopTimeViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<StopTimeController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}

/// <summary>
/// Binds one bool, the enemy skill state, to SkillStateChanged when _BindSkillState is set.
/// </summary>
public class EnemySkillViewViewBase : EnemySkillViewBase
{
    [HideInInspector]
    [UFToggleGroup("SkillState")]
    [UFRequireInstanceMethod("SkillStateChanged")]
    public bool _BindSkillState = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<EnemySkillController>());
    }

    /// <summary>
    /// Empty hook for the skill state; override it to react to the state.
    /// </summary>
    public virtual void SkillStateChanged(bool value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindSkillState)
        {
            ViewBindings.BindProperty<bool>(this, EnemySkill._SkillStateProperty, SkillStateChanged, true);
        }
    }
}

/// <summary>
/// Binds nine boss properties and one command, Stop, each guarded by its own toggle. Float
/// properties and the int NumbersMove each go to a separate hook.
/// </summary>
public class BossViewViewBase : BossViewBase
{
    [HideInInspector]
    [UFToggleGroup("Health")]
    [UFRequireInstanceMethod("HealthChanged")]
    public bool _BindHealth = true;

    [HideInInspector]
    [UFToggleGroup("ShouldCreateEnemyWave")]
    [UFRequireInstanceMethod("ShouldCreateEnemyWaveChanged")]
    public bool _BindShouldCreateEnemyWave = true;

    [HideInInspector]
    [UFToggleGroup("ShouldCreateTombStone")]
    [UFRequireInstanceMethod("ShouldCreateTombStoneChanged")]
    public bool _BindShouldCreateTombStone = true;

    [HideInInspector]
    [UFToggleGroup("ShouldMove")]
    [UFRequireInstanceMethod("ShouldMoveChanged")]
    public bool _BindShouldMove = true;

    [HideInInspector]
    [UFToggleGroup("NumbersMove")]
    [UFRequireInstanceMethod("NumbersMoveChanged")]
    public bool _BindNumbersMove = true;

    [HideInInspector]
    [UFToggleGroup("TimeStop")]
    [UFRequireInstanceMethod("TimeStopChanged")]
    public bool _BindTimeStop = true;

    /// <summary>
    /// Guards a command binding, so unlike the property toggles it carries no
    /// UFRequireInstanceMethod attribute.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("Stop")]
    public bool _BindStop = true;

    [HideInInspector]
    [UFToggleGroup("TimeTombStone")]
    [UFRequireInstanceMethod("TimeTombStoneChanged")]
    public bool _BindTimeTombStone = true;

    [HideInInspector]
    [UFToggleGroup("TimeEnemyWave")]
    [UFRequireInstanceMethod("TimeEnemyWaveChanged")]
    public bool _BindTimeEnemyWave = true;

    [HideInInspector]
    [UFToggleGroup("TimeBossMove")]
    [UFRequireInstanceMethod("TimeBossMoveChanged")]
    public bool _BindTimeBossMove = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<BossController>());
    }

    /// <summary>
    /// Receives the boss health as a float; empty by default.
    /// </summary>
    public virtual void HealthChanged(float value)
    {
    }

    public virtual void ShouldCreateEnemyWaveChanged(bool value)
    {
    }

    public virtual void ShouldCreateTombStoneChanged(bool value)
    {
    }

    public virtual void ShouldMoveChanged(bool value)
    {
    }

    /// <summary>
    /// NumbersMove is the only int property on the boss; the other nine bindings are bool or float
    /// values, or the Stop command.
    /// </summary>
    public virtual void NumbersMoveChanged(int value)
    {
    }

    public virtual void TimeStopChanged(float value)
    {
    }

    /// <summary>
    /// Runs when the Stop command executes, not when a value changes, so it takes no argument.
    /// </summary>
    public virtual void StopExecuted()
    {
    }

    public virtual void TimeTombStoneChanged(float value)
    {
    }

    public virtual void TimeEnemyWaveChanged(float value)
    {
    }

    public virtual void TimeBossMoveChanged(float value)
    {
    }

    /// <summary>
    /// Registers bindings in declaration order after base.Bind; each toggle is independent, so any
    /// subset can be turned off.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindHealth)
        {
            // Health is bound as float; the hook's parameter type must stay in step with the
            // property type.
            ViewBindings.BindProperty<float>(this, Boss._HealthProperty, HealthChanged, true);
        }

        if (_BindShouldCreateEnemyWave)
        {
            ViewBindings.BindProperty<bool>(this, Boss._ShouldCreateEnemyWaveProperty, ShouldCreateEnemyWaveChanged, true);
        }

        if (_BindShouldCreateTombStone)
        {
            ViewBindings.BindProperty<bool>(this, Boss._ShouldCreateTombStoneProperty, ShouldCreateTombStoneChanged, true);
        }

        if (_BindShouldMove)
        {
            ViewBindings.BindProperty<bool>(this, Boss._ShouldMoveProperty, ShouldMoveChanged, true);
        }

        if (_BindNumbersMove)
        {
            ViewBindings.BindProperty<int>(this, Boss._NumbersMoveProperty, NumbersMoveChanged, true);
        }

        if (_BindTimeStop)
        {
            ViewBindings.BindProperty<float>(this, Boss._TimeStopProperty, TimeStopChanged, true);
        }

        if (_BindStop)
        {
            // Binds a command rather than a property: StopExecuted is attached to Boss.Stop with
            // no value argument.
            ViewBindings.BindCommandExecuted(this, Boss.Stop, StopExecuted);
        }

        if (_BindTimeTombStone)
        {
            ViewBindings.BindProperty<float>(this, Boss._TimeTombStoneProperty, TimeTombStoneChanged, true);
        }

        if (_BindTimeEnemyWave)
        {
            ViewBindings.BindProperty<float>(this, Boss._TimeEnemyWaveProperty, TimeEnemyWaveChanged, true);
        }

        if (_BindTimeBossMove)
        {
            // Last boss binding; like the other Time bindings, it passes a float to its hook.
            ViewBindings.BindProperty<float>(this, Boss._TimeBossMoveProperty, TimeBossMoveChanged, true);
        }
    }
}

/// <summary>
/// Maps the wave's Enemy collection to child views and its ShouldCreateEnemy flag to a hook. The
/// container and scene-first fields feed only the collection binding.
/// </summary>
public class SpawnWaveViewViewBase : SpawnWaveViewBase
{
    /// <summary>
    /// Passed through as the last argument of the Enemy collection binding.
    /// </summary>
    [HideInInspector]
    [UFGroup("Enemy")]
    public bool _EnemySceneFirst;
    /// <summary>
    /// Handed to the Enemy collection binding along with the factory and hooks.
    /// </summary>
    [HideInInspector]
    [UFGroup("Enemy")]
    public Transform _EnemyContainer;

    [HideInInspector]
    [UFToggleGroup("Enemy")]
    public bool _BindEnemy = true;

    [HideInInspector]
    [UFToggleGroup("ShouldCreateEnemy")]
    [UFRequireInstanceMethod("ShouldCreateEnemyChanged")]
    public bool _BindShouldCreateEnemy = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<SpawnWaveController>());
    }

    /// <summary>
    /// Default factory for enemy items; it returns InstantiateView's result for the given view
    /// model.
    /// </summary>
    public virtual ViewBase CreateEnemyView(EnemyViewModel item)
    {
        return InstantiateView(item);
    }

    /// <summary>
    /// Called with each enemy view the binding adds; empty by default.
    /// </summary>
    public virtual void EnemyAdded(ViewBase item)
    {
    }

    public virtual void EnemyRemoved(ViewBase item)
    {
    }

    public virtual void ShouldCreateEnemyChanged(bool value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindEnemy)
        {
            // As with the bullet binding, `as` turns a non-enemy item into null before it reaches
            // CreateEnemyView.
            ViewBindings.BindToViewCollection<EnemyViewModel>(this, SpawnWave._EnemyProperty, (item) => CreateEnemyView(item as EnemyViewModel), EnemyAdded, EnemyRemoved, _EnemyContainer, _EnemySceneFirst);
        }

        if (_BindShouldCreateEnemy)
        {
            ViewBindings.BindProperty<bool>(this, SpawnWave._ShouldCreateEnemyProperty, ShouldCreateEnemyChanged, true);
        }
    }
}

/// <summary>
/// Same enemy collection and ShouldCreateEnemy wiring as the wave view, plus a float health
/// binding, all taken from TombStone's properties.
/// </summary>
public class TombStoneViewViewBase : TombStoneViewBase
{
    /// <summary>
    /// Passed through as the last argument of the tombstone's Enemy collection binding.
    /// </summary>
    [HideInInspector]
    [UFGroup("Enemy")]
    public bool _EnemySceneFirst;
    /// <summary>
    /// Handed to the tombstone's Enemy collection binding.
    /// </summary>
    [HideInInspector]
    [UFGroup("Enemy")]
    public Transform _EnemyContainer;

    [HideInInspector]
    [UFToggleGroup("Enemy")]
    public bool _BindEnemy = true;

    [HideInInspector]
    [UFToggleGroup("ShouldCreateEnemy")]
    [UFRequireInstanceMethod("ShouldCreateEnemyChanged")]
    public bool _BindShouldCreateEnemy = true;

    [HideInInspector]
    [UFToggleGroup("Health")]
    [UFRequireInstanceMethod("HealthChanged")]
    public bool _BindHealth = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<TombStoneController>());
    }

    /// <summary>
    /// Default factory for tombstone enemy items; it returns InstantiateView's result for the given
    /// view model.
    /// </summary>
    public virtual ViewBase CreateEnemyView(EnemyViewModel item)
    {
        return InstantiateView(item);
    }

    public virtual void EnemyAdded(ViewBase item)
    {
    }

    public virtual void EnemyRemoved(ViewBase item)
    {
    }

    public virtual void ShouldCreateEnemyChanged(bool value)
    {
    }

    public virtual void HealthChanged(float value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindEnemy)
        {
            // Uses TombStone._EnemyProperty, so this collection is separate from the spawn wave's
            // enemy collection.
            ViewBindings.BindToViewCollection<EnemyViewModel>(this, TombStone._EnemyProperty, (item) => CreateEnemyView(item as EnemyViewModel), EnemyAdded, EnemyRemoved, _EnemyContainer, _EnemySceneFirst);
        }

        if (_BindShouldCreateEnemy)
        {
            ViewBindings.BindProperty<bool>(this, TombStone._ShouldCreateEnemyProperty, ShouldCreateEnemyChanged, true);
        }

        if (_BindHealth)
        {
            // Health is bound as float, matching HealthChanged's parameter.
            ViewBindings.BindProperty<float>(this, TombStone._HealthProperty, HealthChanged, true);
        }
    }
}

/// <summary>
/// Binds one bool state and two level commands, NotPassLevel and PassLevel, each to its own hook.
/// </summary>
public class PlaySystemLevelManagerViewViewBase : PlaySystemLevelManagerViewBase
{
    [HideInInspector]
    [UFToggleGroup("TimePassLevelState")]
    [UFRequireInstanceMethod("TimePassLevelStateChanged")]
    public bool _BindTimePassLevelState = true;

    [HideInInspector]
    [UFToggleGroup("NotPassLevel")]
    public bool _BindNotPassLevel = true;

    [HideInInspector]
    [UFToggleGroup("PassLevel")]
    public bool _BindPassLevel = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PlaySystemLevelManagerController>());
    }

    /// <summary>
    /// Empty hook for the level-pass state bool.
    /// </summary>
    public virtual void TimePassLevelStateChanged(bool value)
    {
    }

    /// <summary>
    /// Runs when the NotPassLevel command executes; empty by default.
    /// </summary>
    public virtual void NotPassLevelExecuted()
    {
    }

    /// <summary>
    /// Runs when the PassLevel command executes; empty by default.
    /// </summary>
    public virtual void PassLevelExecuted()
    {
    }

    public override void Bind()
    {
        base.Bind();

        // State binding comes before the two command bindings; the order only matters if hooks
        // depend on one another.
        if (_BindTimePassLevelState)
        {
            ViewBindings.BindProperty<bool>(this, PlaySystemLevelManager._TimePassLevelStateProperty, TimePassLevelStateChanged, true);
        }

        if (_BindNotPassLevel)
        {
            ViewBindings.BindCommandExecuted(this, PlaySystemLevelManager.NotPassLevel, NotPassLevelExecuted);
        }

        if (_BindPassLevel)
        {
            ViewBindings.BindCommandExecuted(this, PlaySystemLevelManager.PassLevel, PassLevelExecuted);
        }
    }
}

/// <summary>
/// Resolves PlaySystemGameController; Bind adds nothing beyond base.Bind.
/// </summary>
public class PlaySystemGameViewViewBase : PlaySystemGameViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PlaySystemGameController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}

/// <summary>
/// Binds two state-machine properties, five general float stats, three colour-specific sets of five
/// float stats, and nine commands, each with its own toggle. The two state properties are routed
/// through dispatch methods that call narrower hooks.
/// </summary>
public class TeamInfoViewViewBase : TeamInfoViewBase
{
    [HideInInspector]
    [UFToggleGroup("TeamInfoState")]
    [UFRequireInstanceMethod("TeamInfoStateChanged")]
    public bool _BindTeamInfoState = true;

    [HideInInspector]
    [UFToggleGroup("TeamInfoTrainState")]
    [UFRequireInstanceMethod("TeamInfoTrainStateChanged")]
    public bool _BindTeamInfoTrainState = true;

    [HideInInspector]
    [UFToggleGroup("Damage")]
    [UFRequireInstanceMethod("DamageChanged")]
    public bool _BindDamage = true;

    [HideInInspector]
    [UFToggleGroup("Special")]
    [UFRequireInstanceMethod("SpecialChanged")]
    public bool _BindSpecial = true;

    [HideInInspector]
    [UFToggleGroup("Reload")]
    [UFRequireInstanceMethod("ReloadChanged")]
    public bool _BindReload = true;

    [HideInInspector]
    [UFToggleGroup("Clip")]
    [UFRequireInstanceMethod("ClipChanged")]
    public bool _BindClip = true;

    [HideInInspector]
    [UFToggleGroup("Firerate")]
    [UFRequireInstanceMethod("FirerateChanged")]
    public bool _BindFirerate = true;

    /// <summary>
    /// Command toggles such as this one have no UFRequireInstanceMethod attribute; their hooks have
    /// the Executed suffix.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("cmdRed")]
    public bool _BindcmdRed = true;

    [HideInInspector]
    [UFToggleGroup("cmdPurple")]
    public bool _BindcmdPurple = true;

    [HideInInspector]
    [UFToggleGroup("cmdGreen")]
    public bool _BindcmdGreen = true;

    [HideInInspector]
    [UFToggleGroup("cmdDamage")]
    public bool _BindcmdDamage = true;

    [HideInInspector]
    [UFToggleGroup("cmdSpecial")]
    public bool _BindcmdSpecial = true;

    [HideInInspector]
    [UFToggleGroup("cmdClip")]
    public bool _BindcmdClip = true;

    [HideInInspector]
    [UFToggleGroup("cmdReload")]
    public bool _BindcmdReload = true;

    [HideInInspector]
    [UFToggleGroup("cmdFirerate")]
    public bool _BindcmdFirerate = true;

    /// <summary>
    /// The Red, Purple and Green stat groups each hold Damage, Special, Reload, Clip and Firerate,
    /// each bound to its own float hook.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("RedDamage")]
    [UFRequireInstanceMethod("RedDamageChanged")]
    public bool _BindRedDamage = true;

    [HideInInspector]
    [UFToggleGroup("RedSpecial")]
    [UFRequireInstanceMethod("RedSpecialChanged")]
    public bool _BindRedSpecial = true;

    [HideInInspector]
    [UFToggleGroup("RedReload")]
    [UFRequireInstanceMethod("RedReloadChanged")]
    public bool _BindRedReload = true;

    [HideInInspector]
    [UFToggleGroup("RedClip")]
    [UFRequireInstanceMethod("RedClipChanged")]
    public bool _BindRedClip = true;

    [HideInInspector]
    [UFToggleGroup("RedFirerate")]
    [UFRequireInstanceMethod("RedFirerateChanged")]
    public bool _BindRedFirerate = true;

    [HideInInspector]
    [UFToggleGroup("PurpleDamage")]
    [UFRequireInstanceMethod("PurpleDamageChanged")]
    public bool _BindPurpleDamage = true;

    [HideInInspector]
    [UFToggleGroup("PurpleSpecial")]
    [UFRequireInstanceMethod("PurpleSpecialChanged")]
    public bool _BindPurpleSpecial = true;

    [HideInInspector]
    [UFToggleGroup("PurpleReload")]
    [UFRequireInstanceMethod("PurpleReloadChanged")]
    public bool _BindPurpleReload = true;

    [HideInInspector]
    [UFToggleGroup("PurpleClip")]
    [UFRequireInstanceMethod("PurpleClipChanged")]
    public bool _BindPurpleClip = true;

    [HideInInspector]
    [UFToggleGroup("PurpleFirerate")]
    [UFRequireInstanceMethod("PurpleFirerateChanged")]
    public bool _BindPurpleFirerate = true;

    [HideInInspector]
    [UFToggleGroup("GreenDamage")]
    [UFRequireInstanceMethod("GreenDamageChanged")]
    public bool _BindGreenDamage = true;

    [HideInInspector]
    [UFToggleGroup("GreenSpecial")]
    [UFRequireInstanceMethod("GreenSpecialChanged")]
    public bool _BindGreenSpecial = true;

    [HideInInspector]
    [UFToggleGroup("GreenReload")]
    [UFRequireInstanceMethod("GreenReloadChanged")]
    public bool _BindGreenReload = true;

    [HideInInspector]
    [UFToggleGroup("GreenClip")]
    [UFRequireInstanceMethod("GreenClipChanged")]
    public bool _BindGreenClip = true;

    [HideInInspector]
    [UFToggleGroup("GreenFirerate")]
    [UFRequireInstanceMethod("GreenFirerateChanged")]
    public bool _BindGreenFirerate = true;

    /// <summary>
    /// Guards the last binding made in Bind.
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("cmdCheckUpdate")]
    public bool _BindcmdCheckUpdate = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<TeamInfoController>());
    }

    /// <summary>
    /// Routes the team state to one hook per known type. The checks are separate ifs, not else-if,
    /// so a value that passes more than one `is` test runs every matching hook in order. A null or
    /// unmatched state runs none.
    /// </summary>
    public virtual void TeamInfoStateChanged(Invert.StateMachine.State value)
    {
        if (value is RedCharacter) {
            OnRedCharacter();
        }

        if (value is PurpleCharacter) {
            OnPurpleCharacter();
        }

        if (value is GreenCharacter) {
            OnGreenCharacter();
        }
    }

    /// <summary>
    /// Called from TeamInfoStateChanged when the state is a RedCharacter; empty by default.
    /// </summary>
    public virtual void OnRedCharacter()
    {
    }

    public virtual void OnPurpleCharacter()
    {
    }

    public virtual void OnGreenCharacter()
    {
    }

    /// <summary>
    /// Same dispatch pattern as TeamInfoStateChanged, checking five training state types in turn.
    /// An override that skips the base call also skips every OnTrain hook.
    /// </summary>
    public virtual void TeamInfoTrainStateChanged(Invert.StateMachine.State value)
    {
        if (value is TrainDamage) {
            OnTrainDamage();
        }

        if (value is TrainSpecial) {
            OnTrainSpecial();
        }

        if (value is TrainReload) {
            OnTrainReload();
        }

        if (value is TrainClip) {
            OnTrainClip();
        }

        if (value is TrainFirerate) {
            OnTrainFirerate();
        }
    }

    /// <summary>
    /// Called when the training state is a TrainDamage; empty by default.
    /// </summary>
    public virtual void OnTrainDamage()
    {
    }

    public virtual void OnTrainSpecial()
    {
    }

    public virtual void OnTrainReload()
    {
    }

    public virtual void OnTrainClip()
    {
    }

    public virtual void OnTrainFirerate()
    {
    }

    /// <summary>
    /// Receives the general damage stat as a float, separate from the per-colour damage hooks.
    /// </summary>
    public virtual void DamageChanged(float value)
    {
    }

    public virtual void SpecialChanged(float value)
    {
    }

    public virtual void ReloadChanged(float value)
    {
    }

    public virtual void ClipChanged(float value)
    {
    }

    public virtual void FirerateChanged(float value)
    {
    }

    /// <summary>
    /// Runs when cmdRed executes; empty by default.
    /// </summary>
    public virtual void cmdRedExecuted()
    {
    }

    public virtual void cmdPurpleExecuted()
    {
    }

    public virtual void cmdGreenExecuted()
    {
    }

    public virtual void cmdDamageExecuted()
    {
    }

    public virtual void cmdSpecialExecuted()
    {
    }

    public virtual void cmdClipExecuted()
    {
    }

    public virtual void cmdReloadExecuted()
    {
    }

    public virtual void cmdFirerateExecuted()
    {
    }

    /// <summary>
    /// Receives the red damage stat; the purple and green versions below follow the same pattern.
    /// </summary>
    public virtual void RedDamageChanged(float value)
    {
    }

    public virtual void RedSpecialChanged(float value)
    {
    }

    public virtual void RedReloadChanged(float value)
    {
    }

    public virtual void RedClipChanged(float value)
    {
    }

    public virtual void RedFirerateChanged(float value)
    {
    }

    public virtual void PurpleDamageChanged(float value)
    {
    }

    public virtual void PurpleSpecialChanged(float value)
    {
    }

    public virtual void PurpleReloadChanged(float value)
    {
    }

    public virtual void PurpleClipChanged(float value)
    {
    }

    public virtual void PurpleFirerateChanged(float value)
    {
    }

    public virtual void GreenDamageChanged(float value)
    {
    }

    public virtual void GreenSpecialChanged(float value)
    {
    }

    public virtual void GreenReloadChanged(float value)
    {
    }

    public virtual void GreenClipChanged(float value)
    {
    }

    public virtual void GreenFirerateChanged(float value)
    {
    }

    /// <summary>
    /// Runs when cmdCheckUpdate executes; empty by default.
    /// </summary>
    public virtual void cmdCheckUpdateExecuted()
    {
    }

    /// <summary>
    /// Registers the two state bindings first, then the five general stats, the eight choice
    /// commands, the fifteen colour stats, and finally cmdCheckUpdate.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindTeamInfoState)
        {
            // The state bindings pass Invert.StateMachine.State values, which the dispatch methods
            // then test by type.
            ViewBindings.BindProperty<Invert.StateMachine.State>(this, TeamInfo._TeamInfoStateProperty, TeamInfoStateChanged, true);
        }

        if (_BindTeamInfoTrainState)
        {
            ViewBindings.BindProperty<Invert.StateMachine.State>(this, TeamInfo._TeamInfoTrainStateProperty, TeamInfoTrainStateChanged, true);
        }

        if (_BindDamage)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._DamageProperty, DamageChanged, true);
        }

        if (_BindSpecial)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._SpecialProperty, SpecialChanged, true);
        }

        if (_BindReload)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._ReloadProperty, ReloadChanged, true);
        }

        if (_BindClip)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._ClipProperty, ClipChanged, true);
        }

        if (_BindFirerate)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._FirerateProperty, FirerateChanged, true);
        }

        if (_BindcmdRed)
        {
            // Attaches cmdRedExecuted to the cmdRed command; the next seven bindings do the same
            // for the other choice commands.
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdRed, cmdRedExecuted);
        }

        if (_BindcmdPurple)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdPurple, cmdPurpleExecuted);
        }

        if (_BindcmdGreen)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdGreen, cmdGreenExecuted);
        }

        if (_BindcmdDamage)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdDamage, cmdDamageExecuted);
        }

        if (_BindcmdSpecial)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdSpecial, cmdSpecialExecuted);
        }

        if (_BindcmdClip)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdClip, cmdClipExecuted);
        }

        if (_BindcmdReload)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdReload, cmdReloadExecuted);
        }

        if (_BindcmdFirerate)
        {
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdFirerate, cmdFirerateExecuted);
        }

        // Start of the fifteen colour-stat bindings, in red, purple and green order.
        if (_BindRedDamage)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._RedDamageProperty, RedDamageChanged, true);
        }

        if (_BindRedSpecial)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._RedSpecialProperty, RedSpecialChanged, true);
        }

        if (_BindRedReload)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._RedReloadProperty, RedReloadChanged, true);
        }

        if (_BindRedClip)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._RedClipProperty, RedClipChanged, true);
        }

        if (_BindRedFirerate)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._RedFirerateProperty, RedFirerateChanged, true);
        }

        if (_BindPurpleDamage)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._PurpleDamageProperty, PurpleDamageChanged, true);
        }

        if (_BindPurpleSpecial)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._PurpleSpecialProperty, PurpleSpecialChanged, true);
        }

        if (_BindPurpleReload)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._PurpleReloadProperty, PurpleReloadChanged, true);
        }

        if (_BindPurpleClip)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._PurpleClipProperty, PurpleClipChanged, true);
        }

        if (_BindPurpleFirerate)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._PurpleFirerateProperty, PurpleFirerateChanged, true);
        }

        if (_BindGreenDamage)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._GreenDamageProperty, GreenDamageChanged, true);
        }

        if (_BindGreenSpecial)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._GreenSpecialProperty, GreenSpecialChanged, true);
        }

        if (_BindGreenReload)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._GreenReloadProperty, GreenReloadChanged, true);
        }

        if (_BindGreenClip)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._GreenClipProperty, GreenClipChanged, true);
        }

        if (_BindGreenFirerate)
        {
            ViewBindings.BindProperty<float>(this, TeamInfo._GreenFirerateProperty, GreenFirerateChanged, true);
        }

        if (_BindcmdCheckUpdate)
        {
            // Command binding for cmdCheckUpdate, guarded by _BindcmdCheckUpdate.
            ViewBindings.BindCommandExecuted(this, TeamInfo.cmdCheckUpdate, cmdCheckUpdateExecuted);
        }
    }
}

/// <summary>
/// Binds only two commands, cmdChangeMoney and cmdChangeDiamonds, each to an empty hook.
/// </summary>
public class MapMenuViewViewBase : MapMenuViewBase
{
    [HideInInspector]
    [UFToggleGroup("cmdChangeMoney")]
    public bool _BindcmdChangeMoney = true;

    [HideInInspector]
    [UFToggleGroup("cmdChangeDiamonds")]
    public bool _BindcmdChangeDiamonds = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<MapMenuController>());
    }

    /// <summary>
    /// Runs when cmdChangeMoney executes; empty by default.
    /// </summary>
    public virtual void cmdChangeMoneyExecuted()
    {
    }

    public virtual void cmdChangeDiamondsExecuted()
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindcmdChangeMoney)
        {
            ViewBindings.BindCommandExecuted(this, MapMenu.cmdChangeMoney, cmdChangeMoneyExecuted);
        }

        if (_BindcmdChangeDiamonds)
        {
            ViewBindings.BindCommandExecuted(this, MapMenu.cmdChangeDiamonds, cmdChangeDiamondsExecuted);
        }
    }
}

/// <summary>
/// Derives from BulletViewBase and resolves BulletController, so its model is a plain Bullet. Only
/// the health float is bound.
/// </summary>
public class PurpleBulletViewViewBase : BulletViewBase
{
    [HideInInspector]
    [UFToggleGroup("Health")]
    [UFRequireInstanceMethod("HealthChanged")]
    public bool _BindHealth = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<BulletController>());
    }

    public virtual void HealthChanged(float value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindHealth)
        {
            // Binds Bullet._HealthProperty, not a purple-specific property, to HealthChanged.
            ViewBindings.BindProperty<float>(this, Bullet._HealthProperty, HealthChanged, true);
        }
    }
}
