namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
	/// <summary>
	/// Files relating to different Tabs controls will be enumerated here
	/// </summary>
	public enum ESplitterResourceFiles
	{
		/// <summary>
		/// MIN VALUE
		/// </summary>
		MIN = 4,
		/// <summary>
		/// Office2003Blue
		/// </summary>
		Office2003Blue,
		/// <summary>
		/// Office2003Olive
		/// </summary>
		Office2003Olive,
		/// <summary>
		/// Office2003Silver
		/// </summary>
		Office2003Silver,
		/// <summary>
		/// DeepSkyBlue
		/// </summary>
		DeepSkyBlue,
		/// <summary>
		/// AliceBlue
		/// </summary>
		AliceBlue,
		/// <summary>
		/// Office2007Blue
		/// </summary>
		Office2007Blue,
		/// <summary>
		/// Office2007Black
		/// </summary>
		Office2007Black,
		/// <summary>
		/// Office2007Silver
		/// </summary>
		Office2007Silver,
		/// <summary>
		/// Vista
		/// </summary>
		Vista,
		/// <summary>
		/// Black
		/// </summary>
		Black,
		/// <summary>
		/// MAX VALUE
		/// </summary>
		MAX,

	}
}
