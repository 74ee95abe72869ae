/*
 * Declares attribute classes used as metadata on types and members. Several of them carry no data
 * and act only as markers. The others copy their constructor arguments into public fields and have
 * no behaviour of their own.
 */
namespace Uno.Designer
{
	public class HideAttribute : System.Attribute
	{
	}

	public class InlineAttribute : System.Attribute
	{
	}

	public class ExtensionAttribute : System.Attribute
	{
	}

	public class ChildExtensionAttribute : System.Attribute
	{
	}

	public class ContentAttribute : System.Attribute
	{
	}

	public class DefaultInstanceAttribute : System.Attribute
	{
		/// <summary>
		/// Both strings are stored exactly as passed; nothing here checks that they name a real
		/// property or type.
		/// </summary>
		public string TargetProperty;
		public string Type;

		public DefaultInstanceAttribute(string targetProperty, string type)
		{
			TargetProperty = targetProperty;
			Type = type;
		}
	}

	public class GroupAttribute : System.Attribute
	{
		public string Name;

		public GroupAttribute(string name)
		{
			Name = name;
		}
	}

	public class SpawnsAttribute : System.Attribute
	{
		public string SourceType;
		public string TargetProperty;

		public SpawnsAttribute(string sourceType, string targetProperty)
		{
			SourceType = sourceType;
			TargetProperty = targetProperty;
		}
	}

	public class DesignerNameAttribute : System.Attribute
	{
		public string Name;

		public DesignerNameAttribute(string name)
		{
			Name = name;
		}
	}

	public class PrimaryAttribute : System.Attribute
	{
	}

	public class ComponentsAttribute : System.Attribute
	{
	}

	public class ComponentOfAttribute : System.Attribute
	{
		public string EntityClass;

		public ComponentOfAttribute(string entityClass)
		{
			EntityClass = entityClass;
		}

		/// <summary>
		/// Reduces the Type to its FullName, so both constructors leave a plain string in
		/// EntityClass.
		/// </summary>
		public ComponentOfAttribute(System.Type entityClass)
		{
			EntityClass = entityClass.FullName;
		}
	}

	public class DefaultComponentAttribute : System.Attribute
	{
		public string ComponentClass;

		public DefaultComponentAttribute(string componentClass)
		{
			ComponentClass = componentClass;
		}

		/// <summary>
		/// As with ComponentOfAttribute, the Type form stores only FullName.
		/// </summary>
		public DefaultComponentAttribute(System.Type componentClass)
		{
			ComponentClass = componentClass.FullName;
		}
	}

	public class RequiredComponentAttribute : System.Attribute
	{
		/// <summary>
		/// Unlike the neighbouring attributes, this one takes only a string and has no Type
		/// overload.
		/// </summary>
		public string ComponentClass;

		public RequiredComponentAttribute(string componentClass)
		{
			ComponentClass = componentClass;
		}
	}

	public class ColorAttribute : System.Attribute
	{
	}

	public class RangeAttribute : System.Attribute
	{
		public float Min;
		public float Max;
		/// <summary>
		/// Exponent stays at 1 when the two-argument constructor is used; only the three-argument
		/// constructor changes it.
		/// </summary>
		public float Exponent = 1f;

		public RangeAttribute(float min, float max)
		{
			Min = min;
			Max = max;
		}

		public RangeAttribute(float min, float max, float exponent)
		{
			Min = min;
			Max = max;
			Exponent = exponent;
		}
	}

	public class IntervalAttribute : System.Attribute
	{
		public float Interval;

		public IntervalAttribute(float interval)
		{
			Interval = interval;
		}
	}
}
