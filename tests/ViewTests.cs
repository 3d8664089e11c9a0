/*
 * Tests each view type by running it as the host would, with GameSceneManager.Awake and then
 * Start, and then driving its model: values are set, commands executed, and collection items added
 * and removed. The view subclasses at the end override every hook to record what reaches them in
 * the static lists, through Hit, Made or a direct add. Each test compares those lists with what it
 * expects. The lists are static and shared, so the constructor clears them; xUnit runs it once per
 * test and runs the tests of one class one after another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts its views as the host does: GameSceneManager.Awake, then the view's Start. The
/// views below override the hooks and write what reaches them to the shared lists.
/// </summary>
public class ViewTests
{
    /// <summary>
    /// Each entry is a hook's name, followed by a space and the value when there is one, such as
    /// "HealthChanged 2" or "StopExecuted".
    /// </summary>
    public static readonly List<string> Hits = new List<string>();
    /// <summary>
    /// Views that the Create hooks returned, in order; an empty list means that no Create hook made
    /// a view.
    /// </summary>
    public static readonly List<ViewBase> MadeViews = new List<ViewBase>();
    /// <summary>
    /// Views passed to the Added and Removed hooks, in the order they arrive.
    /// </summary>
    public static readonly List<ViewBase> Added = new List<ViewBase>();
    public static readonly List<ViewBase> Removed = new List<ViewBase>();

    public ViewTests()
    {
        Hits.Clear();
        MadeViews.Clear();
        Added.Clear();
        Removed.Clear();
    }

    /// <summary>
    /// CallerMemberName fills hook with the name of the calling override. So
    /// BossView.HealthChanged(2f) adds "HealthChanged 2", and a bool true is written as "True" by
    /// bool's own ToString.
    /// </summary>
    public static void Hit(object value = null, [CallerMemberName] string hook = null)
    {
        Hits.Add(value == null ? hook : hook + " " + value);
    }

    /// <summary>
    /// Returns the view it records, so that a Create override can wrap its base call in one
    /// expression.
    /// </summary>
    public static ViewBase Made(ViewBase view)
    {
        MadeViews.Add(view);
        return view;
    }

    /// <summary>
    /// Awake runs for every start. RegisterInstance replaces by type, so the container still holds
    /// one controller of each kind, and Start keeps any model that was set beforehand.
    /// </summary>
    private static T Start<T>(T view) where T : ViewBase
    {
        new GameSceneManager().Awake();
        view.Start();
        return view;
    }

    /// <summary>
    /// Clears Hits first so that only what change causes is compared. Passing no hits asserts that
    /// nothing reached any hook, and the order of the hits counts.
    /// </summary>
    private static void Reaches(Action change, params string[] hits)
    {
        Hits.Clear();
        change();
        Assert.Equal(hits, Hits);
    }

    /// <summary>
    /// Sets each value of the model and executes each command, one at a time, and checks that it
    /// reaches its own hook and no other.
    /// </summary>
    private static void EachReachesItsHook(ViewModel model)
    {
        foreach (PropertyInfo property in model.GetType().GetProperties())
        {
            // Derives the hook's stem: "_HealthProperty" becomes "Health", while "cmdRed" and
            // "Stop" stay as they are. The hook name is the stem plus "Changed" or "Executed".
            string name = property.Name.Replace("Property", "").TrimStart('_');
            object member = property.GetValue(model);
            // Members of other types, such as collections and state values, are skipped here and
            // checked by their own tests.
            if (member is Command)
            {
                Reaches(((Command)member).Execute, name + "Executed");
            }
            else if (member is P<float>)
            {
                // 2 differs from the default 0, so even a binding that fires only on change
                // reaches its hook; Hit writes 2f as "2".
                Reaches(() => ((P<float>)member).Value = 2f, name + "Changed 2");
            }
            else if (member is P<int>)
            {
                Reaches(() => ((P<int>)member).Value = 2, name + "Changed 2");
            }
            else if (member is P<bool>)
            {
                // true differs from the default false for the same reason, and Hit writes it as
                // "True".
                Reaches(() => ((P<bool>)member).Value = true, name + "Changed True");
            }
        }
    }

    /// <summary>
    /// A view already under the container joins first with its model; an item added later gets the
    /// view that the Create hook makes, under the container, and a removed one takes it out.
    /// </summary>
    private static void ItemsKeepTheirViews<T>(ViewBase view, Transform container, Func<ModelCollection<T>> collection) where T : ViewModel, new()
    {
        // A view placed under the container before Start, with a model already set, is the one
        // that the scene-first pass should adopt.
        ViewBase sceneView = new ViewBase();
        sceneView.ViewModelObject = new T();
        sceneView.transform.SetParent(container);
        Start(view);
        // Adopting the scene view put its model into the collection and passed its existing view
        // to Added.
        Assert.Equal(new[] { sceneView.ViewModelObject }, collection());
        Assert.Equal(new[] { sceneView }, Added);
        // The adopted view came from the scene, so no Create hook ran for it.
        Assert.Empty(MadeViews);

        T item = new T();
        collection().Add(item);
        ViewBase itemView = Assert.Single(MadeViews);
        Assert.Same(item, itemView.ViewModelObject);
        // The made view goes under the same container as the scene view.
        Assert.Same(container, itemView.transform.parent);
        Assert.Equal(new[] { sceneView, itemView }, Added);

        collection().Remove(item);
        Assert.Equal(new[] { itemView }, Removed);
        Assert.Null(itemView.transform.parent);
        // Removing the item takes its view out of the container and leaves only the scene view
        // there.
        Assert.Equal(new[] { sceneView.transform }, container.children);
    }

    [Fact]
    public void StartedViewsHoldNewModelsOfTheirControllers()
    {
        ViewBase[] views = { new RPGGunViewViewBase(), new SkillsViewTimeViewBase(), new MainMenuViewViewBase(), new StopTimeViewViewBase(), new EnemySkillViewViewBase(), new BossViewViewBase(), new SpawnWaveViewViewBase(), new TombStoneViewViewBase(), new PlaySystemLevelManagerViewViewBase(), new PlaySystemGameViewViewBase(), new TeamInfoViewViewBase(), new MapMenuViewViewBase(), new PurpleBulletViewViewBase() };
        // Listed in the same order as the views; the purple bullet view is expected to hold a
        // BulletViewModel.
        Type[] models = { typeof(RPGGunViewModel), typeof(SkillsViewModel), typeof(MainMenuViewModel), typeof(StopTimeViewModel), typeof(EnemySkillViewModel), typeof(BossViewModel), typeof(SpawnWaveViewModel), typeof(TombStoneViewModel), typeof(PlaySystemLevelManagerViewModel), typeof(PlaySystemGameViewModel), typeof(TeamInfoViewModel), typeof(MapMenuViewModel), typeof(BulletViewModel) };
        for (int i = 0; i < views.Length; i++)
        {
            Assert.IsType(models[i], Start(views[i]).ViewModelObject);
        }

        // A second gun view gets a new model rather than the first one's, because each start asks
        // its controller for a fresh model.
        Assert.NotSame(views[0].ViewModelObject, Start(new RPGGunViewViewBase()).ViewModelObject);
    }

    [Fact]
    public void BulletsGetViewsAndRemovedOnesGiveThemBack()
    {
        GunView gun = new GunView();
        gun._RPGBulletsContainer = new Transform();
        // The flag has to be set before Start for the scene view to be adopted.
        gun._RPGBulletsSceneFirst = true;
        ItemsKeepTheirViews(gun, gun._RPGBulletsContainer, () => gun.RPGGun._RPGBulletsProperty);
    }

    [Fact]
    public void BulletsThereAtStartGetViewsAndSceneViewsWaitForTheFlag()
    {
        GunView gun = new GunView();
        gun._RPGBulletsContainer = new Transform();
        // Here the scene-first flag stays unset, so this view under the container must not be
        // adopted.
        ViewBase sceneView = new ViewBase();
        sceneView.ViewModelObject = new RPGBulletViewModel();
        sceneView.transform.SetParent(gun._RPGBulletsContainer);
        RPGGunViewModel model = new RPGGunViewModel();
        RPGBulletViewModel bullet = new RPGBulletViewModel();
        model._RPGBulletsProperty.Add(bullet);
        // The model is set before Start, so Start keeps it, and the bullet already in it needs a
        // view of its own.
        gun.ViewModelObject = model;
        Start(gun);
        Assert.Same(model, gun.ViewModelObject);
        Assert.Equal(new[] { bullet }, model._RPGBulletsProperty);
        Assert.Same(bullet, Assert.Single(Added).ViewModelObject);
        // The one added view is the one the Create hook made, not the scene view.
        Assert.Equal(MadeViews, Added);
    }

    [Fact]
    public void GunStateReachesItsHooksOnlyWhenItChanges()
    {
        GunView gun = Start(new GunView());
        // Binding reports each value's current value at once, in this order; false, 0 and false
        // are the defaults.
        Assert.Equal(new[] { "FireStateChanged False", "BulletsRemainingChanged 0", "ReloadStateChanged False" }, Hits);
        EachReachesItsHook(gun.RPGGun);
        // EachReachesItsHook already set this value to 2, so setting 2 again reaches no hook, as
        // this binding fires only on change.
        Reaches(() => gun.RPGGun._BulletsRemainingProperty.Value = 2);
    }

    [Fact]
    public void EnemySkillStateReachesItsHook()
    {
        EachReachesItsHook(Start(new EnemySkillView()).EnemySkill);
    }

    [Fact]
    public void BossValuesAndStopReachTheirHooks()
    {
        EachReachesItsHook(Start(new BossView()).Boss);
    }

    [Fact]
    public void SpawnWaveEnemiesGetViewsAndItsFlagReachesItsHook()
    {
        SpawnWaveView wave = new SpawnWaveView();
        wave._EnemyContainer = new Transform();
        wave._EnemySceneFirst = true;
        ItemsKeepTheirViews(wave, wave._EnemyContainer, () => wave.SpawnWave._EnemyProperty);
        // Hits left over from Start are not counted, since Reaches clears the list before each
        // change.
        EachReachesItsHook(wave.SpawnWave);
    }

    [Fact]
    public void TombStoneEnemiesGetViewsAndItsValuesReachTheirHooks()
    {
        TombStoneView tomb = new TombStoneView();
        tomb._EnemyContainer = new Transform();
        tomb._EnemySceneFirst = true;
        ItemsKeepTheirViews(tomb, tomb._EnemyContainer, () => tomb.TombStone._EnemyProperty);
        EachReachesItsHook(tomb.TombStone);
    }

    [Fact]
    public void LevelStateAndEachLevelCommandReachOnlyTheirOwnHooks()
    {
        EachReachesItsHook(Start(new LevelManagerView()).PlaySystemLevelManager);
    }

    [Fact]
    public void TeamInfoStatesReachTheirOwnHooksAndNullOrUnlistedNone()
    {
        // The state hooks take no value, so each hit is the bare hook name.
        TeamInfoViewModel team = Start(new TeamView()).TeamInfo;
        Reaches(() => team._TeamInfoStateProperty.Value = new RedCharacter(), "OnRedCharacter");
        Reaches(() => team._TeamInfoStateProperty.Value = new PurpleCharacter(), "OnPurpleCharacter");
        Reaches(() => team._TeamInfoStateProperty.Value = new GreenCharacter(), "OnGreenCharacter");
        // null reaches none of the state hooks.
        Reaches(() => team._TeamInfoStateProperty.Value = null);
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new TrainDamage(), "OnTrainDamage");
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new TrainSpecial(), "OnTrainSpecial");
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new TrainReload(), "OnTrainReload");
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new TrainClip(), "OnTrainClip");
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new TrainFirerate(), "OnTrainFirerate");
        // A plain State, of no listed type, reaches none either.
        Reaches(() => team._TeamInfoTrainStateProperty.Value = new Invert.StateMachine.State());
    }

    [Fact]
    public void TeamInfoStatsAndCommandsReachTheirHooks()
    {
        // EachReachesItsHook skips the two state properties and checks each float stat and
        // command.
        EachReachesItsHook(Start(new TeamView()).TeamInfo);
    }

    [Fact]
    public void MapMenuCommandsReachTheirHooks()
    {
        EachReachesItsHook(Start(new MapView()).MapMenu);
    }

    [Fact]
    public void PurpleBulletHealthReachesItsHook()
    {
        EachReachesItsHook(Start(new PurpleBulletView()).Bullet);
    }

    [Fact]
    public void ToggleOffLeavesOutOnlyItsBinding()
    {
        BossView boss = new BossView();
        // With these two toggles off, Start sets up no binding for Health or Stop, while the
        // view's other bindings still work.
        boss._BindHealth = false;
        boss._BindStop = false;
        Start(boss);
        Reaches(() => boss.Boss._HealthProperty.Value = 2f);
        Reaches(boss.Boss.Stop.Execute);
        Reaches(() => boss.Boss._TimeStopProperty.Value = 2f, "TimeStopChanged 2");
    }
}

/// <summary>
/// Records each bullet view it makes and each view passed to Added and Removed, and writes the
/// three state values to Hits.
/// </summary>
public class GunView : RPGGunViewViewBase
{
    public override ViewBase CreateRPGBulletsView(RPGBulletViewModel item)
    {
        // Calls the base so that the real view is still made, then records it.
        return ViewTests.Made(base.CreateRPGBulletsView(item));
    }

    public override void RPGBulletsAdded(ViewBase item)
    {
        ViewTests.Added.Add(item);
    }

    public override void RPGBulletsRemoved(ViewBase item)
    {
        ViewTests.Removed.Add(item);
    }

    public override void FireStateChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void BulletsRemainingChanged(int value)
    {
        ViewTests.Hit(value);
    }

    public override void ReloadStateChanged(bool value)
    {
        ViewTests.Hit(value);
    }
}

public class EnemySkillView : EnemySkillViewViewBase
{
    public override void SkillStateChanged(bool value)
    {
        ViewTests.Hit(value);
    }
}

/// <summary>
/// Records every value and command hook of the boss through Hit.
/// </summary>
public class BossView : BossViewViewBase
{
    public override void HealthChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void ShouldCreateEnemyWaveChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void ShouldCreateTombStoneChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void ShouldMoveChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void NumbersMoveChanged(int value)
    {
        ViewTests.Hit(value);
    }

    public override void TimeStopChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void StopExecuted()
    {
        ViewTests.Hit();
    }

    public override void TimeTombStoneChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void TimeEnemyWaveChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void TimeBossMoveChanged(float value)
    {
        ViewTests.Hit(value);
    }
}

/// <summary>
/// SpawnWaveView and TombStoneView record enemy views in the same way that GunView records bullet
/// views.
/// </summary>
public class SpawnWaveView : SpawnWaveViewViewBase
{
    public override ViewBase CreateEnemyView(EnemyViewModel item)
    {
        return ViewTests.Made(base.CreateEnemyView(item));
    }

    public override void EnemyAdded(ViewBase item)
    {
        ViewTests.Added.Add(item);
    }

    public override void EnemyRemoved(ViewBase item)
    {
        ViewTests.Removed.Add(item);
    }

    public override void ShouldCreateEnemyChanged(bool value)
    {
        ViewTests.Hit(value);
    }
}

public class TombStoneView : TombStoneViewViewBase
{
    public override ViewBase CreateEnemyView(EnemyViewModel item)
    {
        return ViewTests.Made(base.CreateEnemyView(item));
    }

    public override void EnemyAdded(ViewBase item)
    {
        ViewTests.Added.Add(item);
    }

    public override void EnemyRemoved(ViewBase item)
    {
        ViewTests.Removed.Add(item);
    }

    public override void ShouldCreateEnemyChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void HealthChanged(float value)
    {
        ViewTests.Hit(value);
    }
}

public class LevelManagerView : PlaySystemLevelManagerViewViewBase
{
    public override void TimePassLevelStateChanged(bool value)
    {
        ViewTests.Hit(value);
    }

    public override void NotPassLevelExecuted()
    {
        ViewTests.Hit();
    }

    public override void PassLevelExecuted()
    {
        ViewTests.Hit();
    }
}

/// <summary>
/// Has one override for each state, stat and command hook of the team model, and each override
/// records its own name and value.
/// </summary>
public class TeamView : TeamInfoViewViewBase
{
    public override void OnRedCharacter()
    {
        ViewTests.Hit();
    }

    public override void OnPurpleCharacter()
    {
        ViewTests.Hit();
    }

    public override void OnGreenCharacter()
    {
        ViewTests.Hit();
    }

    public override void OnTrainDamage()
    {
        ViewTests.Hit();
    }

    public override void OnTrainSpecial()
    {
        ViewTests.Hit();
    }

    public override void OnTrainReload()
    {
        ViewTests.Hit();
    }

    public override void OnTrainClip()
    {
        ViewTests.Hit();
    }

    public override void OnTrainFirerate()
    {
        ViewTests.Hit();
    }

    public override void DamageChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void SpecialChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void ReloadChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void ClipChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void FirerateChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void RedDamageChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void RedSpecialChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void RedReloadChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void RedClipChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void RedFirerateChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void PurpleDamageChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void PurpleSpecialChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void PurpleReloadChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void PurpleClipChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void PurpleFirerateChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void GreenDamageChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void GreenSpecialChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void GreenReloadChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void GreenClipChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void GreenFirerateChanged(float value)
    {
        ViewTests.Hit(value);
    }

    public override void cmdRedExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdPurpleExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdGreenExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdDamageExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdSpecialExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdClipExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdReloadExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdFirerateExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdCheckUpdateExecuted()
    {
        ViewTests.Hit();
    }
}

public class MapView : MapMenuViewViewBase
{
    public override void cmdChangeMoneyExecuted()
    {
        ViewTests.Hit();
    }

    public override void cmdChangeDiamondsExecuted()
    {
        ViewTests.Hit();
    }
}

public class PurpleBulletView : PurpleBulletViewViewBase
{
    public override void HealthChanged(float value)
    {
        ViewTests.Hit(value);
    }
}
