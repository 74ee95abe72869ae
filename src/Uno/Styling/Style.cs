using System;

namespace Uno.Styling
{
	/// <summary>
	/// Values combine bitwise, so Inherit plus Cache is 0x03; None means neither.
	/// </summary>
	[Flags]
	public enum PropertyFlags
	{
		None 	= 0x00,
		Inherit = 0x01,
		Cache 	= 0x02
	}

	public delegate void StylePropertyChangedDelegate(Styleable sender, object value);

	/// <summary>
	/// What the lookup in Styleable needs of a property: its flags, and GetHashCode as the storage
	/// key.
	/// </summary>
	public interface IStyleProperty
	{
		PropertyFlags Flags { get; }
	}
}
