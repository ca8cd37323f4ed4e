/*
 * Serves a spoken captcha over HTTP. The request's Id query value is looked up in the ASP.NET
 * cache to find an IResourceInfo, and its decrypted ControlGUID is handed to Audio together with
 * an empty memory stream. Audio either turns the text into speech on a separate thread or, when
 * file mode is on or speech did not succeed, builds the stream from wave files under a mapped
 * folder. A non-empty stream is sent back as a WAV attachment, while an empty one is replaced by
 * an HTML help page. The whole request runs under a lock on the handler type, so requests are
 * handled one at a time.
 */
namespace Syncfusion.Mvc.Tools
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.IO;
    using System.Threading;

    /// <summary> 
    /// <para>Audio Handler is used to deliever the audio captcha.</para>
    /// </summary>
    public class AudioHandler : IHttpHandler
    {
        /// <summary>
        /// IsReusable returns true, so ASP.NET may reuse one instance for many requests; the
        /// handler keeps no instance state, since everything lives in locals.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {  
            // Locking on the type object makes every call wait for any other in-flight call,
            // across all instances and requests.
            lock (typeof(AudioHandler))
            {
                IResourceInfo Resourcevalue = null;
                string id = context.Request.QueryString["Id"];
                bool useAudioFiles = false;
                string audioFilesPath = string.Empty;

                // With no Id, Resourcevalue stays null and the method writes nothing at all to the
                // response.
                if (id != null)
                {
                    Resourcevalue = context.Cache[id] as IResourceInfo;
                }

                if (Resourcevalue != null)
                {
                    // GetResourceFromFile selects file mode, and in that mode speech synthesis is
                    // skipped below.
                    useAudioFiles = Resourcevalue.GetResourceFromFile();
                    audioFilesPath = Resourcevalue.GetResourceFilesPath();

                    context.Response.ContentType = "audio/wav";

                    MemoryStream stream = new MemoryStream();

                    Audio audio = new Audio(Encryptor.Decrypt(Resourcevalue.ControlGUID, "ENCRYPTION_PASSWORD",
                         Convert.FromBase64String("PLACEHLD")), stream, !useAudioFiles);

                    // Join blocks until the speech thread ends, so IsSpeakSuccess is read only
                    // after synthesis has finished.
                    if (!useAudioFiles)
                    {
                        ThreadStart threadStart = new ThreadStart(audio.ConvertTextToAudio);
                        Thread speakThread = new Thread(threadStart);
                        speakThread.Start();
                        speakThread.Join();
                    }

                    // When speech was skipped or is reported unsuccessful, the stream is replaced
                    // by one built from the files under AudioFilesPath, resolved through MapPath
                    // relative to the request.
                    if (!audio.IsSpeakSuccess)
                    {
                        stream = audio.GenerateAudioFromFile(context.Request.MapPath(audioFilesPath));
                    }

                    // Content-Length is the full stream length, and the file name is the captcha
                    // Id, for example "abc" becomes "abc.wav".
                    if (stream.Length > 0)
                    {
                        context.Response.AddHeader(
                               "Content-Disposition", "attachment; filename=" + id + ".wav");
                        context.Response.AddHeader("Content-Length", stream.Length.ToString());

                        stream.Position = 0;
                        stream.WriteTo(context.Response.OutputStream);
                        stream.Flush();
                        stream.Close();

                        context.Response.StatusCode = 200;
                    }
                    else 
                    {
                        // An empty stream means neither speech nor the files produced audio, so
                        // buffered output is cleared and a plain HTML page listing the likely
                        // causes is written instead.
                        context.Response.Clear();
                        context.Response.ContentType = "text/html";

                        context.Response.Write("<htlm><head></head><body> </br> <p> <b>Audio Captcha Exception</b> </p> </br>");
                        context.Response.Write("</br><p>If you set <b>UseAudioFiles</b> property as true, please set the valid path that having audio files for <b>AudioFilesPath</b> property. </p>");
                        context.Response.Write("</br><p>Ensure that your audio file having an audio for each characters present in the Capthca image( like 1.wav, 2.wav,A.wav, B.wav ... etc. )</p>");
                        context.Response.Write("</br><p>Ensure that your application is running in <a href='http://msdn.microsoft.com/en-us/library/ms586901.aspx'>full trust</a> Environment.</p>");
                        context.Response.Write("</br><p>For more details see <a href='http://help.vendor.example/ug/asp.net%20mvc/tools/default.htm#!documents/captcha.htm'>help document</a>.</p>");
                        context.Response.Write("</body></html>");
                    }                       
                }
            }
        }
    }
}
