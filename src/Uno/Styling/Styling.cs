/*
 * Resolves named style values for a tree of Styleable objects. A lookup tries this object's local
 * map first, then its Style, then the parent when the property inherits, and then a class default.
 * Style.NoValue marks "absent", so a stored null stays a real value. Each StyleProperty takes a
 * sequential number as its hash code, and that number is the key in the local map. Writes go into
 * the local map and notify the direct parent. A property flagged Cache copies its styled value
 * into the local map, where it then shadows later results from the style.
 */
namespace Uno.Styling
{
	/// <summary>
	/// The attribute marks these methods for per-target replacement; the bodies shown here back the
	/// map with a Dictionary&lt;int, object&gt;.
	/// </summary>
	[Uno.Compiler.ExportTargetInterop.TargetSpecificImplementation]
	public static class FastMap
	{
		[Uno.Compiler.ExportTargetInterop.TargetSpecificImplementation]
		public static object Create()
		{
			return new Uno.Collections.Dictionary<int, object>();
		}

		[Uno.Compiler.ExportTargetInterop.TargetSpecificImplementation]
		public static void Set(object fastmap, int key, object val)
		{
			((Uno.Collections.Dictionary<int, object>)fastmap)[key] = val;
		}

		/// <summary>
		/// Returns Style.NoValue rather than null on a miss, so a key that holds null is not
		/// mistaken for a missing one.
		/// </summary>
		[Uno.Compiler.ExportTargetInterop.TargetSpecificImplementation]
		public static object TryGetValue(object fastmap, int key)
		{
			object result;
			if ((fastmap as Uno.Collections.Dictionary<int, object>).TryGetValue(key, out result))
				return result;
			return Style.NoValue;
		}
	}

	public abstract class Style
	{
		/// <summary>
		/// A unique object compared by reference; no real property value can equal it.
		/// </summary>
		public static object NoValue = new object();

		public abstract object Evaluate(Styleable target, object property);
	}

	public class Styleable
	{
		object localStorage;
		bool _inheritedStyleValid;
		Style _inheritedStyle;
		Style _localStyle;
		StylePropertyChangedDelegate StylePropertyChanged;

		protected virtual Styleable StyleParent
		{
			get { return null; }
		}

		[Uno.Designer.Content]
		public Style Style
		{
			// A local style always wins. The parent's style is read once and cached until
			// InvalidateStyle runs on this object, so a child keeps the old inherited style until
			// it is invalidated itself.
			get
			{
				if (_localStyle != null)
					return _localStyle;

				if (!_inheritedStyleValid)
				{
					if (StyleParent != null)
						_inheritedStyle = StyleParent.Style;
					_inheritedStyleValid = true;
				}
				return _inheritedStyle;
			}
			set
			{
				_localStyle = value;
				InvalidateStyle();
			}
		}

		public virtual void InvalidateStyle()
		{
			_inheritedStyleValid = false;
		}

		protected virtual void OnStylePropertyChanged(Styleable obj, object property)
		{
			if (StylePropertyChanged != null)
				StylePropertyChanged(obj, property);
		}

		/// <summary>
		/// Sends the change to the direct parent, with this object as the source. The two-argument
		/// overload only raises the delegate, so the notification climbs exactly one level.
		/// </summary>
		protected virtual void OnStylePropertyChanged(object property)
		{
			if (StyleParent == null)
				return;
			StyleParent.OnStylePropertyChanged(this, property);
		}

		/// <summary>
		/// True whenever any resolution step yields a value, including a class default or a stored
		/// null.
		/// </summary>
		public bool HasValue<TTarget, T>(StyleProperty<TTarget, T> styleProperty)
		{
			object value = TryGetValue(styleProperty);
			return value != Uno.Styling.Style.NoValue;
		}

		protected virtual object GetClassDefaultValue(IStyleProperty property)
		{
			return Uno.Styling.Style.NoValue;
		}

		protected virtual object ValidateValue(IStyleProperty property, object value)
		{
			return value;
		}

		public T GetValue<TTarget, T>(StyleProperty<TTarget, T> styleProperty)
		{
			object value = TryGetValue(styleProperty);
			if (value != Uno.Styling.Style.NoValue)
			{
				try
				{
					// If the cast fails, for example a null stored for a value-type property, the
					// exception is swallowed and DefaultValue is returned.
					return (T)value;
				}
				catch (System.Exception)
				{
				}
			}
			return styleProperty.DefaultValue;
		}

		protected object TryGetValue(IStyleProperty styleProperty)
		{
			if (localStorage != null)
			{
				// The key is the property's hash code, which StyleProperty sets to its unique
				// sequential number.
				object localValue = FastMap.TryGetValue(localStorage, styleProperty.GetHashCode());
				if (localValue != Uno.Styling.Style.NoValue)
					return localValue;
			}

			if (Style != null)
			{
				object styledValue = Style.Evaluate(this, styleProperty);
				if (styledValue != Uno.Styling.Style.NoValue)
				{
					// Caching writes the styled value into the local map and raises a change
					// notification. Later lookups stop at the local step and no longer evaluate
					// Style for this property.
					if ((styleProperty.Flags & PropertyFlags.Cache) == PropertyFlags.Cache)
						ChangeStyleProperty(styleProperty, styledValue);
					return styledValue;
				}
			}

			if (StyleParent != null && (styleProperty.Flags & PropertyFlags.Inherit) == PropertyFlags.Inherit)
			{
				// Runs the parent's full resolution, including the parent's cached values and its
				// class default.
				object inheritedValue = StyleParent.TryGetValue(styleProperty);
				if (inheritedValue != Uno.Styling.Style.NoValue)
					return inheritedValue;
			}

			object classDefault = GetClassDefaultValue(styleProperty);
			if (classDefault != Uno.Styling.Style.NoValue)
				return classDefault;

			return Uno.Styling.Style.NoValue;
		}

		public void SetValue<TTarget, T>(StyleProperty<TTarget, T> styleProperty, T val)
		{
			// The validator runs before storage. Casting this to TTarget throws if the object is
			// not of that type.
			SetValueInternal(styleProperty, styleProperty.ValidateValue((TTarget)(object)this, val));
		}

		/// <summary>
		/// A change is written only when the value really differs. The first write always stores.
		/// After that, two non-null values must fail Equals, or exactly one side must be null.
		/// Setting 5 twice writes and notifies only once.
		/// </summary>
		protected void SetValueInternal(object styleProperty, object newValue)
		{
			if (localStorage == null)
				localStorage = FastMap.Create();

			object oldValue = FastMap.TryGetValue(localStorage, styleProperty.GetHashCode());
			if (oldValue == Uno.Styling.Style.NoValue)
			{
				ChangeStyleProperty(styleProperty, newValue);
				return;
			}

			if (newValue != null && oldValue != null && !newValue.Equals(oldValue))
			{
				ChangeStyleProperty(styleProperty, newValue);
				return;
			}

			if ((newValue == null) != (oldValue == null))
				ChangeStyleProperty(styleProperty, newValue);
		}

		void ChangeStyleProperty(object styleProp, object newValue)
		{
			if (localStorage == null)
				localStorage = FastMap.Create();
			FastMap.Set(localStorage, styleProp.GetHashCode(), newValue);
			OnStylePropertyChanged(styleProp);
		}
	}

	internal static class StylePropertyHelpers
	{
		/// <summary>
		/// Counts up from 0, one step per property constructed, so numbers follow creation order.
		/// </summary>
		static int enumerator;

		public static int GetUniqueIndex()
		{
			return enumerator++;
		}
	}

	public class StyleProperty<TTarget, T> : IStyleProperty
	{
		System.Func<TTarget, T, T> _validator;
		int hashCode;

		public T DefaultValue { get; private set; }

		public virtual PropertyFlags Flags { get; private set; }

		public T ValidateValue(TTarget t, T val)
		{
			if (_validator != null)
				return _validator(t, val);
			return val;
		}

		/// <summary>
		/// The unique number doubles as the hash code, so two properties never share a key in the
		/// local map.
		/// </summary>
		public override int GetHashCode()
		{
			return hashCode;
		}

		public override string ToString()
		{
			return hashCode.ToString();
		}

		/// <summary>
		/// Chains with PropertyFlags.None and no validator, so ValidateValue returns values
		/// unchanged.
		/// </summary>
		public StyleProperty(T defaultValue)
			: this(defaultValue, PropertyFlags.None)
		{
		}

		public StyleProperty(T defaultValue, PropertyFlags flags)
		{
			DefaultValue = defaultValue;
			hashCode = StylePropertyHelpers.GetUniqueIndex();
			Flags = flags;
		}

		public StyleProperty(T defaultValue, System.Func<TTarget, T, T> validator, PropertyFlags flags)
		{
			DefaultValue = defaultValue;
			hashCode = StylePropertyHelpers.GetUniqueIndex();
			Flags = flags;
			_validator = validator;
		}
	}
}
