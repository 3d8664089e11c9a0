using UnityEngine;

/// <summary>
/// Starts the game's scene: registers one controller of each kind, which the views' CreateModel
/// resolve out of GameManager.Container.
/// </summary>
public class GameSceneManager : MonoBehaviour
{
    /// <summary>
    /// The message the host sends to every object of a scene before any Start.
    /// </summary>
    public void Awake()
    {
        GameManager.Container.RegisterInstance(new RPGGunController());
        GameManager.Container.RegisterInstance(new SkillsController());
        GameManager.Container.RegisterInstance(new MainMenuController());
        GameManager.Container.RegisterInstance(new StopTimeController());
        GameManager.Container.RegisterInstance(new EnemySkillController());
        GameManager.Container.RegisterInstance(new BossController());
        GameManager.Container.RegisterInstance(new SpawnWaveController());
        GameManager.Container.RegisterInstance(new TombStoneController());
        GameManager.Container.RegisterInstance(new PlaySystemLevelManagerController());
        GameManager.Container.RegisterInstance(new PlaySystemGameController());
        GameManager.Container.RegisterInstance(new TeamInfoController());
        GameManager.Container.RegisterInstance(new MapMenuController());
        GameManager.Container.RegisterInstance(new BulletController());
    }
}
