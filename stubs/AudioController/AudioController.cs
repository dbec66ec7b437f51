// Stand-in for the audio package and the sound device: not the real one. Music is written to the
// console as "♪ name" while a live AudioController has a volume above 0.
using System;
using System.Linq;
using UnityEngine;

public class AudioController : MonoBehaviour
{
    public float Volume = 1f;

    public static void PlayMusic(string name)
    {
        if (Engine.Objects.Any(o => o.GetComponent<AudioController>()?.Volume > 0f))
            Console.WriteLine("♪ " + name);
    }
}
