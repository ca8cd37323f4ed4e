/*
 * Answers a captcha AJAX request with one JSON object. It builds a CaptchaModel from the posted
 * CaptchaParams, renders a fresh challenge image and checks the user's typed text against the
 * earlier encrypted challenge. The constructor fills Model from the parameters and keeps the
 * parameters as Result. ExecuteResult then reads both: the new challenge comes from Model, while
 * the answer check and the client script use Result.
 */
using System;
using System.Web.Mvc;
using System.Collections.Generic;
namespace Syncfusion.Mvc.Tools
{
    using Syncfusion.Mvc.Shared.Html;
    using System.Web.Configuration;
    using Syncfusion.Mvc.Shared;
    using System.Web.UI;
    using System.Web.Script.Serialization;

    /// <seealso cref="System.Web.Mvc.ActionResult" />
    internal class CaptchaActionResult : ActionResult
    {
        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public CaptchaModel Model { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public CaptchaParams Result { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CaptchaActionResult" /> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public CaptchaActionResult(CaptchaParams parameters)
        {
            // Only the display and audio settings are copied into the new model. Id, ResponseText
            // and EncrytedText stay on Result, where ExecuteResult reads them for the script and
            // the answer check.
            Model = new CaptchaModel() { Height = parameters.Height, Width = parameters.Width, TextColor = parameters.TextColor, MaximumLength = parameters.MaximumLength, CharacterSet = parameters.CharacterSet, BackgroundBackColor = parameters.BackgroundBackColor, BackgroundForeColor = parameters.BackgroundForeColor, HatchStyle = parameters.HatchStyle, AutoFormat = parameters.AutoFormat, CaseSensitive = parameters.CaseSensitive, EnableRefreshImage = parameters.EnableRefreshImage, AudioFilesPath = parameters.AudioFilesPath, UseAudioFiles = parameters.UseAudioFiles };
            Result = parameters;
        }

        /// <summary>
        /// Enables processing of the result of an action method by a custom type that inherits from the <see cref="T:System.Web.Mvc.ActionResult" /> class.
        /// </summary>
        /// <param name="context">The context in which the result is executed.The context information includes the controller, HTTP content, request context, and route data.</param>
        public override void ExecuteResult(ControllerContext context)
        {
            IDictionary<string, string> responseData = new Dictionary<string, string>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();

            var currentCaptcha = Encryptor.Decrypt(Result.EncrytedText, "ENCRYPTION_KEY_PLACEHOLDER", Convert.FromBase64String("AAAAAAAA"));
            // The new image is rendered before EncryptedCode is read for the response fields
            // below.
            string imageUrl = Model.RenderCaptchaImage();
            bool isValid = false;
            responseData.Add("NewChallenge", imageUrl);
            // The audio link is the same image URL with an audio=true query argument appended.
            responseData.Add("AudioLink",imageUrl+"&audio=true");
            responseData.Add("EncryptedText", Model.EncryptedCode);
            // Serialize turns each string into a quoted JSON literal, so the script reads, for
            // example, $find("captcha1").set_encryptedText("..."). A null Id becomes an empty
            // string literal.
            responseData.Add("Script", "$find(" + serializer.Serialize(Result.Id ?? string.Empty) + ").set_encryptedText(" + serializer.Serialize(Model.EncryptedCode) + ");");

            // A null response becomes empty because the case-insensitive check in
            // CaptchaService.IsValid calls ToLowerInvariant on it, which would throw on null.
            if (string.IsNullOrEmpty(Result.ResponseText))
                Result.ResponseText = "";
            // Validation checks the challenge the user answered (Result.EncrytedText), not the one
            // just generated.
            isValid = CaptchaService.IsValid(Result.EncrytedText, Result.ResponseText, Result.CaseSensitive);
            if (isValid)
                responseData.Add("Validation", "true");
            else
                responseData.Add("Validation", "false");
            // Writes one JSON object with the keys NewChallenge, AudioLink, EncryptedText, Script
            // and Validation. Validation holds the string "true" or "false", not a JSON boolean.
            context.HttpContext.Response.Output.Write(serializer.Serialize(responseData));
            
        }
    }
}
