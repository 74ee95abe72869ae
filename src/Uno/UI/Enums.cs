/*
 * UI layout enumerations; ScrollDirections and MeasureFlags are bit flags meant for combining.
 */
using System;
using Uno.Scenes;

namespace Uno.UI
{
	public enum StretchMode
	{
		Fill,
		Scale9,
		None
	}

	public enum VerticalAlignment
	{
		Top = 0,
		Center,
		Bottom,
		Stretch,
	}

	public enum HorizontalAlignment
	{
		Left = 0,
		Center,
		Right,
		Stretch,
	}

	public enum Dock
	{
		Left,
		Right,
		Top,
		Bottom
	}

	public enum Orientation
	{
		Horizontal,
		Vertical
	}

	[Flags]
	public enum ScrollDirections
	{
		Horizontal = 1,
		Vertical = 2,
		/// <summary>
		/// Both is 1|2 = 3, holding both direction bits.
		/// </summary>
		Both = (Horizontal|Vertical)
	}

	[Flags]
	public enum MeasureFlags
	{
		/// <summary>
		/// Fill is 0, meaning no minimum flag is set.
		/// </summary>
		Fill = 0,
		UseMinimumHorizontal = 1 << 0,
		UseMinimumVertical = 1 << 1
	}
}
