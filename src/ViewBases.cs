/// <summary>
/// View bases that give typed access to the model a view holds. Each accessor casts ViewModelObject
/// on every read, so it gives the model only after Start or a preset has put one there. A null
/// model reads as null, and a model of another type throws InvalidCastException. Bases with no
/// accessor leave their views with the untyped ViewModelObject.
/// </summary>
public class RPGGunViewBase : ViewBase
{
    public RPGGunViewModel RPGGun
    {
        get
        {
            return (RPGGunViewModel)ViewModelObject;
        }
    }
}

/// <summary>
/// Like the other bases without an accessor, this one pairs with a view model that has no members.
/// </summary>
public class SkillsViewBase : ViewBase
{
}

public class MainMenuViewBase : ViewBase
{
}

public class StopTimeViewBase : ViewBase
{
}

public class EnemySkillViewBase : ViewBase
{
    public EnemySkillViewModel EnemySkill
    {
        get
        {
            return (EnemySkillViewModel)ViewModelObject;
        }
    }
}

public class BossViewBase : ViewBase
{
    public BossViewModel Boss
    {
        get
        {
            return (BossViewModel)ViewModelObject;
        }
    }
}

public class SpawnWaveViewBase : ViewBase
{
    public SpawnWaveViewModel SpawnWave
    {
        get
        {
            return (SpawnWaveViewModel)ViewModelObject;
        }
    }
}

public class TombStoneViewBase : ViewBase
{
    public TombStoneViewModel TombStone
    {
        get
        {
            return (TombStoneViewModel)ViewModelObject;
        }
    }
}

public class PlaySystemLevelManagerViewBase : ViewBase
{
    public PlaySystemLevelManagerViewModel PlaySystemLevelManager
    {
        get
        {
            return (PlaySystemLevelManagerViewModel)ViewModelObject;
        }
    }
}

public class PlaySystemGameViewBase : ViewBase
{
}

public class TeamInfoViewBase : ViewBase
{
    public TeamInfoViewModel TeamInfo
    {
        get
        {
            return (TeamInfoViewModel)ViewModelObject;
        }
    }
}

public class MapMenuViewBase : ViewBase
{
    public MapMenuViewModel MapMenu
    {
        get
        {
            return (MapMenuViewModel)ViewModelObject;
        }
    }
}

public class BulletViewBase : ViewBase
{
    public BulletViewModel Bullet
    {
        get
        {
            return (BulletViewModel)ViewModelObject;
        }
    }
}
