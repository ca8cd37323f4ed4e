namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Values 0 to 18 are the distinct patterns; later members reuse them as aliases, so
    /// Enum.GetName or ToString on an aliased value may return either name.
    /// </summary>
    internal enum HatchStyle
    {
        #region Fields

        /// <summary>
        /// Null pattern.
        /// </summary>
        None = 0,
        /// <summary>
        /// Solid pattern.
        /// </summary>
        Solid = 1,
        /// <summary>
        /// 50 % blockfill.
        /// </summary>
        Percent50 = 2,
        /// <summary>
        /// 70% blockfill.
        /// </summary>
        Percent70 = 3,
        /// <summary>
        /// 25% blockfill.
        /// </summary>
        Percent25 = 4,
        /// <summary>
        /// 50% horizontal hatch.
        /// </summary>
        DarkHorizontal = 5,
        /// <summary>
        /// 50% vertical hatch.
        /// </summary>
        DarkVertical = 6,
        /// <summary>
        /// 50% diagonal hatch.Dark downward diagonal.
        /// </summary>
        DarkDownwardDiagonal = 7,
        /// <summary>
        /// 50% diagonal hatch.Dark upward diagonal.
        /// </summary>
        DarkUpwardDiagonal = 8,
        /// <summary>
        /// 50% diagonal hatch.that goes
        /// from top left to bottom right.
        /// </summary>
        ForwardDiagonal = 9,
        /// <summary>
        /// 75% blockfill.
        /// </summary>
        Percent75 = 10,
        /// <summary>
        /// 25% horizontal hatch.
        /// </summary>
        Horizontal = 11,
        /// <summary>
        /// 25% vertical hatch.
        /// </summary>
        Vertical = 12,
        /// <summary>
        /// 25% diagonal hatch that is the
        /// backwards version of the ‘_ForwardDiagonal’ member
        /// </summary>
        LightDownwardDiagonal = 13,
        /// <summary>
        /// 25% diagonal hatch that is the
        /// backwards version of the ‘Wide_ForwardDiagonal’ member
        /// </summary>
        LightUpwardDiagonal = 14,
        /// <summary>
        /// Value 15 has no named alias other than SmallGrid, which shares it.
        /// </summary>
        Angle = 15,
        /// <summary>
        /// 60% blockfill.
        /// </summary>
        Percent60 = 16,
        /// <summary>
        /// 10% blockfill.
        /// </summary>
        Percent10 = 17,
        /// <summary>
        /// 5% blockfill.
        /// </summary>
        Percent05 = 18,
        /// <summary>
        /// 50% blockfill. Same as Percent50.
        /// </summary>
        Percent50Gray = Percent50,
        /// <summary>
        /// 75% blockfill. Same as Percent70.
        /// </summary>
        Percent75Gray = Percent70,
        /// <summary>
        /// 25% blockfill. Same as Percent25
        /// </summary>
        Percent25Gray = Percent25,
        /// <summary>
        /// Horizontal stripes. Same as DarkHorizontal
        /// </summary>
        HorizontalStripe = 5,
        /// <summary>
        /// Vertical stripes. Same as DarkVertical
        /// </summary>
        VerticalStripe = DarkVertical,
        /// <summary>
        /// Reverse diagonal stripes same as dark downward diagonal
        /// </summary>
        ReverseDiagonalStripe = DarkDownwardDiagonal,
        /// <summary>
        /// Diagonal stripes. Same as dark upward diagonal.
        /// </summary>
        DiagonalStripe = DarkUpwardDiagonal,
        /// <summary>
        /// Diagonal crossed. Same as ForwardDiagonal.
        /// </summary>
        DiagonalCross = ForwardDiagonal,
        /// <summary>
        /// Thick diagonal crossed. Same as 75% blockfill
        /// </summary>
        ThickDiagonalCrosshatch = 10,
        /// <summary>
        /// Thin horizontal strips. Same as Horizontal
        /// </summary>
        LightHorizontal = Horizontal,
        /// <summary>
        /// Thin vertical strips. Same as Vertical
        /// </summary>
        LightVertical = Vertical,
        /// <summary>
        /// Thin reverse diagonal stripes. Same as Light DownWard diagonal
        /// </summary>
        ThinReverseDeagonalStripe = LightDownwardDiagonal,
        /// <summary>
        /// Thin diagonal stripes. Same as light_upward diagonal
        /// </summary>
        ThinDiagonalStripe = LightUpwardDiagonal,
        /// <summary>
        /// Small grid. Same as Angle.
        /// </summary>
        SmallGrid = Angle,
        /// <summary>
        /// Shares value 16 with Percent60, so the two cannot be told apart once stored.
        /// </summary>
        ThinDiagonalCrosshatch = 16,

        /// <summary>
        /// Shares value 17 with Percent10; a switch cannot have case labels for both names.
        /// </summary>
        Percent125Gray = 17,

        /// <summary>
        /// Shares value 18 with Percent05, the last distinct pattern value.
        /// </summary>
        Percent625Gray = 18,

        /// <summary>
        /// Gradient Fill Range
        /// </summary>
        Gradient = 4000,
        #endregion
    }
}
