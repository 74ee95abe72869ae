namespace Uno.Scenes
{
	/// <summary>
	/// A timeline node. Its first update raises Started; every update after that advances
	/// CurrentTime by the time since the last one. Each of these updates raises Updated, the first
	/// at time 0. When CurrentTime reaches Length it stops there and raises Stopped once.
	/// </summary>
	public class Animation : Node
	{
		bool _started;
		bool _stopped;
		double _lastFrameTime;

		public double CurrentTime { get; private set; }
		public double Length { get; set; }

		public event System.Action Started;
		public event System.Action Updated;
		public event System.Action Stopped;

		protected override void OnUpdate()
		{
			base.OnUpdate();
			double now = Application.Current.FrameTime;
			if (!_started)
			{
				_started = true;
				if (Started != null) Started();
			}
			else if (!_stopped)
				CurrentTime = System.Math.Min(CurrentTime + (now - _lastFrameTime), Length);
			else
				return;

			_lastFrameTime = now;
			if (Updated != null) Updated();
			if (CurrentTime >= Length)
			{
				_stopped = true;
				if (Stopped != null) Stopped();
			}
		}
	}
}
