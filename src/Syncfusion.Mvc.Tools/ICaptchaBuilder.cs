/*
 * Fluent settings for a captcha control: every setter returns the builder so calls chain, and
 * Render ends the chain with no return value. The chain covers the image (size, character set and
 * length, hatched background, text colour, skin), audio playback, case-sensitive checking, the
 * request the control maps to, automatic validation with its messages, and client-side Ajax
 * events.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    public interface ICaptchaBuilder
    {
        ICaptchaBuilder TargetId(string targetId);

        ICaptchaBuilder Height(int height);

        ICaptchaBuilder Width(int width);

        ICaptchaBuilder CharacterSet(string characterSet);

        ICaptchaBuilder MaximumLength(int maxLength);

        ICaptchaBuilder BackgroundBackColor(Color bkBackColor);

        ICaptchaBuilder BackgroundForeColor(Color bkForeColor);

        ICaptchaBuilder HatchStyle(HatchStyle hatchStyle);

        ICaptchaBuilder TextColor(Color txtColor);

        ICaptchaBuilder AutoFormat(Skins autoFormat);

        ICaptchaBuilder EnableAudio(bool enableAudio);

        ICaptchaBuilder UseAudioFiles(bool useAudioFiles);

        ICaptchaBuilder AudioFilesPath(string audioFilesPath);

        ICaptchaBuilder CaseSensitive(bool caseSensitive);

        /// <summary>
        /// The RequestMapper overloads differ only in how much of the target they name: an action
        /// alone, then a controller, route values as an object or a RouteValueDictionary, a
        /// protocol and a host name.
        /// </summary>
        ICaptchaBuilder RequestMapper(string actionName);

        ICaptchaBuilder RequestMapper(string actionName, object routeValues);

        ICaptchaBuilder RequestMapper(string actionName, RouteValueDictionary routeValues);

        ICaptchaBuilder RequestMapper(string actionName, string controllerName);

        ICaptchaBuilder RequestMapper(string actionName, string controllerName, object routeValues);

        ICaptchaBuilder RequestMapper(string actionName, string controllerName, RouteValueDictionary routeValues);

        ICaptchaBuilder RequestMapper(string actionName, string controllerName, object routeValues, string protocol);

        ICaptchaBuilder RequestMapper(string actionName, string controllerName, RouteValueDictionary routeValues, string protocol, string hostName);

        ICaptchaBuilder AutoValidate(bool validate);

        ICaptchaBuilder FailureMessage(string failureMsg);

        ICaptchaBuilder SuccessMessage(string successMsg);

        ICaptchaBuilder CustomCSS(string customCSS);

        ICaptchaBuilder EnableRefreshImage(bool enableRefreshImage);

        ICaptchaBuilder ClientSideAjaxEvents(Action<IClientSideEventAdder> events);

        void Render();
    }
}
