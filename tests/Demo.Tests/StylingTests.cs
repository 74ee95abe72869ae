/*
 * Checks where a style property's value comes from: a value set on the item itself, then its
 * style, then the parent's value for a property flagged Inherit, then the default. Item exposes a
 * settable StyleParent for the lookup to climb, and MapStyle answers Evaluate from a dictionary
 * keyed by property, returning NoValue when it has no entry.
 */
using Uno.Styling;
using Xunit;

namespace Demo.Tests
{
	public class StylingTests
	{
		class Item : Styleable
		{
			public Styleable Parent;
			protected override Styleable StyleParent { get { return Parent; } }
		}

		class MapStyle : Style
		{
			public readonly System.Collections.Generic.Dictionary<object, object> Values = new System.Collections.Generic.Dictionary<object, object>();
			public override object Evaluate(Styleable target, object property)
			{
				object v;
				return Values.TryGetValue(property, out v) ? v : NoValue;
			}
		}

		/// <summary>
		/// The defaults are 7 and 3; only Inherited carries the Inherit flag.
		/// </summary>
		static readonly StyleProperty<Item, int> Inherited = new StyleProperty<Item, int>(7, PropertyFlags.Inherit);
		static readonly StyleProperty<Item, int> Plain = new StyleProperty<Item, int>(3);

		[Fact]
		public void LookupTakesLocalThenStyleThenInheritedForInheritOnlyThenDefault()
		{
			var parent = new Item();
			var child = new Item { Parent = parent };
			Assert.Equal(7, child.GetValue(Inherited));
			Assert.Equal(3, child.GetValue(Plain));

			parent.SetValue(Inherited, 20);
			parent.SetValue(Plain, 30);
			Assert.Equal(20, child.GetValue(Inherited));
			// A property without the Inherit flag does not look at the parent.
			Assert.Equal(3, child.GetValue(Plain));
			// The parent's value does not count as the child's own, so HasValue stays false.
			Assert.False(child.HasValue(Plain));

			// The child's style wins over the inherited value; its own local value wins over both.
			var style = new MapStyle();
			style.Values[Inherited] = 40;
			child.Style = style;
			Assert.Equal(40, child.GetValue(Inherited));
			child.SetValue(Inherited, 1);
			Assert.Equal(1, child.GetValue(Inherited));
		}
	}
}
