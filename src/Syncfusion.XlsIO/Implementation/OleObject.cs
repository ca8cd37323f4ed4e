using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Syncfusion.CompoundFile.XlsIO.Net;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.WINRT;
using Syncfusion.CompoundFile.XlsIO;
#if !SIMPLIFIED && (WINDOWS || NETSTANDARD || NET)
using System.Drawing;
#endif
#if SIMPLIFIED
using Convertor = Syncfusion.XlsIOLib.Convertor;
#endif

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// Represent class for Embedded Ole Object.
    /// </summary>
    public class OleObject : IOleObject
    {

        #region Fields
        private bool m_isIcon = true;
        private DVAspect m_dvAspect;
        private ShapeImpl m_shape = null;
        private string m_shapeRId = null;
        private string m_strContentType = @"application/vnd.openxmlformats-officedocument.oleObject"; // default contentType
        private string m_strRelationType = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/oleObject"; // default relation type
        private string m_fallbackShapeId = null;
        private string m_defaultSizeValue = null;
        private string m_moveWithCellsValue = null;
        private string m_sizeWithCellsValue = null;
        private string m_objectPrRelationId = null;

        private const string DEF_OBJECT_POOL_NAME = "ObjectPool";
        private const string DEF_OLE_STREAM_NAME = "\x0001Ole";
        private const string DEF_INFO_STREAM_NAME = "\x0003ObjInfo";
        private const string DEF_COMP_STREAM_NAME = "\x0001CompObj";
        private const string DEF_NATIVE_STREAM_NAME = "\x0001Ole10Native";
        private const string DEF_CONTENT_STREAM_NAME = "CONTENTS";
        private const string DEF_WP_STREAM_NAME = "Contents";

        private const string DEF_LINK_INFO_STREAM_NAME = "\x0003LinkInfo";
        private const string DEF_PRINT_STREAM_NAME = "\x0003EPRINT";
        private const string DEF_OLE_PRES000_NAME = "\x0002OlePres000";
        private const string DEF_END_INFO_MARKER = "???";

        private const string DEF_EQUATION_STREAM_NAME = "Equation Native";
        private const string DEF_WORKBOOK_STREAM_NAME = "Workbook";
        private const string DEF_PACKAGE_STREAM_NAME = "Package";
        private const string DEF_PPT_STREAM_NAME = "PowerPoint Document";
        private const string DEF_WORD_STREAM_NAME = "WordDocument";
        private const string DEF_VISIO_STREAM_NAME = "VisioDocument";
        private const string DEF_ODP_STREAM_NAME = "EmbeddedOdf";
        private const string DEF_OOPACKAGE_STREAM_NAME = "package_stream";
        private const string DEF_SUMMARY_STREAM_NAME = "\x0005SummaryInformation";
        private const string DEF_DOC_SUMMARY_STREAM_NAME = "\x0005DocumentSummaryInformation";
        private const int DEF_STRUCT_SIZE = 6;

        private OleLinkType m_oleLinkType;
        private bool m_isStream = false;

        private OleObjectType m_oleObjectType = OleObjectType.Package;
        private string m_objectType = "";

        private WorksheetImpl m_sheet = null;

        private string m_storageName;
        private string m_oleFileName = "";

        private static Random m_oleRandomIdGen;
        private string m_fileName = "";

        private Storage m_storage = new Storage("Ole");
        private Guid m_guid;
        #endregion
        #region Properties
        internal string FallbackShapeId
        {
            get { return m_fallbackShapeId; }
            set { m_fallbackShapeId = value; }
        }

        internal string DefaultSizeValue
        {
            get { return m_defaultSizeValue; }
            set { m_defaultSizeValue = value; }
        }

        internal string MoveWithCellsValue
        {
            get { return m_moveWithCellsValue; }
            set { m_moveWithCellsValue = value; }
        }

        internal string SizeWithCellsValue
        {
            get { return m_sizeWithCellsValue; }
            set { m_sizeWithCellsValue = value; }
        }

        internal string ObjectPrRelationId
        {
            get { return m_objectPrRelationId; }
            set { m_objectPrRelationId = value; }
        }

        /// <inheritdoc />
        public IRange Location
        {
            get
            {
                return m_sheet[m_shape.TopRow, m_shape.LeftColumn];
            }
            set
            {
                m_shape.TopRow = value.Row;
                m_shape.LeftColumn = value.Column;
            }
        }

        /// <inheritdoc />
        public Size Size
        {
            get
            {
                return new Size(m_shape.Width, m_shape.Height);
            }
            set
            {
                m_shape.Width = value.Width;
                m_shape.Height = value.Height;
            }
        }

        /// <inheritdoc />
        public Image Picture
        {
            get
            {
                BitmapShapeImpl bmpShape = Shape as BitmapShapeImpl;
                if (bmpShape == null)
                    return null;
                return bmpShape.Picture;
            }
            set
            {
                if (value == null)
                    throw new Exception("Image");
            }
        }

        /// <inheritdoc />
        public bool DisplayAsIcon
        {
            get
            {
                return m_isIcon;
            }
            set
            {
                if (value)
                {
                    DvAspect = DVAspect.DVASPECT_ICON;
                    m_isIcon = value;
                }
                else
                {
                    DvAspect = DVAspect.DVASPECT_CONTENT;
                    m_isIcon = value;
                }
            }
        }

        internal OleLinkType OleType
        {
            get
            {
                return m_oleLinkType;
            }
            set
            {
                m_oleLinkType = value;
            }
        }

        internal bool IsStream
        {
            get
            {
                return m_isStream;
            }
            set
            {
                m_isStream = value;
            }
        }

        /// <summary>
        /// Embedded ole object sheet.
        /// </summary>
        public WorksheetImpl OleSheet
        {
            get { return m_sheet; }
        }

        internal Guid Guid
        {
            get
            {
                if ((m_guid == null) || m_guid == Guid.Empty)
                    return OleTypeConvertor.GetGUID(OleObjectType);

                return m_guid;
            }

            set
            {
                m_guid = value;
            }
        }

        internal Storage Storage
        {
            get { return m_storage; }
        }

        internal static int NextOleObjId
        {
            get
            {
                if (m_oleRandomIdGen == null)
                    m_oleRandomIdGen = new Random(new DateTime().Millisecond);

                return m_oleRandomIdGen.Next();
            }
        }

        internal string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        internal string StorageName
        {
            get { return m_storageName; }
            set { m_storageName = value; }
        }

        internal OleObjectType OleObjectType
        {
            get { return m_oleObjectType; }
            set { m_oleObjectType = value; }
        }

        internal DVAspect DvAspect
        {
            get { return m_dvAspect; }
            set { m_dvAspect = value; }
        }

        internal int ShapeID
        {
            get { return m_shape.ShapeId; }
            set
            {
                m_shape = m_sheet.InnerShapes.GetOLEShapeById(value) as ShapeImpl;
                if (m_shape == null)
                    m_shape = m_sheet.InnerShapes.GetShapeById(value) as ShapeImpl;
            }
        }

        internal string ShapeRId
        {
            get { return m_shapeRId; }
            set { m_shapeRId = value; }
        }

        /// <inheritdoc />
        public IPictureShape Shape
        {
            get { return m_shape as IPictureShape; }
            set
            {
                m_shape = (ShapeImpl)value;
                m_shape.VmlShape = true;
            }
        }

        /// <inheritdoc />
        public string Name
        {
            get
            {
                if (m_shape == null)
                    return null;
                else
                    return m_shape.Name;
            }
        }

        /// <summary>
        /// Content Type
        /// </summary>
        internal string ContentType
        {
            get { return m_strContentType; }
            set { m_strContentType = value; }
        }

        /// <summary>
        /// Relation Type
        /// </summary>
        internal string RelationType
        {
            get { return m_strRelationType; }
            set { m_strRelationType = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of OlE object.
        /// </summary>
        /// <param name="sheet">represent sheet.</param>
        public OleObject(WorksheetImpl sheet)
        {
            if (sheet == null)
                throw new ArgumentNullException();

            m_sheet = sheet;
        }

        /// <summary>
        /// Initializes a new instance of OlE object.
        /// </summary>
        /// <param name="filePath">represent file name.</param>
        /// <param name="sheet">>represent sheet.</param>
        /// <param name="oleLinkType">represent ole type.</param>
        internal OleObject(string filePath, WorksheetImpl sheet, OleLinkType oleLinkType)
        {
            m_sheet = sheet;
            FileName = filePath;
            OleType = oleLinkType;
            DisplayAsIcon = true;
            FileName = filePath;
        }

        /// <summary>
        /// Ineternal constructor.
        /// </summary>
        internal OleObject()
        {

        }

        #endregion

        #region Methods

        internal void Save(Stream stream, OleObject oleObject)
        {
            WriteOleStream(oleObject.m_oleLinkType, oleObject.OleObjectType, string.Empty);
            WriteObjInfoStream(oleObject.m_oleLinkType, oleObject.OleObjectType);

            WriteCompObjStream(oleObject.OleObjectType);
            if (oleObject.OleObjectType == OleObjectType.Package)
            {
                this.Storage.Streams.Add(DEF_PACKAGE_STREAM_NAME, stream);
            }
            else
            {
                WriteNativeData((stream as MemoryStream).ToArray(), string.Empty, oleObject.OleObjectType);
            }
        }

        internal void Save(byte[] nativeData, string dataPath, OleObject oleObject)
        {
            WriteOleStream(oleObject.m_oleLinkType, oleObject.OleObjectType, dataPath);
            WriteObjInfoStream(oleObject.m_oleLinkType, oleObject.OleObjectType);

            if (oleObject.m_oleLinkType == OleLinkType.Embed)
            {

                WriteCompObjStream(oleObject.OleObjectType);
                WriteNativeData(nativeData, dataPath, oleObject.OleObjectType);

            }
            else
            {
                WriteLinkInfoStream(oleObject.OleObjectType, dataPath);
            }
        }

        private void WriteNativeData(byte[] nativeData, string dataPath, OleObjectType objType)
        {
            switch (objType)
            {
                case OleObjectType.ExcelBinaryWorksheet:
                case OleObjectType.ExcelMacroWorksheet:
                case OleObjectType.ExcelWorksheet:
                case OleObjectType.PowerPointMacroPresentation:
                case OleObjectType.PowerPointMacroSlide:
                case OleObjectType.PowerPointPresentation:
                case OleObjectType.PowerPointSlide:
                case OleObjectType.WordDocument:
                case OleObjectType.WordMacroDocument:
                    WriteNativeData(nativeData, DEF_PACKAGE_STREAM_NAME);
                    break;

                case OleObjectType.WordPadDocument:
                    WriteNativeData(nativeData, DEF_WP_STREAM_NAME);
                    break;

                case OleObjectType.AdobeAcrobatDocument:
                    WriteNativeData(nativeData, DEF_CONTENT_STREAM_NAME);
                    break;

                case OleObjectType.Excel_97_2003_Worksheet:
                case OleObjectType.ExcelChart:
                case OleObjectType.PowerPoint_97_2003_Presentation:
                case OleObjectType.PowerPoint_97_2003_Slide:
                case OleObjectType.Word_97_2003_Document:
                case OleObjectType.VisioDrawing:
                case OleObjectType.OpenOfficeSpreadsheet1_1:
                case OleObjectType.OpenOfficeText_1_1:
                case OleObjectType.OpenOfficeSpreadsheet:
                case OleObjectType.OpenOfficeText:
                    MemoryStream docStream = new MemoryStream(nativeData);
                    WriteNativeStreams(docStream);
                    break;

                case OleObjectType.Equation:
                    WriteNativeData(nativeData, DEF_EQUATION_STREAM_NAME);
                    break;

                case OleObjectType.GraphChart:
                    WriteNativeData(nativeData, DEF_WORKBOOK_STREAM_NAME);
                    break;

                case OleObjectType.OpenDocumentPresentation:
                case OleObjectType.OpenDocumentSpreadsheet:
                case OleObjectType.OpenDocumentText:
                    WriteNativeData(nativeData, DEF_ODP_STREAM_NAME);
                    break;

                case OleObjectType.BitmapImage:
                    WritePBrush(nativeData);
                    break;

                case OleObjectType.Package:
                    WritePackage(nativeData, dataPath);
                    break;

                case OleObjectType.MediaClip:
                case OleObjectType.MIDISequence:
                case OleObjectType.VideoClip:
                case OleObjectType.WaveSound:
                    break;
            }
        }

        private void WriteNativeData(byte[] nativeData, string streamName)
        {
            MemoryStream stream = new MemoryStream(nativeData);
            stream.Position = 0;
            this.Storage.Streams.Add(streamName, stream);
        }

        private void WritePBrush(byte[] nativeData)
        {
            int position = 0;
            byte[] bPBrushData = new byte[nativeData.Length + 4];
            DataStructure.WriteInt32(bPBrushData, ref position, nativeData.Length);
            DataStructure.WriteBytes(bPBrushData, ref position, nativeData);
            MemoryStream stream = new MemoryStream(bPBrushData);
            stream.Position = 0;
            this.Storage.Streams.Add(DEF_NATIVE_STREAM_NAME, stream);
        }

        private void WriteNativeStreams(Stream stream)
        {
            CompoundFile.XlsIO.Net.CompoundFile cmpFile = new CompoundFile.XlsIO.Net.CompoundFile(stream);
            string[] streamNames = cmpFile.RootStorage.Streams;

            for (int i = 0, nLength = streamNames.Length; i < nLength; i++)
            {
                CompoundStream rootStream = cmpFile.RootStorage.OpenStream(streamNames[i]);
                byte[] streamData = new byte[rootStream.Length];
                rootStream.Read(streamData, 0, streamData.Length);
                rootStream.Dispose();
                this.Storage.Streams.Add(streamNames[i], new MemoryStream(streamData));
            }
            cmpFile.Dispose();
        }

        private void WriteCompObjStream(OleObjectType objType)
        {
            switch (objType)
            {
                case OleObjectType.AdobeAcrobatDocument:
                case OleObjectType.Excel_97_2003_Worksheet:
                case OleObjectType.ExcelChart:
                case OleObjectType.Equation:
                case OleObjectType.GraphChart:
                case OleObjectType.BitmapImage:
                case OleObjectType.PowerPoint_97_2003_Presentation:
                case OleObjectType.PowerPoint_97_2003_Slide:
                case OleObjectType.Word_97_2003_Document:
                case OleObjectType.VisioDrawing:
                case OleObjectType.OpenDocumentPresentation:
                case OleObjectType.OpenDocumentSpreadsheet:
                case OleObjectType.OpenDocumentText:
                case OleObjectType.OpenOfficeSpreadsheet1_1:
                case OleObjectType.OpenOfficeText_1_1:
                case OleObjectType.OpenOfficeSpreadsheet:
                case OleObjectType.OpenOfficeText:
                case OleObjectType.Package:
                case OleObjectType.ExcelBinaryWorksheet:
                case OleObjectType.ExcelMacroWorksheet:
                case OleObjectType.ExcelWorksheet:
                case OleObjectType.PowerPointMacroPresentation:
                case OleObjectType.PowerPointMacroSlide:
                case OleObjectType.PowerPointPresentation:
                case OleObjectType.PowerPointSlide:
                case OleObjectType.WordDocument:
                case OleObjectType.WordMacroDocument:
                    if (!this.Storage.Streams.ContainsKey(DEF_COMP_STREAM_NAME))
                    {
                        MemoryStream compObjStream = new MemoryStream();
                        CompObjectStream compObj = new CompObjectStream(objType);
                        compObj.SaveTo(compObjStream);
                        compObjStream.Flush();
                        compObjStream.Position = 0;
                        this.Storage.Streams.Add(DEF_COMP_STREAM_NAME, compObjStream);
                    }
                    break;
            }
        }

        private void WriteLinkInfoStream(OleObjectType objType, string dataPath)
        {
            MemoryStream linkInfoStream = new MemoryStream();
            LinkInfoStream linkInfo = new LinkInfoStream(dataPath);

            linkInfo.SaveTo(linkInfoStream);

            linkInfoStream.Flush();
            linkInfoStream.Position = 0;
            this.Storage.Streams.Add(DEF_LINK_INFO_STREAM_NAME, linkInfoStream);
        }

        private void WriteOleStream(OleLinkType linkType, OleObjectType objType, string dataPath)
        {
            switch (objType)
            {
                case OleObjectType.AdobeAcrobatDocument:
                case OleObjectType.Excel_97_2003_Worksheet:
                case OleObjectType.ExcelChart:
                case OleObjectType.Equation:
                case OleObjectType.GraphChart:
                case OleObjectType.BitmapImage:
                case OleObjectType.PowerPoint_97_2003_Presentation:
                case OleObjectType.PowerPoint_97_2003_Slide:
                case OleObjectType.VisioDrawing:
                case OleObjectType.OpenDocumentPresentation:
                case OleObjectType.OpenDocumentSpreadsheet:
                case OleObjectType.OpenDocumentText:
                case OleObjectType.OpenOfficeSpreadsheet1_1:
                case OleObjectType.OpenOfficeText_1_1:
                case OleObjectType.Package:
                case OleObjectType.WordPadDocument:
                case OleObjectType.OpenOfficeText:
                case OleObjectType.ExcelBinaryWorksheet:
                case OleObjectType.ExcelMacroWorksheet:
                case OleObjectType.ExcelWorksheet:
                case OleObjectType.PowerPointMacroPresentation:
                case OleObjectType.PowerPointMacroSlide:
                case OleObjectType.PowerPointSlide:

                    MemoryStream oleStream = new MemoryStream();
                    OleStream ole = new OleStream(linkType, dataPath);
                    ole.SaveTo(oleStream);
                    oleStream.Flush();
                    oleStream.Position = 0;
                    this.Storage.Streams.Add(DEF_OLE_STREAM_NAME, oleStream);
                    break;
            }
        }

        private void WriteObjInfoStream(OleLinkType linkType, OleObjectType objType)
        {
            MemoryStream objInfoStream = new MemoryStream();
            ObjectInfoStream objInfo = new ObjectInfoStream();

            objInfo.SaveTo(objInfoStream, linkType, objType);
            objInfoStream.Flush();
            objInfoStream.Position = 0;
            this.Storage.Streams.Add(DEF_INFO_STREAM_NAME, objInfoStream);
        }

        private void WritePackage(byte[] nativeData, string dataPath)
        {
            Encoding encoding = new UTF8Encoding();
            int nPos = dataPath.LastIndexOf('/') + 1;
            int nLength = dataPath.Length - nPos;
            string fileName = dataPath.Substring(nPos, nLength);

            byte[] tmpFileNameBytes = encoding.GetBytes(fileName);
            byte[] tmpPathBytes = encoding.GetBytes(dataPath);
            byte[] nHeaders = new byte[] { 0x02, 0x00 };
            byte[] nEnd = new byte[] { 0x00, 0x00, 0x03, 0x00 };

            int structSize = 4;
            structSize += nHeaders.Length;
            structSize += tmpFileNameBytes.Length + 1;
            structSize += tmpPathBytes.Length + 1;
            structSize += nEnd.Length;
            structSize += 4;
            structSize += tmpPathBytes.Length + 1;
            structSize += 4;
            structSize += nativeData.Length;
            structSize += 2;

            int pos = 0;
            byte[] buffer = new byte[structSize];

            DataStructure.WriteInt32(buffer, ref pos, structSize - 4);
            DataStructure.WriteBytes(buffer, ref pos, nHeaders);
            DataStructure.WriteBytes(buffer, ref pos, tmpFileNameBytes);
            pos++;
            DataStructure.WriteBytes(buffer, ref pos, tmpPathBytes);
            pos++;
            DataStructure.WriteBytes(buffer, ref pos, nEnd);
            DataStructure.WriteInt32(buffer, ref pos, tmpPathBytes.Length + 1);
            DataStructure.WriteBytes(buffer, ref pos, tmpPathBytes);
            pos++;
            DataStructure.WriteInt32(buffer, ref pos, nativeData.Length);
            DataStructure.WriteBytes(buffer, ref pos, nativeData);

            this.Storage.Streams.Add(DEF_NATIVE_STREAM_NAME, new MemoryStream(buffer));
        }

        internal void UpdateOleContentType(string type)
        {
            string contentType = null;
            switch (type)
            {
                case "Excel.Chart.8":
                case "Excel.Sheet.8":
                    contentType = @"application/vnd.ms-excel";
                    break;
                case "Excel.Sheet.12":
                    contentType = @"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    break;
                case "Excel.SheetBinaryMacroEnabled.12":
                    contentType = @"application/vnd.ms-excel.sheet.binary.macroEnabled.12";
                    break;
                case "Excel.SheetMacroEnabled.12":
                    contentType = @"application/vnd.ms-excel.sheet.macroEnabled.12";
                    break;
                case "PowerPoint.Show.8":
                    contentType = @"application/vnd.ms-powerpoint";
                    break;
                case "PowerPoint.Show.12":
                    contentType = @"application/vnd.openxmlformats-officedocument.presentationml.presentation";
                    break;
                case "Word.Document.8":
                    contentType = @"application/msword";
                    break;
                case "Word.Document.12":
                    contentType = @"application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                    break;
                case "Word.DocumentMacroEnabled.12":
                    contentType = @"application/vnd.ms-word.document.macroEnabled.12";
                    break;
                case "PowerPoint.ShowMacroEnabled.12":
                    contentType = @"application/vnd.ms-powerpoint.presentation.macroEnabled.12";
                    break;
                case "PowerPoint.SlideMacroEnabled.12":
                    contentType = @"application/vnd.ms-powerpoint.slide.macroEnabled.12";
                    break;
                case "PowerPoint.Slide.12":
                    contentType = @"application/vnd.openxmlformats-officedocument.presentationml.slide";
                    break;
                case "Visio.Drawing.11":
                    contentType = @"application/vnd.visio";
                    break;
                default:
                    contentType = @"application/vnd.openxmlformats-officedocument.oleObject";
                    break;
            }
            if (contentType != null)
                this.ContentType = contentType;
        }

        internal void ParseOlePartStream(Stream stream)
        {
            this.Storage.Streams.Clear();

            if (CompoundFile.XlsIO.Net.CompoundFile.CheckHeader(stream))
            {
                CompoundFile.XlsIO.Net.CompoundFile cmpFile = new CompoundFile.XlsIO.Net.CompoundFile(stream);
                foreach (DirectoryEntry dEntry in cmpFile.Directory.Entries)
                {
                    if (cmpFile.RootStorage.Name == dEntry.Name)
                    {
                        m_guid = dEntry.StorageGuid;
                        break;
                    }
                }

                ParseStreams(cmpFile.RootStorage);
                this.Storage.ParseStorages(cmpFile.RootStorage);
                CheckObjectInfoStream();
                cmpFile.Dispose();
            }
            else
            {
                this.Save(new MemoryStream((stream as MemoryStream).ToArray()), this);

                m_guid = this.Guid;
            }
        }

        private void ParseStreams(ICompoundStorage storage)
        {
            foreach (string stream in storage.Streams)
            {
                CompoundStream sourceStream = storage.OpenStream(stream);
                byte[] streamData = new byte[sourceStream.Length];
                sourceStream.Read(streamData, 0, streamData.Length);
                sourceStream.Dispose();

                if ((m_sheet == null || !m_sheet.ParentWorkbook.Loading) && stream == DEF_INFO_STREAM_NAME)
                {
                    DisplayAsIcon = (streamData[0] & 64) == 64;
                }

                if (this.Storage.Streams.ContainsKey(stream))
                    this.Storage.Streams.Remove(stream);

                this.Storage.Streams.Add(stream, new MemoryStream(streamData));
            }
        }

        internal void ParseOleStream(Stream stream)
        {
            if (CompoundFile.XlsIO.Net.CompoundFile.CheckHeader(stream))
            {
                CompoundFile.XlsIO.Net.CompoundFile cmpFile = new CompoundFile.XlsIO.Net.CompoundFile(stream);
                string storageName = string.Empty;
                if (cmpFile.RootStorage.Storages.Length > 0)
                    storageName = cmpFile.RootStorage.Storages[0].Replace("_", string.Empty);

                int id;
                if (int.TryParse(storageName, out id))
                {
                    StorageName = id.ToString();

                    foreach (DirectoryEntry dEntry in cmpFile.Directory.Entries)
                    {
                        if (dEntry.Name == "_" + storageName)
                        {
                            m_guid = dEntry.StorageGuid;
                            break;
                        }
                    }

                    ICompoundStorage tmpStorage = cmpFile.RootStorage.OpenStorage("_" + storageName);

                    ParseStreams(tmpStorage);
                    this.Storage.ParseStorages(tmpStorage);
                    CheckObjectInfoStream();
                    tmpStorage.Dispose();
                }
                else
                {
                    StorageName = OleObject.NextOleObjId.ToString();
                    ParseStreams(cmpFile.RootStorage);
                    this.Storage.ParseStorages(cmpFile.RootStorage);
                    CheckObjectInfoStream();
                }

                cmpFile.Dispose();
            }
            else
            {
                StorageName = OleObject.NextOleObjId.ToString();

                byte[] fileData = new byte[(int)stream.Length];
                stream.Read(fileData, 0, (int)stream.Length);
                this.Save(new MemoryStream(fileData), this);
            }
        }

        private void CheckObjectInfoStream()
        {
            if (!(this.Storage.Streams.ContainsKey(DEF_INFO_STREAM_NAME)))
            {
                MemoryStream infoStream = new MemoryStream(UpdateObjInfoBytes());
                this.Storage.Streams.Add(DEF_INFO_STREAM_NAME, infoStream);
            }
        }

        internal void CreateOleObjContainer(byte[] nativeData, string dataPath)
        {
            dataPath = (dataPath == null) ? string.Empty : dataPath;
            m_storageName = OleObject.NextOleObjId.ToString();
            m_fileName = dataPath;

            MemoryStream fileStream = new MemoryStream(nativeData);

            if (CompoundFile.XlsIO.Net.CompoundFile.CheckHeader(fileStream))
            {
                //if storage format
                ParseOleStream(fileStream);
            }
            else
            {
                //if data in bytes format
                Save(nativeData, dataPath, this);
            }

            m_objectType = OleTypeConvertor.ToOleString(this.OleObjectType);

            if (!this.DisplayAsIcon)
                UpdateOleObjInfoStream();
        }

        /// <inheritdoc />
        public Stream GetEmbeddedOleStream()
        {
            if (IsNativeItem() && this.Storage.Streams.ContainsKey(DEF_PACKAGE_STREAM_NAME))
                return new MemoryStream((this.Storage.Streams[DEF_PACKAGE_STREAM_NAME] as MemoryStream).ToArray());

            //if storage format
            CompoundFile.XlsIO.Net.CompoundFile cmpFile = new CompoundFile.XlsIO.Net.CompoundFile();
            UpdateGuid(cmpFile, 0);

            this.Storage.WriteToStorage(cmpFile.RootStorage);

            if (IsNativeItem())
            {
                if (Array.IndexOf(cmpFile.RootStorage.Streams, DEF_INFO_STREAM_NAME) != -1)//Info stream.
                {
                    cmpFile.RootStorage.DeleteStream(DEF_INFO_STREAM_NAME);
                }
                if (Array.IndexOf(cmpFile.RootStorage.Streams, DEF_OLE_STREAM_NAME) != -1)//Ole stream.
                {
                    cmpFile.RootStorage.DeleteStream(DEF_OLE_STREAM_NAME);
                }
                if (Array.IndexOf(cmpFile.RootStorage.Streams, DEF_COMP_STREAM_NAME) != -1)//CompObj stream.
                {
                    cmpFile.RootStorage.DeleteStream(DEF_COMP_STREAM_NAME);
                }
                if (Array.IndexOf(cmpFile.RootStorage.Streams, DEF_LINK_INFO_STREAM_NAME) != -1)//Link Info stream.
                {
                    cmpFile.RootStorage.DeleteStream(DEF_LINK_INFO_STREAM_NAME);
                }
                if (Array.IndexOf(cmpFile.RootStorage.Streams, DEF_PRINT_STREAM_NAME) != -1)//EMF Print stream.
                {
                    cmpFile.RootStorage.DeleteStream(DEF_PRINT_STREAM_NAME);
                }
            }

            cmpFile.Flush();
            MemoryStream stream = new MemoryStream();
            cmpFile.Save(stream);
            cmpFile.Dispose();
            stream.Position = 0;

            return stream;
        }

        private bool IsNativeItem()
        {
            if (
                ((int)OleObjectType >= (int)OleObjectType.ExcelWorksheet && (int)OleObjectType <= (int)OleObjectType.PowerPointPresentation)
                || ((int)OleObjectType >= (int)OleObjectType.WordDocument && (int)OleObjectType <= (int)OleObjectType.WordMacroDocument)
                )
                return true;
            else
                return false;
        }  

        internal void UpdateGuid(CompoundFile.XlsIO.Net.CompoundFile cmpFile, int index)
        {
            for (int i = index; i < cmpFile.Directory.Entries.Count; i++)
            {
                DirectoryEntry dEntry = cmpFile.Directory.Entries[i];
                if (dEntry.Name == "_" + StorageName || dEntry.Name == "Root Entry")
                {
                    dEntry.StorageGuid = Guid;
                }
            }
        }

        internal void SetOlePicture(IShape picture)
        {
            m_shape = picture as ShapeImpl;
            m_shape.VmlShape = true;
            m_shape.Width = 100;
            m_shape.Height = 100;
        }

        internal void SetLinkType(OleLinkType type)
        {
            m_oleLinkType = type;
        }

        void UpdateOleObjInfoStream()
        {
            string pattern = new Random().Next().ToString();
            this.StorageName = pattern;

            if (this.Storage.Streams.ContainsKey(DEF_INFO_STREAM_NAME))
            {
                byte[] data = UpdateObjInfoBytes();
                Stream infoStream = this.Storage.Streams[DEF_INFO_STREAM_NAME];

                infoStream.Position = 0;
                infoStream.Write(data, 0, data.Length);
                infoStream.Flush();
            }
        }

        private byte[] UpdateObjInfoBytes()
        {
            byte[] data = new byte[DEF_STRUCT_SIZE];

            switch (this.OleObjectType)
            {
                case OleObjectType.Equation:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x00, 0x03, 0x00, 0x04, 0x00 };
                    }
                    break;

                case OleObjectType.GraphChart:
                case OleObjectType.ExcelChart:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x02, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x00, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    break;

                case OleObjectType.AdobeAcrobatDocument:
                case OleObjectType.Excel_97_2003_Worksheet:
                case OleObjectType.ExcelBinaryWorksheet:
                case OleObjectType.ExcelMacroWorksheet:
                case OleObjectType.ExcelWorksheet:
                case OleObjectType.PowerPoint_97_2003_Presentation:
                case OleObjectType.PowerPointMacroPresentation:
                case OleObjectType.PowerPointMacroSlide:
                case OleObjectType.PowerPointPresentation:
                case OleObjectType.PowerPointSlide:
                case OleObjectType.WordMacroDocument:
                case OleObjectType.VisioDrawing:
                case OleObjectType.OpenDocumentPresentation:
                case OleObjectType.OpenDocumentSpreadsheet:
                case OleObjectType.OpenDocumentText:
                case OleObjectType.OpenOfficeSpreadsheet1_1:
                case OleObjectType.OpenOfficeText_1_1:
                case OleObjectType.OpenOfficeSpreadsheet:
                case OleObjectType.OpenOfficeText:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = DisplayAsIcon 
                            ? new byte[] { 0x40, 0x00, 0x03, 0x00, 0x04, 0x00 }
                            : new byte[] { 0x00, 0x00, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x00, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    break;

                case OleObjectType.BitmapImage:
                case OleObjectType.MIDISequence:
                case OleObjectType.VideoClip:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x00, 0x03, 0x00, 0x04, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x00, 0x03, 0x00, 0x04, 0x00 };
                    }
                    break;

                case OleObjectType.MediaClip:
                case OleObjectType.Package:
                case OleObjectType.WaveSound:
                    data = new byte[] { 0x40, 0x00, 0x03, 0x00, 0x04, 0x00 };
                    break;

                case OleObjectType.Undefined:
                case OleObjectType.WordPadDocument:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x00, 0x03, 0x00, 0x04, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x02, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    break;

                case OleObjectType.Word_97_2003_Document:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x02, 0x03, 0x00, 0x01, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x02, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    break;

                case OleObjectType.PowerPoint_97_2003_Slide:
                case OleObjectType.WordDocument:
                    if (m_oleLinkType == OleLinkType.Embed)
                    {
                        data = new byte[] { 0x00, 0x00, 0x03, 0x00, 0x01, 0x00 };
                    }
                    else
                    {
                        data = new byte[] { 0x10, 0x00, 0x03, 0x00, 0x0D, 0x00 };
                    }
                    break;
            }
            return data;
        }

        /// <summary>
        /// Gets index of externWorkBook
        /// </summary>
        /// <returns></returns>
        public int GetWorkbookIndex()
        {
            ExternWorkbookImpl workbook = m_sheet.ParentWorkbook.ExternWorkbooks[m_fileName];
            return workbook.Index;
        }
        #endregion

    }
}
