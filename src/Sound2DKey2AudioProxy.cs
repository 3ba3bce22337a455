/*
 * Turns the SoundTemplate row found by the keys into an SDK AudioInfo, copying path, delay, volume
 * and loop flag; unknown keys give null.
 */
using MelravanAds.N;
public class Sound2DKey2AudioProxy
{
    public static SampleSound2D.AudioInfo OnKey2Audio(params object[] keys)
    {
        SoundTemplate sound = SoundTemplate.Tem(keys);
        if (sound == null)
            return null;

        SampleSound2D.AudioInfo info = new SampleSound2D.AudioInfo();
        info.ClipPath = sound.ClipPath;
        info.Delay = sound.Delay;
        info.Volume = sound.volume;
        info.IsLoop = sound.IsLoop;
        return info;
    }

    public static SampleSound2D.AudioInfo OnKey2AudioNoParam(string key)
    {
        // The string is passed on as the one key.
        return OnKey2Audio(key);
    }
}
