/*
 * Checks three GarleRex members by their outputs: Speak must leave a WAV file holding non-silent
 * audio, GetTest appends an underscore, and GetDataList returns five numbered items each tagged
 * with the prop.
 */
using Xunit;

namespace Tests
{
    public class GarleRexTests
    {
        [Fact]
        public void SpeakWritesTheSpeechToTheWavFile()
        {
            string wav = Path.GetTempFileName();
            // The voice writes its speech to the file named by SPVOICE_WAV, so pointing that at a
            // temp file lets the test read what Speak produced.
            Environment.SetEnvironmentVariable("SPVOICE_WAV", wav);
            new GarleRex.GarleRex().Speak("hello world");
            byte[] bytes = File.ReadAllBytes(wav);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            // A WAV file opens with the ASCII tag RIFF, and the 44 skipped bytes are the canonical
            // header, so any non-zero byte after them means audio was written.
            Assert.Contains(bytes.Skip(44), b => b != 0);
        }

        [Fact]
        public void GetTestAppendsAnUnderscore()
        {
            Assert.Equal("job_no_", new GarleRex.GarleRex().GetTest("job_no"));
        }

        [Fact]
        public void GetDataListGivesFiveNumberedItems()
        {
            List<string> items = new GarleRex.GarleRex().GetDataList("x");
            Assert.Equal(new[] { "item 1 - x", "item 2 - x", "item 3 - x", "item 4 - x", "item 5 - x" }, items);
        }
    }
}
