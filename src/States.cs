/// <summary>
/// Empty marker states for TeamInfoViewModel's two state properties. The tests expect each set to
/// reach the hook named after the class, as RedCharacter reaches OnRedCharacter.
/// </summary>
public class RedCharacter : Invert.StateMachine.State
{
}

public class PurpleCharacter : Invert.StateMachine.State
{
}

public class GreenCharacter : Invert.StateMachine.State
{
}

public class TrainDamage : Invert.StateMachine.State
{
}

public class TrainSpecial : Invert.StateMachine.State
{
}

public class TrainReload : Invert.StateMachine.State
{
}

public class TrainClip : Invert.StateMachine.State
{
}

public class TrainFirerate : Invert.StateMachine.State
{
}
