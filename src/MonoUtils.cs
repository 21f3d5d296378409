/// <summary>
/// Five enums; all but IntroBG end with Max, whose value equals the count of members before it.
/// </summary>
public enum condition
{
    Basic,
    Jumpof,
    Max
}

public enum State
{
    Normal,
    Fever,
    Max
}

public enum Difficulty
{ 
	normalset,
	hardset,
	crazy,
	Max
}

public enum ScreenCheck
{
	main,
	op,
	qu,
	fu,
	Max
}

public enum IntroBG
{
	intro,
	tuba,
	gamelogo,
	nextscene
}
