// Stand-in for the maker's office library: the shadow format, line style and locale ids the
// document editor (042) names.
namespace Syncfusion.Office
{
    public class ShadowFormat
    {
        /// <summary>The kind of shadow, as its DrawingML element name (outerShdw, innerShdw …).</summary>
        internal string m_type;

        public double Blur { get; set; }
        public double Direction { get; set; }
        public double Distance { get; set; }
        public bool RotateWithShape { get; set; }
        public Syncfusion.Drawing.Color Color { get; set; }
        public float Transparency { get; set; }
    }

    public enum LineStyle
    {
        Single,
        ThinThin,
        ThinThick,
        ThickThin,
        ThickBetweenThin,
    }

    /// <summary>Windows locale ids of the languages a date control displays in.</summary>
    public enum LocaleIDs
    {
        ar_SA = 1025,
        zh_TW = 1028,
        cs_CZ = 1029,
        da_DK = 1030,
        de_DE = 1031,
        el_GR = 1032,
        en_US = 1033,
        fi_FI = 1035,
        fr_FR = 1036,
        he_IL = 1037,
        hu_HU = 1038,
        it_IT = 1040,
        ja_JP = 1041,
        ko_KR = 1042,
        nl_NL = 1043,
        nb_NO = 1044,
        pl_PL = 1045,
        pt_BR = 1046,
        ru_RU = 1049,
        sv_SE = 1053,
        th_TH = 1054,
        tr_TR = 1055,
        zh_CN = 2052,
        en_GB = 2057,
        es_MX = 2058,
        pt_PT = 2070,
        en_AU = 3081,
        es_ES = 3082,
        en_CA = 4105,
        fr_CA = 3084,
        en_IN = 16393,
    }
}
