namespace Syncfusion.Windows.Forms
{
	using System;

	/// <summary>
	/// Provides data for an event that supplies a persistence ID.
	/// </summary>
	public class ProvidePersistenceIDEventArgs : EventArgs
	{
		private string id;

        /// <summary>
        /// The provide persistence ID event args
        /// </summary>
		public ProvidePersistenceIDEventArgs(string defaultID)
		{
			// The default ID may be null or empty; it is stored unchanged, and handlers may
			// replace it through PersistenceID.
			this.id = defaultID;
		}

        /// <summary>
        /// The persistence ID
        /// </summary>
		public string PersistenceID
		{
			get{return this.id;}
			// Any handler may overwrite the ID, including with null, and the last value written is
			// the one the raiser reads back.
			set{this.id = value;}
		}
	}
}
