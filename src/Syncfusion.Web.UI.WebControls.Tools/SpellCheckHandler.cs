/*
 * Serves spell-check requests: it reads the command name, text and serialized settings from the
 * request parameters, rebuilds a SpellCheckSetting, then either writes the spell-check result or
 * loads the dictionary and writes "None".
 */
using System.Web;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Configuration;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <exclude/>
	internal class SpellCheckHandler : IHttpHandler
	{
		public bool IsReusable
		{
			// The handler keeps no per-request fields, so one instance can serve many requests.
			get { return true; }
		}

		public const string DefaultUrl = "Syncfusion.Web.UI.WebControls.Tools.SpellCheckerHandler.axd";

		public void ProcessRequest(HttpContext context)
		{
			HttpRequest request = context.Request;
			HttpResponse response = context.Response;

			string commandName = request.Params["CommandName"];
			string text = request.Params["CommandArgument"];
			string settings = request.Params["Configuration"];

			SpellCheckControl.SpellCheckSetting configuration = new SpellCheckControl.SpellCheckSetting();
			// Settings are deserialized on every request before the command is checked, including
			// unknown commands.
			configuration.Deserialize(settings);

			if (commandName == "SpellCheck")
			{
				// A SpellCheck request without CommandArgument gets an empty response.
				if (text != null)
				{
					string toTest = text;
					string result = SpellCheckControl.SpellCheck(toTest, configuration);

					response.Write(result);
				}
			}

			if (commandName == "LoadDictionary")
			{
                // The fixed "None" reply only signals that loading finished; a command matching
                // neither branch writes nothing.
                CommonSpellCheckerEngine.EnsureLoadDictionary(configuration);
				// Sending the response.
				response.Write("None");
			}
		}
	}
}
