/// <summary>
/// Controllers that each make a fresh view model of one kind on every CreateViewModel call.
/// GameSceneManager.Awake registers one instance of each in GameManager.Container, keyed by the
/// controller's own class, so registering again replaces the old one. Nothing is cached, so two
/// calls on the same controller never return the same model.
/// </summary>
public class RPGGunController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new RPGGunViewModel();
    }
}

public class SkillsController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new SkillsViewModel();
    }
}

public class MainMenuController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new MainMenuViewModel();
    }
}

public class StopTimeController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new StopTimeViewModel();
    }
}

public class EnemySkillController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new EnemySkillViewModel();
    }
}

public class BossController : Controller
{
    /// <summary>
    /// Each call gives a new BossViewModel with every value at its default and no subscribers yet.
    /// </summary>
    public override ViewModel CreateViewModel()
    {
        return new BossViewModel();
    }
}

public class SpawnWaveController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new SpawnWaveViewModel();
    }
}

public class TombStoneController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new TombStoneViewModel();
    }
}

public class PlaySystemLevelManagerController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new PlaySystemLevelManagerViewModel();
    }
}

public class PlaySystemGameController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new PlaySystemGameViewModel();
    }
}

public class TeamInfoController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new TeamInfoViewModel();
    }
}

public class MapMenuController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new MapMenuViewModel();
    }
}

/// <summary>
/// BulletController makes a BulletViewModel, which the tests expect the purple bullet view to end
/// up holding.
/// </summary>
public class BulletController : Controller
{
    public override ViewModel CreateViewModel()
    {
        return new BulletViewModel();
    }
}
