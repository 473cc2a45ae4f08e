// Stand-in for Windows' SAPI voice (COM SpeechLib): espeak-ng writes the speech to the WAV file
// named by SPVOICE_WAV (default speech.wav), which stands for the speaker.
using System.Diagnostics;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0
    }

    public class SpVoice
    {
        public void Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            string wav = Environment.GetEnvironmentVariable("SPVOICE_WAV") ?? "speech.wav";
            Process.Start("espeak-ng", new[] { "-w", wav, text }).WaitForExit();
        }
    }
}
