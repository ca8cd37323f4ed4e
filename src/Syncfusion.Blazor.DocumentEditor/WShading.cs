/*
 * Holds table or cell shading: a nullable texture plus background and foreground color strings.
 * Unlike the other format types, the Texture property returns TextureStyle.TextureNone when unset
 * instead of throwing. CopyFormat copies all three values as they are, and because it reads the
 * source through Texture, the target's texture always ends up set. The nested converter only
 * writes, emitting the texture and any non-empty colors with key names chosen by
 * WordDocument.KeyIndex.
 */
using System;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.Blazor.DocumentEditor.Models;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Class for WShading.
    /// </summary>
    [JsonConverter(typeof(ShadingConverter))]
    internal class WShading
    {
        #region Fields
        /// <summary>
        /// Null means no texture was set, which HasValue and the converter treat differently from
        /// an explicit TextureNone.
        /// </summary>
        internal TextureStyle? texture;
        #endregion
        #region Internal Properties
        internal string BackgroundColor { get; set; }

        internal string ForegroundColor { get; set; }

        internal TextureStyle Texture
        {
            get
            {
                // An unset texture reads as TextureNone, so reading this property never throws.
                if (texture == null)
                    return TextureStyle.TextureNone;

                return (TextureStyle)texture;
            }
            set { texture = value; }
        }
        #endregion
        internal bool HasValue()
        {
            // Empty color strings count as unset, just as null does.
            return texture != null || !string.IsNullOrEmpty(BackgroundColor) || !string.IsNullOrEmpty(ForegroundColor) ;
        }

        /// <summary>
        /// Overwrites all three values, null colors included. Since Texture is read through its
        /// getter, copying from an empty shading stores TextureNone, and this shading's HasValue
        /// then returns true.
        /// </summary>
        internal void CopyFormat(WShading shading)
        {
            if (shading != null)
            {
                this.BackgroundColor = shading.BackgroundColor;
                this.ForegroundColor = shading.ForegroundColor;
                this.Texture = shading.Texture;
            }
        }
        internal void Dispose()
        {
            texture = null;
            BackgroundColor = null;
            ForegroundColor = null;
        }
        /// <summary>
        /// Custom converter for Shading.
        /// </summary>
        public class ShadingConverter : JsonConverter<WShading>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WShading).IsAssignableFrom(typeToConvert);
            }

            public override WShading Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported, so this converter can only serialize.
                throw new NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WShading wShading, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                // The field is tested, not the property, so the TextureNone default of an unset
                // texture is never written.
                if (wShading.texture.HasValue)
                {
                    // With KeyIndex 1 the texture goes out as the number from
                    // HelperMethods.GetTextureStyle; otherwise that value's text is mapped through
                    // WordExportHelper.GetTextureStyle and written with WriteUnicodeString.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.TextureProperty[WordDocument.KeyIndex], HelperMethods.GetTextureStyle(wShading.Texture));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.TextureProperty[WordDocument.KeyIndex], WordExportHelper.GetTextureStyle(HelperMethods.GetTextureStyle(wShading.Texture).ToString()));
                    }
                }
                if (!string.IsNullOrEmpty(wShading.BackgroundColor))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.BackgroundColorProperty[WordDocument.KeyIndex], wShading.BackgroundColor);
                }
                if (!string.IsNullOrEmpty(wShading.ForegroundColor))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.ForegroundColorProperty[WordDocument.KeyIndex], wShading.ForegroundColor);
                }

                writer.WriteEndObject();
            }
        }
    }
}
