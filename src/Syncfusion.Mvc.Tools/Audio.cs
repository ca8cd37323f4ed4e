using System;
using System.IO;
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Security.Permissions;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Tool to convert text to voice
    /// </summary>
    public class Audio
    {
        #region Private Variable
        /// <summary>
        /// Store Bit Per Sample
        /// </summary>
        private short bitPerSample;
        /// <summary>
        /// Store Channels
        /// </summary>
        private short channels;
        /// <summary>
        /// Store Data Lenght
        /// </summary>
        private int dataLenght;
        /// <summary>
        /// Store Lenght
        /// </summary>
        private int lenght;
        /// <summary>
        /// Store SampleRate
        /// </summary>
        private int sampleRate;
        /// <summary>
        /// Store AudioMemoryStream
        /// </summary>
        private MemoryStream audioMemoryStream;
        /// <summary>
        /// Store Text
        /// </summary>
        private string text;
        /// <summary>
        /// Store IsSpeakSuccess
        /// </summary>
        private bool isSpeakSuccess;
        #endregion
        #region Constructor
        /// <summary>
        /// Initialize a new instance of the class
        /// </summary>
        public Audio()
        {
        }
        /// <summary>
        /// Initialize a new instance of the class
        /// </summary>
        /// <param name="text">specified the text</param>
        /// <param name="audioMemoryStream">specified the AudioMemoryStream</param>
        /// <param name="isSpeakSuccess">specified the IsSpeakSuccess</param>
        public Audio(string text, MemoryStream audioMemoryStream, bool isSpeakSuccess)
        {
            this.Text = text;
            this.AudioMemoryStream = audioMemoryStream;
            this.IsSpeakSuccess = isSpeakSuccess;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets Audio Stream
        /// </summary>
        public MemoryStream AudioMemoryStream
        {
            get
            {
                return this.audioMemoryStream;
            }

            set
            {
                this.audioMemoryStream = value;
            }
        }
        /// <summary>
        /// Gets or sets Text Stream
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value;
            }
        }
        /// <summary>
        /// Gets or sets IsSpeakSuccess As Bool
        /// </summary>
        public bool IsSpeakSuccess
        {
            get
            {
                return this.isSpeakSuccess;
            }

            set
            {
                this.isSpeakSuccess = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Method convert text to audio
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public void ConvertTextToAudio()
        {
            // Call .NET speech sythesizer for converting text to speech
            SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer();
            // A slower rate is used because each letter is spoken on its own, which keeps single
            // letters distinct.
            speechSynthesizer.Rate = -2;
            speechSynthesizer.Volume = 100;
            // The synthesizer writes into the stream held by this instance, so AudioMemoryStream
            // must be set before the call. The caller reads the result from that same stream.
            speechSynthesizer.SetOutputToWaveStream(this.AudioMemoryStream);
            try
            {
                // The flag is set before speaking and cleared only if any letter throws. Letters
                // already written stay in the stream even when the flag ends up false.
                this.IsSpeakSuccess = true;
                foreach (char character in this.Text.ToCharArray())
                {
                    // Each character is a separate Speak call, so a word is spelled out letter by
                    // letter rather than read as a word.
                    speechSynthesizer.Speak(character.ToString());
                }
            }
            catch (Exception)
            {
                this.IsSpeakSuccess = false;
            }
            finally
            {
                speechSynthesizer.Dispose();
            }
        }
        /// <summary>
        /// Method Generate Audio From Memory Stream
        /// </summary>   
        /// <param name="resourceLocation">specified the Resource location</param> 
        /// <returns>Generated Audio Memory Stream</returns>
        public MemoryStream GenerateAudioFromFile(string resourceLocation)
        {
            List<string> resourcePath = new List<string>();
            foreach (char character in this.Text.ToCharArray())
            {
                // Each character maps to a file named after itself, so the folder needs one wave
                // file per character that can occur. A repeated letter adds its path again, so its
                // audio is repeated.
                resourcePath.Add(resourceLocation + "\\" + character.ToString() + ".wav");
            }

            MemoryStream audioMemoryStream;
            try
            {
                audioMemoryStream = this.CombineAudio(resourcePath);
            }
            catch (Exception)
            {
                // Any failure, such as a missing letter file, gives an empty stream instead of an
                // exception.
                audioMemoryStream = new MemoryStream();
            }

            return audioMemoryStream;
        }
        /// <summary>
        /// Method convert an audio file
        /// </summary>
        /// <param name="resourcePath">specified the resource path</param>
        /// <returns>Returns audio as Memory Stream</returns>
        public MemoryStream CombineAudio(List<string> resourcePath)
        {
            MemoryStream memoryStream = new MemoryStream();
            Audio audio = new Audio();
            Audio currentAudio = new Audio();
            currentAudio.dataLenght = 0;
            currentAudio.lenght = 36;
            foreach (string path in resourcePath)
            {
                string filepath = path;
                // Only one instance reads every header. After the loop, its format fields hold the
                // values of the last file.
                audio.ReadWaveHeader(filepath);
                currentAudio.dataLenght += audio.dataLenght;
                currentAudio.lenght += audio.dataLenght;
            }

            // The combined header takes its format from the last file. All letter files are
            // expected to share channels, rate and bit depth.
            currentAudio.bitPerSample = audio.bitPerSample;
            currentAudio.channels = audio.channels;
            currentAudio.sampleRate = audio.sampleRate;
            // SetWaveHeader leaves the stream positioned after the 44 header bytes, so the sample
            // data below is appended directly after it.
            memoryStream = currentAudio.SetWaveHeader();

            foreach (string path in resourcePath)
            {
                string filepath = path;
                FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                // Every file is taken to have a plain 44-byte header. Everything after it is
                // copied as sample data.
                byte[] bytes = new byte[fileStream.Length - 44];
                fileStream.Position = 44;
                fileStream.Read(bytes, 0, bytes.Length);
                fileStream.Close();
                // The writer is not disposed, because disposing it would also close memoryStream
                // before it is returned.
                BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
                binaryWriter.Write(bytes);
            }

            return memoryStream;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Read Wave Header
        /// </summary>
        /// <param name="filePath">sepecifed the file path</param>
        private void ReadWaveHeader(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            // The RIFF size field counts everything after its own 8 bytes of tag and size.
            this.lenght = (int)(fileStream.Length - 8);
            // Fixed offsets in the canonical 44-byte PCM header: channels at 22, sample rate at
            // 24, bits per sample at 34.
            fileStream.Position = 22;
            this.channels = binaryReader.ReadInt16();
            fileStream.Position = 24;
            this.sampleRate = binaryReader.ReadInt32();
            fileStream.Position = 34;
            this.bitPerSample = binaryReader.ReadInt16();

            this.dataLenght = (int)(fileStream.Length - 44);

            binaryReader.Close();
            fileStream.Close();
        }
        /// <summary>
        /// Set Wav header
        /// </summary>
        /// <returns>Wav Memory Stream</returns>
        private MemoryStream SetWaveHeader()
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
            memoryStream.Position = 0;
            binaryWriter.Write(new char[] { 'R', 'I', 'F', 'F' });
            binaryWriter.Write(this.lenght);
            binaryWriter.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            // The fmt chunk size is 16 and the format tag is 1, which describe plain PCM.
            binaryWriter.Write(16);
            binaryWriter.Write((short)1);
            binaryWriter.Write(this.channels);
            binaryWriter.Write(this.sampleRate);
            // Byte rate is the sample rate times the bytes per frame. For example, 22050 Hz,
            // 16-bit mono gives 22050 * 2 = 44100.
            binaryWriter.Write(this.sampleRate * (this.bitPerSample * this.channels / 8));
            // Block align is the bytes per frame. For example, 16 bits with 2 channels gives 4.
            binaryWriter.Write((short)(this.bitPerSample * this.channels / 8));
            binaryWriter.Write(this.bitPerSample);
            binaryWriter.Write(new char[] { 'd', 'a', 't', 'a' });
            // The data size is the sum of the sample bytes of all files, which matches the bytes
            // appended by CombineAudio.
            binaryWriter.Write(this.dataLenght);
            // The stream is returned without rewinding. A reader must reset Position to 0 before
            // reading.
            return memoryStream;
        }
        #endregion
    }
}
