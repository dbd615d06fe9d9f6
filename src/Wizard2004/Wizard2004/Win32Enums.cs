/*
 * Holds named Win32 values for custom-draw stages, item states and return flags, font character
 * sets, and header control item formats and masks. Most members are bits that combine with |.
 */
namespace Wizard2004
{
	public enum CDDS
	{
		CDDS_PREPAINT		= 0x00001,
		CDDS_POSTPAINT		= 0x00002,
		CDDS_PREERASE		= 0x00003,
		CDDS_POSTERASE		= 0x00004,
		/// <summary>
		/// Item stages OR CDDS_ITEM with a base stage: ITEMPREPAINT 0x10001 = ITEM 0x10000 |
		/// PREPAINT 0x1.
		/// </summary>
		CDDS_ITEM			= 0x10000,
		CDDS_ITEMPREPAINT	= 0x10001,
		CDDS_ITEMPOSTPAINT	= 0x10002,
		CDDS_ITEMPREERASE	= 0x10003,
		CDDS_ITEMPOSTERASE	= 0x10004,
		CDDS_SUBITEM		= 0x20000
	}

	public enum CDIS
	{
		CDIS_SELECTED	= 0x0001,
		CDIS_DEFAULT	= 0x0200
	}

	public enum CDRF
	{
		/// <summary>
		/// Return flags combine with |, for example NOTIFYITEMDRAW | NOTIFYPOSTPAINT = 0x30.
		/// </summary>
		CDRF_DODEFAULT			= 0x00,
		CDRF_NEWFONT			= 0x02,
		CDRF_SKIPDEFAULT		= 0x04,
		CDRF_NOTIFYPOSTPAINT	= 0x10,
		CDRF_NOTIFYITEMDRAW		= 0x20
	}

	/// <summary>
	/// Byte-sized, like LOGFONT's lfCharSet; HANGEUL and HANGUL share 129, so ToString may print
	/// either name.
	/// </summary>
	internal enum CharacterSet : byte
	{
		ANSI_CHARSET		= 0,
		DEFAULT_CHARSET		= 1,
		SYMBOL_CHARSET		= 2,
		MAC_CHARSET			= 77,
		SHIFTJI_CHARSET		= 128,
		HANGEUL_CHARSET		= 129,
		HANGUL_CHARSET		= 129,
		JOHAB_CHARSET		= 130,
		GB2312_CHARSET		= 134,
		CHINESEBIG5_CHARSET	= 136,
		GREEK_CHARSET		= 161,
		TURKISH_CHARSET		= 162,
		VIETNAMESE_CHARSET	= 163,
		HEBREW_CHARSET		= 177,
		ARABIC_CHARSET		= 178,
		BALTIC_CHARSET		= 186,
		RUSSIAN_CHARSET		= 204,
		THAI_CHARSET		= 222,
		EASTEUROPE_CHARSET	= 238,
		OEM_CHARSET			= 255
	}

	public enum HDF
	{
		HDF_LEFT			= 0x0000,
		HDF_RIGHT			= 0x0001,
		HDF_CENTER			= 0x0002,
		/// <summary>
		/// fmt &amp; HDF_JUSTIFYMASK (0x3) yields LEFT 0, RIGHT 1 or CENTER 2.
		/// </summary>
		HDF_JUSTIFYMASK		= 0x0003,
		HDF_RTLREADING		= 0x0004,
		HDF_OWNERDRAW		= 0x8000,
		HDF_STRING			= 0x4000,
		HDF_BITMAP			= 0x2000,
		HDF_BITMAP_ON_RIGHT	= 0x1000,
		HDF_IMAGE			= 0x0800
	}

	public enum HDI
	{
		HDI_WIDTH		= 0x0001,
		/// <summary>
		/// Uses the same bit as HDI_WIDTH, because the header item's single size field holds either
		/// width or height.
		/// </summary>
		HDI_HEIGHT		= 0x0001,
		HDI_TEXT		= 0x0002,
		HDI_FORMAT		= 0x0004,
		HDI_LPARAM		= 0x0008,
		HDI_BITMAP		= 0x0010,
		HDI_IMAGE		= 0x0020,
		HDI_DI_SETITEM	= 0x0040,
		HDI_ORDER		= 0x0080,
		HDI_FILTER		= 0x0100
	}
}
