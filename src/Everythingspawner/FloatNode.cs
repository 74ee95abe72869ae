/*
 * Copies Input to Output on each update, so Output shows a new Input only after the next update.
 */
using Uno;
using Uno.Designer;
using Uno.Scenes;

namespace Everythingspawner
{
	public class FloatNode : Node
	{
		float _output;

		float _Input;
		public float Input
		{
			get{ return _Input; }
			set{_Input=value ; }
		}
		public float Output
		{
			get{ return _output; }
		}
		protected override void OnUpdate()
		{
			base.OnUpdate();
			_output = _Input;
		}
	}
}
