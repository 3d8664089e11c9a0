/*
 * Plays the host's part for the game's views. It registers the controllers, then starts each view
 * so that it builds and binds its model, and prints which model each view got. Last, it changes a
 * few model values so that the overriding views below print what reaches them.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the host's part, as there is no engine here: builds a scene, sends Awake and then each
/// Start as the engine does when a scene loads, and plays a moment of the game.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameSceneManager sceneManager = new GameSceneManager();
        GunView gun = new GunView();
        // The bullet and enemy containers are set before Start, so that binding has a parent to
        // put item views under.
        gun._RPGBulletsContainer = new Transform();
        SpawnWaveViewViewBase spawnWave = new SpawnWaveViewViewBase();
        spawnWave._EnemyContainer = new Transform();
        TombStoneViewViewBase tombStone = new TombStoneViewViewBase();
        tombStone._EnemyContainer = new Transform();
        BossView boss = new BossView();
        TeamView team = new TeamView();
        ViewBase[] views = { gun, new SkillsViewTimeViewBase(), new MainMenuViewViewBase(), new StopTimeViewViewBase(), new EnemySkillViewViewBase(), boss, spawnWave, tombStone, new PlaySystemLevelManagerViewViewBase(), new PlaySystemGameViewViewBase(), team, new MapMenuViewViewBase(), new PurpleBulletViewViewBase() };

        // Awake must come before any Start: a view that holds no model builds one from a
        // controller in GameManager.Container, and Resolve gives null while nothing is registered
        // there.
        sceneManager.Awake();
        foreach (ViewBase view in views)
        {
            view.Start();
            Console.WriteLine(view.GetType().Name + " holds " + view.ViewModelObject.GetType().Name);
        }

        // Adding two bullets and then removing the first prints the counts 1, 2 and then 1,
        // because the collection raises Added and Removed only after the list has changed.
        RPGBulletViewModel bullet = new RPGBulletViewModel();
        gun.RPGGun._RPGBulletsProperty.Add(bullet);
        gun.RPGGun._RPGBulletsProperty.Add(new RPGBulletViewModel());
        gun.RPGGun._RPGBulletsProperty.Remove(bullet);
        boss.Boss._HealthProperty.Value = 75f;
        boss.Boss.Stop.Execute();
        team.TeamInfo._TeamInfoStateProperty.Value = new RedCharacter();
    }
}

public class GunView : RPGGunViewViewBase
{
    public override void RPGBulletsAdded(ViewBase item)
    {
        Console.WriteLine("RPGBulletsAdded: a bullet view, " + RPGGun._RPGBulletsProperty.Count + " bullets");
    }

    public override void RPGBulletsRemoved(ViewBase item)
    {
        Console.WriteLine("RPGBulletsRemoved: a bullet view, " + RPGGun._RPGBulletsProperty.Count + " bullets");
    }
}

public class BossView : BossViewViewBase
{
    public override void HealthChanged(float value)
    {
        Console.WriteLine("HealthChanged " + value);
    }

    public override void StopExecuted()
    {
        Console.WriteLine("StopExecuted");
    }
}

public class TeamView : TeamInfoViewViewBase
{
    public override void OnRedCharacter()
    {
        Console.WriteLine("OnRedCharacter");
    }
}
