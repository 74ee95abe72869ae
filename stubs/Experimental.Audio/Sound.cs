// Stand-in for the audio device (Experimental.Audio): no sound is played. A sound keeps its file
// name; a channel keeps whether it is playing, whether it loops, and its position in seconds.
namespace Experimental.Audio
{
	public class Sound
	{
		public string Path { get; private set; }

		public Sound(string path)
		{
			Path = path;
		}

		/// <summary>Starts the sound looping on a new channel.</summary>
		public Channel PlayLoop()
		{
			var channel = new Channel { IsLooping = true };
			channel.Play();
			return channel;
		}
	}

	public class Channel
	{
		public bool IsPlaying { get; private set; }
		public bool IsLooping { get; internal set; }
		/// <summary>The playback position in seconds.</summary>
		public double Positon { get; set; }

		public void Play() { IsPlaying = true; }
		public void Pause() { IsPlaying = false; }
	}
}
