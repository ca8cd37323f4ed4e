using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Speech.Synthesis;
using System.Security.Permissions;

namespace Syncfusion.Web.UI.WebControls.Tools.Captcha.Controls
{
    /// <summary>
    /// Generates audio and implements audio format using audio header and audio data properties
    /// </summary>
    public class Audio
    {
        private short bitPerSample;

        private short channels;

        private int dataLenght;

        private int lenght;

        private int sampleRate;

        /// <summary>
        /// Initialize a new instance of <see cref="Syncfusion.Web.UI.WebControls.Tools.Captcha.Controls.Audio"/> class.
        /// </summary>
        public Audio()
        { 
        }

        /// <summary>
        /// Initialize a new instance of <see cref="Syncfusion.Web.UI.WebControls.Tools.Captcha.Controls.Audio"/> class.
        /// </summary>
        /// <param name="text">string used to generate audio text</param>
        /// <param name="audioMemoryStream">audio in the form of memory stream</param>
        /// <param name="isSpeakSuccess"> to get an indication of the synthesis complete successfully.</param>
        public Audio(string text,MemoryStream audioMemoryStream,bool isSpeakSuccess)
        {
            this.Text = text;
            this.AudioMemoryStream = audioMemoryStream;
            this.IsSpeakSuccess = isSpeakSuccess;
        }

        /// <summary>
        /// represents the sequence of bytes for audio.
        /// </summary>
        public MemoryStream AudioMemoryStream
        {
            get;
            set;
        }

        /// <summary>
        /// Text to be registered with <see cref="System.Speech.Synthesis.SpeechSynthesizer"/>
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Type conversion from text to audio is performed using <see cref="System.Speech.Synthesis.SpeechSynthesizer"/> class
        /// </summary>
        public bool IsSpeakSuccess
        {
            get;
            set;
        }

        #region Speech Synthesizer
        
        /// <summary>
        /// Generates audio through <see cref="System.Speech.Synthesis.SpeechSynthesizer"/> class
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public void ConvertTextToAudio()
        {
            //1. Declare a SpeechSynthesizer
            SpeechSynthesizer speech = new SpeechSynthesizer();

            //2. Reducing Speed
            speech.Rate = -2;

            //3. Increasing Volume
            speech.Volume = 100;

            //4. Set Audio Output In WaveStream.
            speech.SetOutputToWaveStream(this.AudioMemoryStream);

            try
            {
                this.IsSpeakSuccess = true;

                //5. Speak in form of Character by Character.
                foreach (char c in this.Text.ToCharArray())
                {
                    speech.Speak(c.ToString());
                }
            }
            catch (Exception)
            {
                this.IsSpeakSuccess = false;
            }
            finally
            {
                speech.Dispose();
            }
        }
        #endregion Speech Synthesizer       

        #region Generate From Wave File

        /// <summary>
        /// Generates audio from resource file
        /// </summary>
        /// <param name="resourceLocation">folder that holds the audio files</param>
        /// <returns>returns the <see cref="System.IO.MemoryStream"/> class</returns>
        public MemoryStream GenerateAudioFromFile(string resourceLocation)
        {
            List<string> resourcePath = new List<string>();

            foreach (char c in this.Text.ToCharArray())
                resourcePath.Add(resourceLocation + "\\" + c.ToString() + ".wav");

            try
            {
                return CombineAudio(resourcePath);
            }
            catch (Exception)
            {
                return new MemoryStream();
            }
        }

        /// <summary>
        /// Combines audio files
        /// </summary>
        /// <param name="resourcePath">paths of the audio files to combine</param>
        /// <returns>returns the <see cref="System.IO.MemoryStream"/> class</returns>
        public MemoryStream CombineAudio(List<string> resourcePath)
        {
            MemoryStream memoryStream = new MemoryStream();

            Audio dummyWav = new Audio();
            Audio combinedWav = new Audio();

            combinedWav.dataLenght = 0;
            combinedWav.lenght = 36;

            foreach (string fileName in resourcePath)
            {
                dummyWav.ReadWaveHeader(fileName);
                combinedWav.dataLenght += dummyWav.dataLenght;
                combinedWav.lenght += dummyWav.dataLenght;
            }

            combinedWav.bitPerSample = dummyWav.bitPerSample;
            combinedWav.channels = dummyWav.channels;
            combinedWav.sampleRate = dummyWav.sampleRate;

            memoryStream = combinedWav.SetWaveHeader();

            foreach (string fileName in resourcePath)
            {
                FileStream fs1 = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] data1 = new byte[fs1.Length - 44];
                fs1.Position = 44;
                fs1.Read(data1, 0, data1.Length);
                fs1.Close();
                BinaryWriter writer = new BinaryWriter(memoryStream);
                writer.Write(data1);
            }

            return memoryStream;
        }

        private void ReadWaveHeader(string filePath)
        {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);

            BinaryReader reader = new BinaryReader(fs);

            this.lenght = (int)fs.Length - 8;
            fs.Position = 22;
            this.channels = reader.ReadInt16();
            fs.Position = 24;
            this.sampleRate = reader.ReadInt32();
            fs.Position = 34;
            this.bitPerSample = reader.ReadInt16();
            this.dataLenght = (int)fs.Length - 44;

            reader.Close();
            fs.Close();
        }

        private MemoryStream SetWaveHeader()
        {
            MemoryStream memoryStream = new MemoryStream();

            BinaryWriter writer = new BinaryWriter(memoryStream);

            memoryStream.Position = 0;

            //Write RIFF and Wave to stream
            writer.Write(new char[] { 'R', 'I', 'F', 'F' });
            writer.Write(this.lenght);
            writer.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });

            //Write WaveFormatLength
            writer.Write(16);

            //Write AudioFormat(1-PCM)
            writer.Write((short)1);

            //Write ChannelCount
            writer.Write(this.channels);

            //Write SampleRate
            writer.Write(this.sampleRate);

            //Write AvgBytesPerSec
            writer.Write((this.sampleRate * ((this.bitPerSample * this.channels) / 8)));

            //Write BlockAlign
            writer.Write((short)((this.bitPerSample * this.channels) / 8));

            //Write BitsPerSample
            writer.Write((this.bitPerSample));

            //Write Data Subchunk
            writer.Write(new char[] { 'd', 'a', 't', 'a' });
            writer.Write(this.dataLenght);

            return memoryStream;
        }
        #endregion Generate From Wave File
    }
}
