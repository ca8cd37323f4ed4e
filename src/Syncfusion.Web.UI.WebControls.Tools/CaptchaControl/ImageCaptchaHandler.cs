using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.Web.UI.WebControls.Tools.Captcha.Controls;
using System.Web.UI;
using System.Threading;
using System.IO;

namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    #region Image Captcha Handler

    /// <summary>
    /// Used to Generate and Verify Images
    /// </summary>
    public class ImageCaptchaHandler : IHttpHandler
    {
        /// <summary>
        /// The largest width and height of a captcha image, in pixels
        /// </summary>
        private const int MaxImageSide = 1000;

        /// <summary>
        /// Helps to Proccess the request for different scenario ie Browser Offline,Normal,Mobile
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            lock (typeof(ImageCaptchaHandler))
            {
                //To Change the InvalidCharacter to Captcha text
                string changeString = context.Request.QueryString["code"].ToString();

                string captchaImageError = "";

                string errorTracker = "";

                int captchaImageHeight = 0;

                int captchaImageWidth = 0;

                int captchaStrikeThrough = 0;

                ColorConverter colorConvert = new ColorConverter();

                Color captchaForecolor = Color.Empty;

                Color captchaBackColor = Color.Empty;

                string audioBuffer = context.Request.QueryString["audio"];

                //Bypass and Generate Audio if flag is set
                if (!string.IsNullOrEmpty(audioBuffer) && Convert.ToBoolean(audioBuffer))
                {
                    AudioHandler au = new AudioHandler();

                    au.ProcessRequest(context);

                    context.Response.End();
                }

                //Fetching Querystring parameters such as  Image Width,Height,ForeColor,BackColor,StrikeThrough
                try
                {
                    captchaImageWidth = Convert.ToInt32(context.Request.QueryString["w"]);
                }
                catch (Exception w)
                {
                    //Showing exception if width is not proper
                    errorTracker = printingexception(w, "Width");

                    captchaImageError = "BadRequest";
                }

                try
                {
                    captchaImageHeight = Convert.ToInt32(context.Request.QueryString["h"]);
                }
                catch (Exception h)
                {
                    //Showing exception if height is not proper
                    errorTracker = printingexception(h, "Height");

                    captchaImageError = "BadRequest";
                }

                //Captcha image is drawn no larger than MaxImageSide pixels a side
                if (captchaImageWidth > MaxImageSide || captchaImageHeight > MaxImageSide)
                {
                    captchaImageError = "BadRequest";
                }

                try
                {
                    captchaStrikeThrough = Convert.ToInt32(context.Request.QueryString["sr"]);
                }
                catch (FormatException strike)
                {
                    //Showing exception if StrikeThrough is not proper
                    errorTracker = printingexception(strike, "Strike Through");

                    captchaImageError = "BadRequest";
                }

                try
                {
                    captchaForecolor = (Color)colorConvert.ConvertFromString(context.Request.QueryString["fc"]);
                }
                catch (Exception fore)
                {
                    //Showing exception if ForeColor is not proper
                    errorTracker = printingexception(fore, "Fore Color");

                    captchaImageError = "BadRequest";
                }

                try
                {
                    captchaBackColor = (Color)colorConvert.ConvertFromString(context.Request.QueryString["bc"]);
                }
                catch (Exception back)
                {
                    //Showing exception if BackColor is not proper
                    errorTracker = printingexception(back, "Back Color");

                    captchaImageError = "BadRequest";
                }

                //Decryping the invalid querystring
                string text = Encryptor.Decrypt(changeString, "PASSWORD_PLACEHOLDER", Convert.FromBase64String("PLACEHOLDER="));

                // Searching for exception message instead of other query string parameters
                if (text.Contains("Stack Trace:") || captchaImageError == "BadRequest")
                {
                    if (text.Contains("Stack Trace:"))
                    {
                        errorTracker += "<br/>Querystring Code has been modified</br></br>";
                        errorTracker += text;
                    }
                    context.Response.StatusCode = 400;
                    context.Response.Write("<html><head></head><body> </br> <p> <h3> Captcha Exception and its details</h3> </p> </br></br>");
                    context.Response.Write("<b>Error Message: </b> Invalid captcha request parameters.</br></br>");
                    context.Response.Write("</body></html>");
                }

                else
                {
                    //Initialisation of Captcha Image inputs and settings
                    Random random = new Random();

                    string getImageWithFont = null;

                    using (Bitmap imageObject = new Bitmap(captchaImageWidth, captchaImageHeight, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics imageGraphicsPath = Graphics.FromImage(imageObject))
                        {
                            imageGraphicsPath.SmoothingMode = SmoothingMode.AntiAlias;

                            Rectangle rectangle = new Rectangle(0, 0, captchaImageWidth, captchaImageHeight);

                            //Using HatchBrush for drawing shape over the frame
                            using (HatchBrush brush = new HatchBrush(HatchStyle.DarkHorizontal,
                                Color.LightGray, Color.GhostWhite))
                            {
                                imageGraphicsPath.FillRectangle(brush, rectangle);
                            }

                            using (SolidBrush textbrush = new SolidBrush(captchaBackColor))
                            {
                                imageGraphicsPath.FillRectangle(textbrush, rectangle);
                            }

                            //Resizing the characters in Captcha Image
                            float fontSize = rectangle.Height + 1;
                            SizeF size;
                            do
                            {
                                fontSize--;
                                using (Font font = new Font(getImageWithFont, fontSize, FontStyle.Italic))
                                    size = imageGraphicsPath.MeasureString(text, font);
                            } while (size.Width >= rectangle.Width);

                            //Setting StrikeThrough value
                            using (Font font = new Font(getImageWithFont, fontSize, FontStyle.Strikeout))

                            //Using graphics path get the path for texts
                            using (GraphicsPath path = new GraphicsPath())
                            using (StringFormat format = new StringFormat())
                            {
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;

                                //Drawing the text as regular when 0, otherwise with strike through
                                if (captchaStrikeThrough == 0)
                                {
                                    path.AddString(text, font.FontFamily, captchaStrikeThrough, font.Size, rectangle, format);
                                }

                                else
                                {
                                    path.AddString(text, font.FontFamily, 8, font.Size, rectangle, format);
                                }

                                float distortionValue = 5.0F;

                                PointF[] pointsObject =
                                {
                                    new PointF(random.Next(rectangle.Width) / distortionValue,random.Next(rectangle.Height) / distortionValue),
                                    new PointF(rectangle.Width - random.Next(rectangle.Width) / distortionValue,random.Next(rectangle.Height) / distortionValue),
                                    new PointF(random.Next(rectangle.Width) / distortionValue,rectangle.Height - random.Next(rectangle.Height) /distortionValue),
                                    new PointF(rectangle.Width - random.Next(rectangle.Width) / distortionValue,rectangle.Height - random.Next(rectangle.Height) / distortionValue)
                                };

                                using (Matrix matrix = new Matrix())
                                {
                                    //Performs distortion affect for texts in Captcha Image
                                    matrix.Translate(0F, 0F);
                                    path.Warp(pointsObject, rectangle, matrix, WarpMode.Perspective, 0F);
                                }

                                //Used HatchBrush for applying forecolor to image
                                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Cross, captchaForecolor, captchaForecolor))
                                {
                                    imageGraphicsPath.FillPath(hatchBrush, path);

                                    int maxObject = Math.Max(rectangle.Width, rectangle.Height);

                                    for (int obj = 0; obj <= (int)Math.Round(rectangle.Width * rectangle.Height / 20.0F); obj++)
                                    {
                                        int objectWidth = random.Next(rectangle.Width);
                                        int objectHeight = random.Next(rectangle.Height);
                                        int objectDiameter = random.Next((int)Math.Round(maxObject / 60.0));
                                        int objectBorder = random.Next((int)Math.Round(maxObject / 60.0));
                                        imageGraphicsPath.FillEllipse(hatchBrush, objectWidth, objectHeight, objectDiameter, objectBorder);
                                    }
                                }
                            }
                        }

                        context.Response.ContentType = "image/gif";

                        //Saving image in gif format
                        imageObject.Save(context.Response.OutputStream, ImageFormat.Gif);
                    }
                }
            }
        }

        /// <summary>
        /// user-defined exceptions and its details 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public string printingexception(Exception e, string param)
        {
            string errorMessage = e.Message;

            errorMessage += "<br/>Querystring " + param + " has been modified</br></br>";

            errorMessage += "<b>Stack Trace</b></br><br/>";

            errorMessage += e.StackTrace;

            return errorMessage;
        }

        /// <summary>
        /// To declare we can be reused in another request
        /// method instead of property
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// Provides Audio Generation
        /// </summary>
        public class AudioHandler : IHttpHandler
        {
            /// <summary>
            /// Allows to reusable in another reuest  
            /// </summary>
            public bool IsReusable
            {
                get { return true; }
            }

            /// <summary>
            /// Helps to process the request and genrate the captcha audio
            /// </summary>
            /// <param name="context">Instance of Using HttpContext</param>
            public void ProcessRequest(HttpContext context)
            {
                lock (typeof(ImageCaptchaHandler.AudioHandler))
                {
                    //Getting Querystring parameters
                    string audioFileFlag = context.Request.QueryString["af"];

                    string audioFilePath = context.Request.QueryString["afp"];

                    context.Response.ContentType = "audio/wav";

                    //Getting the encrypted code from querystring
                    string encryptString = context.Request.QueryString["code"].ToString();

                    MemoryStream memoryStreamObject = new MemoryStream();

                    Audio audioObject;

                    //Calling audio constructor for proper audio by comparing Audio File flag
                    if (audioFileFlag == "True")
                    {
                        audioObject = new Audio(Encryptor.Decrypt(encryptString, "PASSWORD_PLACEHOLDER", Convert.FromBase64String("PLACEHOLDER=")), memoryStreamObject, false);
                    }
                    //if audio file flag is not true
                    else
                    {
                        audioObject = new Audio(Encryptor.Decrypt(encryptString, "PASSWORD_PLACEHOLDER", Convert.FromBase64String("PLACEHOLDER=")), memoryStreamObject, true);
                    }

                    //Audio file flag is false
                    if (audioFileFlag == "False")
                    {
                        //Thread calls for user-defined methods
                        ThreadStart threadObject = new ThreadStart(audioObject.ConvertTextToAudio);

                        Thread threadActivity = new Thread(threadObject);

                        threadActivity.Start();

                        threadActivity.Join();
                    }

                    //True if synthesis has completed successfully
                    if (!audioObject.IsSpeakSuccess)
                    {
                        memoryStreamObject = audioObject.GenerateAudioFromFile(context.Request.MapPath(audioFilePath));
                    }

                    //Setting header for audio with proper naming
                    if (memoryStreamObject.Length > 0)
                    {
                        context.Response.AddHeader("Content-Disposition", "attachment; filename=" + encryptString + ".wav");
                        context.Response.AddHeader("Content-Length", memoryStreamObject.Length.ToString());
                        memoryStreamObject.Position = 0;
                        memoryStreamObject.WriteTo(context.Response.OutputStream);
                        memoryStreamObject.Flush();
                        memoryStreamObject.Close();
                        //Setting OK service if audio files found properly
                        context.Response.StatusCode = 200;
                    }
                    else
                    {
                        //Writing the exception details to the response
                        context.Response.Clear();
                        context.Response.ContentType = "text/html";
                        context.Response.Write("<html><head></head><body> </br> <p> <b>Audio Captcha Exception</b> </p> </br>");
                        context.Response.Write("</br><p>If you set <b>UseAudioFiles</b> property as true, please set the valid path that having audio files for <b>AudioFilesPath</b> property. </p>");
                        context.Response.Write("</br><p>Ensure that your audio file having an audio for each characters present in the Capthca image( like 1.wav, 2.wav,A.wav, B.wav ... etc. )</p>");
                        context.Response.Write("</br><p>Ensure that your application is running in <a href='http://msdn.microsoft.com/en-us/library/ms586901.aspx'>full trust</a> Environment.</p>");
                        context.Response.Write("</body></html>");
                        context.Response.StatusCode = 400;
                    }
                }
            }
        }
    }

    #endregion Image Captcha Handler
}
