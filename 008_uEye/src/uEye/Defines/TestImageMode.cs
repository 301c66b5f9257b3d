/*
 * Test image patterns, each a distinct single bit from 0x1 up to 0x40000000, with None as zero.
 * Because no two patterns share a bit, a set of patterns fits in one int by OR; for example, White
 * | Black gives 0x3.
 */
namespace uEye.Defines
{
    public enum TestImageMode : int
    {
        None = 0x00000000,
        White = 0x00000001,
        Black = 0x00000002,
        HorizontalGreyscale = 0x00000004,
        VerticalGreyscale = 0x00000008,
        DiagonalGreyscale = 0x00000010,
        WedgeGray = 0x00000020,
        WedgeColor = 0x00000040,
        AnimatedWedgeGray = 0x00000080,
        AnimatedWedgeColor = 0x00000100,
        MonoBars = 0x00000200,
        ColorBars_1 = 0x00000400,
        ColorBars_2 = 0x00000800,
        Greyscale = 0x00001000,
        GreyAndColorBars = 0x00002000,
        MovingGreyAndColorBars = 0x00004000,
        AnimatedLine = 0x00008000,
        AlternatePattern = 0x00010000,
        VariableGrey = 0x00020000,
        MonochromeHorizontalBars = 0x00040000,
        MonochromeVerticalBars = 0x00080000,
        CursorH = 0x00100000,
        CursorV = 0x00200000,
        ColdpixelGrid = 0x00400000,
        HotpixelGrid = 0x00800000,
        VariableRedPart = 0x01000000,
        VariableGreenPart = 0x02000000,
        VariableBluePart = 0x04000000,
        ShadingImage = 0x08000000,
        WedgeGraySensor = 0x10000000,
        AnimatedWedgeGraySensor = 0x20000000,
        /// <summary>
        /// The highest pattern is bit 30, so the sign bit of the int backing stays clear and every
        /// member is positive.
        /// </summary>
        RampingPattern = 0x40000000
    }
}
