/*
 * Bitwise-combinable flags naming the four corners of a rectangle.
 */
namespace Plasmoid.Extensions
{
	public enum RectangleEdgeFilter : int
	{
		None,
		TopLeft = 1 << 0,
		TopRight = 1 << 1,
		BottomLeft = 1 << 2,
		BottomRight = 1 << 3,
		/// <summary>
		/// Equals 15, with every corner bit set.
		/// </summary>
		All = TopLeft | TopRight | BottomLeft | BottomRight
	}
}
