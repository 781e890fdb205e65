using UnityEngine;

/// <summary>
/// Plays the music and the sounds, on an object of its own that outlives scene changes, so the
/// music goes on from scene to scene. With Profile.Instance.Audio off, nothing sounds.
/// </summary>
public class AudioPlayer : MonoBehaviour
{
	/// <summary>
	/// Seconds that FadeMusic takes from silence to full volume.
	/// </summary>
	private const float FadeTime = 1f;

	private static AudioPlayer instance;

	public AudioSource MusicSource;
	public AudioSource SoundSource;
	public AudioClip PurrClip;

	public static AudioPlayer Instance
	{
		get
		{
			if (instance == null)
			{
				var holder = new GameObject("AudioPlayer");
				DontDestroyOnLoad(holder);
				instance = holder.AddComponent<AudioPlayer>();
				instance.MusicSource = holder.AddComponent<AudioSource>();
				instance.MusicSource.clip = Resources.Load<AudioClip>("Music");
				instance.MusicSource.loop = true;
				instance.SoundSource = holder.AddComponent<AudioSource>();
				instance.PurrClip = Resources.Load<AudioClip>("Purr");
			}
			return instance;
		}
	}

	/// <summary>
	/// Starts the music loop unless it plays already, so a new scene doesn't restart it.
	/// </summary>
	public static void Music()
	{
		if (Profile.Instance.Audio && !Instance.MusicSource.isPlaying)
		{
			Instance.MusicSource.Play();
		}
	}

	/// <summary>
	/// Silences the music, which Update then raises back to full volume.
	/// </summary>
	public static void FadeMusic()
	{
		if (Profile.Instance.Audio)
		{
			Instance.MusicSource.volume = 0;
		}
	}

	public static void Purr()
	{
		if (Profile.Instance.Audio)
		{
			Instance.SoundSource.PlayOneShot(Instance.PurrClip);
		}
	}

	public void Update()
	{
		MusicSource.volume = Mathf.Min(1, MusicSource.volume + Time.deltaTime / FadeTime);
	}
}
