/// <summary>
/// A two-valued flare kind: Negative is 0, Positive is 1.
/// </summary>
public enum FlareType
{
	Negative = 0,
	Positive = 1
}
