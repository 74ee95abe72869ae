/*
 * Visitor over lights: one Visit overload per light type, chosen by compile-time argument type.
 */
using Uno;
using Uno.Collections;

namespace Uno.Scenes
{
	public interface ILightVisitor
	{
		void Visit(Light light);
		void Visit(PointLight light);
		void Visit(DirectionalLight light);
		void Visit(SpotLight light);
		void Visit(EnvironmentLight light);
	}
}
