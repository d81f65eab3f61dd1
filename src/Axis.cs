/// <summary>
/// Names an axis choice: X, Y, or both as XY.
/// </summary>
public enum Axis
{
	X = 0,
	Y = 1,
	XY = 2,
}
