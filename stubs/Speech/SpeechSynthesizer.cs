// Stand-in for System.Speech's speech synthesizer, which mono does not have: only the members the captcha's audio
// handler calls. Each Speak runs Debian's espeak-ng on the text and appends the samples it speaks to the stream set
// by SetOutputToWaveStream, whose RIFF header is written again after each call, so the stream is a valid WAV file.
using System.Diagnostics;
using System.IO;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        private const int HeaderLength = 44;
        private Stream output;
        private long start;
        private int dataLength;

        public SpeechSynthesizer()
        {
            Volume = 100;
        }

        /// <summary>
        /// Speaking rate from -10 to 10; 0 is espeak-ng's usual 175 words a minute, each step 15 more or fewer.
        /// </summary>
        public int Rate { get; set; }

        /// <summary>
        /// Volume from 0 to 100 (espeak-ng's amplitude).
        /// </summary>
        public int Volume { get; set; }

        public void SetOutputToWaveStream(Stream audioDestination)
        {
            output = audioDestination;
            start = audioDestination.Position;
            dataLength = 0;
        }

        public void Speak(string textToSpeak)
        {
            ProcessStartInfo info = new ProcessStartInfo("espeak-ng", "--stdout --stdin -s " + (175 + 15 * Rate) + " -a " + Volume)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            MemoryStream wave = new MemoryStream();
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(textToSpeak);
                process.StandardInput.Close();
                process.StandardOutput.BaseStream.CopyTo(wave);
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("espeak-ng failed with exit code " + process.ExitCode);
            }
            // espeak-ng writes to a pipe, so the sizes in its header are placeholders: the format comes from its
            // fmt chunk, and the samples are all that follows the data chunk's header.
            byte[] bytes = wave.ToArray();
            int position = 12, format = 0;
            while (position + 8 <= bytes.Length)
            {
                string chunk = System.Text.Encoding.ASCII.GetString(bytes, position, 4);
                if (chunk == "fmt ")
                    format = position + 8;
                if (chunk == "data")
                    break;
                position += 8 + BitConverter.ToInt32(bytes, position + 4);
            }
            if (format == 0 || position + 8 > bytes.Length)
                throw new InvalidDataException("espeak-ng wrote no wave data");
            int samples = bytes.Length - position - 8;
            output.Position = start + HeaderLength + dataLength;
            output.Write(bytes, position + 8, samples);
            dataLength += samples;
            WriteHeader(BitConverter.ToInt16(bytes, format + 2), BitConverter.ToInt32(bytes, format + 4), BitConverter.ToInt16(bytes, format + 14));
            output.Position = start + HeaderLength + dataLength;
        }

        /// <summary>
        /// Holds nothing to release: each Speak's espeak-ng has ended, and the output stream stays the caller's.
        /// </summary>
        public void Dispose()
        {
        }

        private void WriteHeader(short channels, int sampleRate, short bitsPerSample)
        {
            BinaryWriter writer = new BinaryWriter(output);
            output.Position = start;
            writer.Write(new[] { 'R', 'I', 'F', 'F' });
            writer.Write(HeaderLength - 8 + dataLength);
            writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            writer.Write(16);
            writer.Write((short)1);
            writer.Write(channels);
            writer.Write(sampleRate);
            writer.Write(sampleRate * channels * bitsPerSample / 8);
            writer.Write((short)(channels * bitsPerSample / 8));
            writer.Write(bitsPerSample);
            writer.Write(new[] { 'd', 'a', 't', 'a' });
            writer.Write(dataLength);
            writer.Flush();
        }
    }
}
