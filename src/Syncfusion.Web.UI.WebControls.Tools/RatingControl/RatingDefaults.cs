/*
 * Holds the default values for a rating control's properties, as compile-time constants plus one
 * instance field.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.RatingControl
{
	public class RatingDefaults
	{
		#region CONST

		/// <summary>
		/// By default the scale runs from 0 to 5 in steps of 1.
		/// </summary>
		public const short MinimumValue = 0;
		public const short MaximumValue = 5;
		public const short IncrementStep = 1;

		public const double CurrentValue = 1.0;

		public const bool AllowReset = false;
		public const bool EditMode = true;
		public const bool AutoPostBack = false;

		public const string RequestMapper = "";

		public const Rating.RatingOrietation Orientation = Rating.RatingOrietation.Horizontal;
		public const Rating.RatingPrecision Precision = Rating.RatingPrecision.Full;

		/// <summary>
		/// "None" is not in the theme list of RatingAutoFormatImpl, so that lookup falls back to
		/// Office2007Blue, the same theme as DefaultCSSLink.
		/// </summary>
		public const string AutoFormat = "None";
		public const string ControlRootCssClass = "Rating_Core";
		
		public const string ClientObjectId = "ClientObjId"; 
		public const string CustomCss = "";
		public const string DefaultCSSLink = "Rating_Office2007Blue.css";
		
		public const string ClientSideValueChange = "";
		public const string ClientSideClick = "";
		public const string ClientSideMouseOut = "";
		public const string ClientSideMouseOver = "";
		public const string ClientSideOnLoad = "";

		#endregion

		/// <summary>
		/// Unlike the members above, this is an instance field with no initializer, so it starts as
		/// null.
		/// </summary>
		public string RatingText;


    }
}
