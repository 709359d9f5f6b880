/*
 * Gives the numeric Win32 GDI and window-drawing constants typed names, so that managed calls such
 * as GetDeviceCaps, DrawFrameControl, DrawEdge and DrawText, and code reading DEVMODE settings,
 * can pass them instead of bare integers. GET_DEVICE_CAPS_INDEX holds single query indices that
 * are used one at a time. The other enums are flag sets meant to be OR-ed together. Several of
 * them give the same bit different meanings, so a value only makes sense alongside the call or
 * companion argument it travels with. Every member is a compile-time constant, and no state is
 * kept.
 */
using System;
namespace Windows.Win32.Graphics.Gdi;
/// <summary>
/// Not marked [Flags]: each member is one index asking for one capability, so members must not be
/// OR-ed. Indices advance in steps of two up to ASPECTXY (44), jump to 88, and run consecutively
/// from PHYSICALWIDTH (110) to COLORMGMTCAPS (121).
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum GET_DEVICE_CAPS_INDEX : uint
{
    DRIVERVERSION = (uint)0,
    TECHNOLOGY = (uint)2,
    HORZSIZE = (uint)4,
    VERTSIZE = (uint)6,
    HORZRES = (uint)8,
    VERTRES = (uint)10,
    BITSPIXEL = (uint)12,
    PLANES = (uint)14,
    NUMBRUSHES = (uint)16,
    NUMPENS = (uint)18,
    NUMMARKERS = (uint)20,
    NUMFONTS = (uint)22,
    NUMCOLORS = (uint)24,
    PDEVICESIZE = (uint)26,
    CURVECAPS = (uint)28,
    LINECAPS = (uint)30,
    POLYGONALCAPS = (uint)32,
    TEXTCAPS = (uint)34,
    CLIPCAPS = (uint)36,
    RASTERCAPS = (uint)38,
    ASPECTX = (uint)40,
    ASPECTY = (uint)42,
    ASPECTXY = (uint)44,
    LOGPIXELSX = (uint)88,
    LOGPIXELSY = (uint)90,
    SIZEPALETTE = (uint)104,
    NUMRESERVED = (uint)106,
    COLORRES = (uint)108,
    PHYSICALWIDTH = (uint)110,
    PHYSICALHEIGHT = (uint)111,
    PHYSICALOFFSETX = (uint)112,
    PHYSICALOFFSETY = (uint)113,
    SCALINGFACTORX = (uint)114,
    SCALINGFACTORY = (uint)115,
    VREFRESH = (uint)116,
    DESKTOPVERTRES = (uint)117,
    DESKTOPHORZRES = (uint)118,
    BLTALIGNMENT = (uint)119,
    SHADEBLENDCAPS = (uint)120,
    COLORMGMTCAPS = (uint)121,
}

/// <summary>
/// Each bit from 0x1 to 0x20000000 marks one DEVMODE field as holding a valid value, so a set of
/// fields is the OR of their bits. For example, DM_PELSWIDTH | DM_PELSHEIGHT is 0x180000. Several
/// members further down reuse the low bits for other meanings.
/// </summary>
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum DEVMODE_FIELD_FLAGS : uint
{
    /// <summary>
    /// Not a single bit: 0x401 contains the bits of DM_ORIENTATION (0x1) and DM_PRINTQUALITY
    /// (0x400). A bitwise test for this member therefore also succeeds whenever both of those
    /// fields are marked.
    /// </summary>
    DM_SPECVERSION = 0x401U,
    DM_ORIENTATION = 0x1U,
    DM_PAPERSIZE = 0x2U,
    DM_PAPERLENGTH = 0x4U,
    DM_PAPERWIDTH = 0x8U,
    DM_SCALE = 0x10U,
    DM_POSITION = 0x20U,
    DM_NUP = 0x40U,
    DM_DISPLAYORIENTATION = 0x80U,
    DM_COPIES = 0x100U,
    DM_DEFAULTSOURCE = 0x200U,
    DM_PRINTQUALITY = 0x400U,
    DM_COLOR = 0x800U,
    DM_DUPLEX = 0x1000U,
    DM_YRESOLUTION = 0x2000U,
    DM_TTOPTION = 0x4000U,
    DM_COLLATE = 0x8000U,
    DM_FORMNAME = 0x10000U,
    DM_LOGPIXELS = 0x20000U,
    DM_BITSPERPEL = 0x40000U,
    DM_PELSWIDTH = 0x80000U,
    DM_PELSHEIGHT = 0x100000U,
    DM_DISPLAYFLAGS = 0x200000U,
    DM_DISPLAYFREQUENCY = 0x400000U,
    DM_ICMMETHOD = 0x800000U,
    DM_ICMINTENT = 0x1000000U,
    DM_MEDIATYPE = 0x2000000U,
    DM_DITHERTYPE = 0x4000000U,
    DM_PANNINGWIDTH = 0x8000000U,
    DM_PANNINGHEIGHT = 0x10000000U,
    DM_DISPLAYFIXEDOUTPUT = 0x20000000U,
    /// <summary>
    /// Has the same value, 0x2, as DM_PAPERSIZE and DM_COPY, so once a value is stored in this enum
    /// the three cannot be told apart. The context that produced the value decides which meaning
    /// applies.
    /// </summary>
    DM_INTERLACED = 0x0002U,
    /// <summary>
    /// These four mode values, 0x1 to 0x8, are numerically equal to DM_ORIENTATION, DM_PAPERSIZE,
    /// DM_PAPERLENGTH and DM_PAPERWIDTH. They belong to a different argument than the field mask
    /// and should not be mixed into it.
    /// </summary>
    DM_UPDATE = 0x00000001U,
    DM_COPY = 0x00000002U,
    DM_PROMPT = 0x00000004U,
    DM_MODIFY = 0x00000008U,
    /// <summary>
    /// The four aliases add no new bits. DM_IN_BUFFER is 0x8 (DM_MODIFY), DM_IN_PROMPT is 0x4,
    /// DM_OUT_BUFFER is 0x2 and DM_OUT_DEFAULT is 0x1.
    /// </summary>
    DM_IN_BUFFER = DM_MODIFY,
    DM_IN_PROMPT = DM_PROMPT,
    DM_OUT_BUFFER = DM_COPY,
    DM_OUT_DEFAULT = DM_UPDATE,
}




/// <summary>
/// Constants identifying the type and state of the control to draw.
/// </summary>
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum DFCS_STATE : uint
{
    /// <summary>
    /// Close button.
    /// </summary>
    DFCS_CAPTIONCLOSE = 0x00000000,
    /// <summary>
    /// Minimize button.
    /// </summary>
    DFCS_CAPTIONMIN = 0x00000001,
    /// <summary>
    /// Maximize button.
    /// </summary>
    DFCS_CAPTIONMAX = 0x00000002,
    /// <summary>
    /// Restore button.
    /// </summary>
    DFCS_CAPTIONRESTORE = 0x00000003,
    /// <summary>
    /// Help button.
    /// </summary>
    DFCS_CAPTIONHELP = 0x00000004,

    /// <summary>
    /// Each control group restarts its numbering at zero, so the low bits only mean something
    /// together with the control type passed next to them. For example, 0x1 is DFCS_CAPTIONMIN,
    /// DFCS_MENUCHECK, DFCS_SCROLLDOWN or DFCS_BUTTONRADIOIMAGE. The zero members set no bit, so a
    /// bitwise test for them always succeeds.
    /// </summary>
    DFCS_MENUARROW = 0x00000000,
    DFCS_MENUCHECK = 0x00000001,
    DFCS_MENUBULLET = 0x00000002,
    DFCS_MENUARROWRIGHT = 0x00000004,

    /// <summary>
    /// The four scroll directions are plain numbers from 0 to 3 rather than bits.
    /// DFCS_SCROLLCOMBOBOX (5) equals 0x4 | 0x1, so a bitwise test cannot separate it from its
    /// parts.
    /// </summary>
    DFCS_SCROLLUP = 0x00000000,
    DFCS_SCROLLDOWN = 0x00000001,
    DFCS_SCROLLLEFT = 0x00000002,
    DFCS_SCROLLRIGHT = 0x00000003,
    DFCS_SCROLLCOMBOBOX = 0x00000005,
    DFCS_SCROLLSIZEGRIP = 0x00000008,
    DFCS_SCROLLSIZEGRIPRIGHT = 0x00000010,

    /// <summary>
    /// Apart from DFCS_BUTTONCHECK (0), each button member sets its own bit, from 0x1 up to 0x10.
    /// </summary>
    DFCS_BUTTONCHECK = 0x00000000,
    DFCS_BUTTONRADIOIMAGE = 0x00000001,
    DFCS_BUTTONRADIOMASK = 0x00000002,
    DFCS_BUTTONRADIO = 0x00000004,
    DFCS_BUTTON3STATE = 0x00000008,
    DFCS_BUTTONPUSH = 0x00000010,

    /// <summary>
    /// State bits start at 0x100, above every type value (the largest is 0x10), so they can be
    /// OR-ed onto any type without colliding. For example, DFCS_BUTTONCHECK | DFCS_CHECKED |
    /// DFCS_PUSHED gives 0x600.
    /// </summary>
    DFCS_INACTIVE = 0x00000100,
    DFCS_PUSHED = 0x00000200,
    DFCS_CHECKED = 0x00000400,
    DFCS_TRANSPARENT = 0x00000800,
    DFCS_HOT = 0x00001000,
    DFCS_ADJUSTRECT = 0x00002000,
    DFCS_FLAT = 0x00004000,
    DFCS_MONO = 0x00008000
}




/// <summary>
/// Bits 0x1, 0x2, 0x4 and 0x8 select the left, top, right and bottom edges, and the corner members
/// are ORs of two of them. BF_RECT is 0xF. A diagonal member ORs 0x10 with side bits, and
/// overlapping operands collapse: BF_DIAGONAL_ENDTOPLEFT is 0x10 | 3 | 0x2 = 0x13, and
/// BF_DIAGONAL_ENDTOPRIGHT is 0x10 | 4 | 0x2 = 0x16. The modifier bits from 0x800 to 0x8000 never
/// touch the side bits.
/// </summary>
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum DRAW_EDGE_FLAGS : uint
{
    /// <summary>
    /// The rectangle is adjusted to leave space for the client area.
    /// </summary>
    BF_ADJUST = 0x2000,
    /// <summary>
    /// The bottom of the rectangle.
    /// </summary>
    BF_BOTTOM = 0x0008,
    /// <summary>
    /// The bottom left of the rectangle.
    /// </summary>
    BF_BOTTOMLEFT   = (0x0001 | 0x0008),
    /// <summary>
    /// The bottom-right corner of the rectangle.
    /// </summary>
    BF_BOTTOMRIGHT  = (8 | 0x0004),
    /// <summary>
    /// Diagonal edge.
    /// </summary>
    BF_DIAGONAL = 0x0010,
    /// <summary>
    /// Diagonal edge with end bottom left.
    /// </summary>
    BF_DIAGONAL_ENDBOTTOMLEFT = (0x0010 | 1 | 0x0008),
    /// <summary>
    /// Diagonal edge with end bottom-right.
    /// </summary>
    BF_DIAGONAL_ENDBOTTOMRIGHT = (0x0010 | 8 | 0x0004),
    /// <summary>
    /// Diagonal edge with end top-left.
    /// </summary>
    BF_DIAGONAL_ENDTOPLEFT = (0x0010 | 3 | 0x0002),
    /// <summary>
    /// Diagonal edge with end top-right.
    /// </summary>
    BF_DIAGONAL_ENDTOPRIGHT = (0x0010 | 4 | 0x0002),
    /// <summary>
    /// Flat.
    /// </summary>
    BF_FLAT = 0x4000,
    /// <summary>
    /// The left edge of the rectangle.
    /// </summary>
    BF_LEFT = 0x0001,
    /// <summary>
    /// The interior of the rectangle is to be filled.
    /// </summary>
    BF_MIDDLE = 0x0800,
    /// <summary>
    /// One-dimensional border.
    /// </summary>
    BF_MONO = 0x8000,
    /// <summary>
    /// The entire rectangle: same as (BF_LEFT | BF_TOP | BF_RIGHT | BF_BOTTOM).
    /// </summary>
    BF_RECT = (BF_LEFT | BF_TOP | BF_RIGHT | BF_BOTTOM),
    /// <summary>
    /// The right edge of the rectangle.
    /// </summary>
    BF_RIGHT = 0x0004,
    /// <summary>
    /// Soft buttons instead of tiles.
    /// </summary>
    BF_SOFT = 0x1000,
    /// <summary>
    /// The top edge of the rectangle.
    /// </summary>
    BF_TOP = 0x0002,
    /// <summary>
    /// The top left of the rectangle: same as (BF_TOP | BF_LEFT).
    /// </summary>
    BF_TOPLEFT = 3,
    /// <summary>
    /// The top-right corner of the rectangle: same as (BF_TOP | BF_RIGHT).
    /// </summary>
    BF_TOPRIGHT = 6,
}

/// <summary>
/// DT_LEFT and DT_TOP are zero, so they are the defaults whenever no horizontal or vertical
/// alignment bit is set. DT_HIDEPREFIX is 1024 * 1024, which is 0x100000. When a tab count is
/// packed into bits 8 to 15 beside DT_TABSTOP, those bits are the same ones DT_NOCLIP,
/// DT_EXTERNALLEADING, DT_CALCRECT, DT_NOPREFIX and later flags use. For example, four characters
/// per tab with DT_EXPANDTABS gives (4 &lt;&lt; 8) | 0x80 | 0x40 = 0x4C0, and that 0x400 cannot be
/// told apart from DT_CALCRECT.
/// </summary>
[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public enum DRAW_TEXT_FORMAT : uint
{
    /// <summary>
    /// Justifies the text to the bottom of the rectangle. This value must be combined with DT_SINGLELINE.
    /// </summary>
    DT_BOTTOM = 0x00000008,
    /// <summary>
    /// Determines the width and height of the rectangle.
    /// If there are multiple lines of text, DrawText uses the width of the rectangle pointed to by the lpRect parameter and extends the base of the rectangle to bound the last line of text.
    /// If the largest word is wider than the rectangle, the width is expanded. If the text is less than the width of the rectangle, the width is reduced.
    /// If there is only one line of text, DrawText modifies the right side of the rectangle so that it bounds the last character in the line.
    /// In either case, DrawText returns the height of the formatted text but does not draw the text.
    /// </summary>
    DT_CALCRECT = 0x00000400,
    /// <summary>
    /// Centers text horizontally in the rectangle.
    /// </summary>
    DT_CENTER = 0x00000001,
    /// <summary>
    /// Duplicates the text-displaying characteristics of a multiline edit control.
    /// Specifically, the average character width is calculated in the same manner as for an edit control, and the function does not display a partially visible last line.
    /// </summary>
    DT_EDITCONTROL = 0x00002000,
    /// <summary>
    /// For displayed text, if the end of a string does not fit in the rectangle, it is truncated and ellipses are added.
    /// If a word that is not at the end of the string goes beyond the limits of the rectangle, it is truncated without ellipses.
    /// The string is not modified unless the DT_MODIFYSTRING flag is specified.
    /// Compare with DT_PATH_ELLIPSIS.
    /// </summary>
    DT_END_ELLIPSIS = 0x00008000,
    /// <summary>
    /// Expands tab characters. The default number of characters per tab is eight.
    /// The DT_WORD_ELLIPSIS, DT_PATH_ELLIPSIS, and DT_END_ELLIPSIS values cannot be used with the DT_EXPANDTABS value.
    /// </summary>
    DT_EXPANDTABS = 0x00000040,
    /// <summary>
    /// Includes the font external leading in line height.
    /// Normally, external leading is not included in the height of a line of text.
    /// </summary>
    DT_EXTERNALLEADING = 0x00000200,
    /// <summary>
    /// Ignores the & prefix character in the text. The letter that follows will not be underlined, but other mnemonic-prefix characters are still processed.
    /// </summary>
    DT_HIDEPREFIX = (1024 * 1024),
    /// <summary>
    /// Uses the system font to calculate text metrics.
    /// </summary>
    DT_INTERNAL = 0x00001000,
    /// <summary>
    /// Aligns text to the left.
    /// </summary>
    DT_LEFT = 0x00000000,
    /// <summary>
    /// Modifies the specified string to match the displayed text.
    /// This value has no effect unless DT_END_ELLIPSIS or DT_PATH_ELLIPSIS is specified.
    /// </summary>
    DT_MODIFYSTRING = 0x00010000,
    /// <summary>
    /// Turns off processing of prefix characters.
    /// Normally, DrawText interprets the mnemonic-prefix character & as a directive to underscore the character that follows, and the mnemonic-prefix characters && as a directive to print a single &.
    /// By specifying DT_NOPREFIX, this processing is turned off.
    /// </summary>
    DT_NOPREFIX = 0x00000800,
    /// <summary>
    /// Prevents a line break at a DBCS (double-wide character string), so that the line breaking rule is equivalent to SBCS strings.
    /// For example, this can be used in Korean windows, for more readability of icon labels.
    /// </summary>
    DT_NOFULLWIDTHCHARBREAK = 0x00080000,
    /// <summary>
    /// For displayed text, replaces the center of the string with ellipses so that theText fits in the specified rectangle.
    /// The string is not modified unless the DT_MODIFYSTRING flag is specified.
    /// Compare with DT_END_ELLIPSIS. The DT_PATH_ELLIPSIS value cannot be combined with DT_WORDBREAK.
    /// It can be combined with DT_SINGLELINE only if the string does not contain any backslash (\) characters. If the string contains backslash characters, the function fails.
    /// </summary>
    DT_PATH_ELLIPSIS = 0x00004000,
    /// <summary>
    /// Draws only an underline at the position of the character following the & prefix character. Does not draw any other characters in the string.
    /// </summary>
    DT_PREFIXONLY = 0x00200000,
    /// <summary>
    /// Draws without clipping. DrawText is somewhat faster when DT_NOCLIP is used.
    /// </summary>
    DT_NOCLIP = 0x00000100,
    /// <summary>
    /// Layout in right-to-left reading order for bi-directional text when the font selected into the hdc is a Hebrew or Arabic font.
    /// The default reading order for all other languages is left-to-right.
    /// </summary>
    DT_RTLREADING = 0x00020000,
    /// <summary>
    /// Aligns text to the right.
    /// </summary>
    DT_RIGHT = 0x00000002,
    /// <summary>
    /// Lays out text in a single line only. Carriage returns and linefeeds do not break the line.
    /// </summary>
    DT_SINGLELINE = 0x00000020,
    /// <summary>
    /// Sets tab stops. Bits 15-8 (the high-order byte of the low-order word) of the format specify the number of characters for each tab.
    /// </summary>
    DT_TABSTOP = 0x00000080,
    /// <summary>
    /// Justifies the text to the top of the rectangle.
    /// </summary>
    DT_TOP = 0x00000000,
    /// <summary>
    /// Centers text vertically. This value is used only with the DT_SINGLELINE value.
    /// </summary>
    DT_VCENTER = 0x00000004,
    /// <summary>
    /// Breaks words so that lines end on word boundaries.
    /// </summary>
    DT_WORDBREAK = 0x00000010,
    /// <summary>
    /// For displayed text, if a word does not fit at the end of a line, it is truncated with ellipses.
    /// If a word that is not at the end of the string goes beyond the limits of the rectangle, it is truncated without ellipses.
    /// The string is not modified unless the DT_MODIFYSTRING flag is specified.
    /// </summary>
    DT_WORD_ELLIPSIS = 0x00040000,
}
