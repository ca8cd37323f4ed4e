/*
 * Saves and restores a GridBagConstraints through the .NET serialization surrogate mechanism.
 * GetObjectData writes twelve named values, and SetObjectData reads the same names back onto the
 * instance the formatter supplies. The two key lists must stay identical, because a renamed or
 * missing key makes the read throw SerializationException.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class GridBagConstraintsSerializationSurrogate : ISerializationSurrogate
    {
        #region ISerializationSurrogate Members

        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            GridBagConstraints gbc = (GridBagConstraints)obj;
            info.AddValue("gridPosX", gbc.GridPosX);
            info.AddValue("gridPosY", gbc.GridPosY);
            info.AddValue("cellSpanX", gbc.CellSpanX);
            info.AddValue("cellSpanY", gbc.CellSpanY);
            info.AddValue("weightX", gbc.WeightX);
            info.AddValue("weightY", gbc.WeightY);
            info.AddValue("anchor", gbc.Anchor);
            info.AddValue("fill", gbc.Fill);
            info.AddValue("insets", gbc.Insets);
            info.AddValue("ipadX", gbc.IpadX);
            info.AddValue("ipadY", gbc.IpadY);
            info.AddValue("isEmpty", gbc.IsEmpty);
        }

        /// <summary>
        /// Fills the object the formatter already created instead of allocating a new one. It
        /// returns that same instance so the formatter keeps it as the deserialized result.
        /// </summary>
        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            GridBagConstraints gbc = (GridBagConstraints)obj;
            gbc.GridPosX = info.GetInt32("gridPosX");
            gbc.GridPosY = info.GetInt32("gridPosY");
            gbc.CellSpanX = info.GetInt32("cellSpanX");
            gbc.CellSpanY = info.GetInt32("cellSpanY");
            gbc.WeightX = info.GetInt32("weightX");
            gbc.WeightY = info.GetInt32("weightY");
            // Enum and Insets entries are read with GetValue and their declared type, then cast
            // back. The integer fields use GetInt32 and the flag uses GetBoolean.
            gbc.Anchor = (AnchorTypes)info.GetValue("anchor", typeof(AnchorTypes));
            gbc.Fill = (FillType)info.GetValue("fill", typeof(FillType));
            gbc.Insets = (Insets)info.GetValue("insets", typeof(Insets));
            gbc.IpadX = info.GetInt32("ipadX");
            gbc.IpadY = info.GetInt32("ipadY");
            gbc.IsEmpty = info.GetBoolean("isEmpty");
            return gbc;
        }

        #endregion
    }
}
