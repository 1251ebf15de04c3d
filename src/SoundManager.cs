// What the game plays: the current music and the sounds now on. The engine stand-in has no audio
// output, so this keeps the state that a speaker would render.
using System.Collections.Generic;

public class SoundManager
{
	static SoundManager instance;

	public string currentMusic;
	public float musicOffset;
	public bool suspended;
	public readonly HashSet<UISfx> playingSfx = new HashSet<UISfx>();
	public readonly HashSet<UISfx> loopingSfx = new HashSet<UISfx>();
	public readonly List<string> playedGameSfx = new List<string>();

	public static SoundManager Get()
	{
		return instance ?? (instance = new SoundManager());
	}

	// offset: seconds into the track at which it starts.
	public void playMusic(string path, float offset = 0)
	{
		currentMusic = path;
		musicOffset = offset;
	}

	public void playMusic(MusicScene scene)
	{
		playMusic(ScriptableObjectData.soundConfig.GetMusicPath(scene));
	}

	// The music stops once the fade is over.
	public void fadeOutMusic(float seconds)
	{
		currentMusic = null;
	}

	// restart: false leaves a sound that is already on as it is.
	public void PlaySfx(UISfx sfx, bool loop = false, bool restart = true)
	{
		if (suspended || (!restart && playingSfx.Contains(sfx))) return;
		playingSfx.Add(sfx);
		if (loop) loopingSfx.Add(sfx);
	}

	public void StopSfx(UISfx sfx)
	{
		playingSfx.Remove(sfx);
		loopingSfx.Remove(sfx);
	}

	public void PlayGameSfx(SoundGroup group, string path, bool loop)
	{
		if (!suspended) playedGameSfx.Add(group + ":" + path);
	}

	public void Suspend()
	{
		suspended = true;
	}

	public void Continue()
	{
		suspended = false;
	}
}
