/*
 * Lists the four sides: Left, Top, Right and Bottom.
 */
namespace Syncfusion.SyvaBex.Android
{
	public enum SunburstDockPosition
	{
		Left,
		Top,
		Right,
		Bottom
	}
	
}
