namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Stored text positions of dimensions. The three position enums share one range of numbers,
    /// so a stored value names one position whichever enum it came from.
    /// </summary>
    public enum DimensionTextPosition
    {
        free = 0,
        middle = 1,
        bottom = 2,
        left = 3,
        right = 4
    }

    public enum DimensionCircleTextPosition
    {
        front = 5,
        back = 6,
        inside = 7,
        outside = 8
    }

    public enum DimensionSlopeTextPosition
    {
        top = 9
    }

    /// <summary>
    /// Byte codes of the special characters in the host's 8-bit character set, as CharSelectDialog
    /// hands them back. Characters of Latin-1 keep their Latin-1 byte; the others sit in the
    /// otherwise unused range 0x80 to 0x9F (see StrakonCharSet).
    /// </summary>
    public enum EC_CharsET
    {
        EC_CharsET_CODE_QUESTION_MARK = 0x3F,
        EC_CharsET_CODE_TRI_RIGHT = 0x80,
        EC_CharsET_CODE_TRI_UP = 0x81,
        EC_CharsET_CODE_AT = 0x40,
        EC_CharsET_CODE_TILDE = 0x7E,
        EC_CharsET_CODE_AE_UPPER = 0xC6,
        EC_CharsET_CODE_OE_UPPER = 0xD8,
        EC_CharsET_CODE_AA_UPPER = 0xC5,
        EC_CharsET_CODE_J_CARON = 0x82,
        EC_CharsET_CODE_J_ACUTE = 0x83,
        EC_CharsET_CODE_L_CARON = 0x84,
        EC_CharsET_CODE_L_ACUTE = 0x85,
        EC_CharsET_CODE_N_CARON = 0x86,
        EC_CharsET_CODE_N_ACUTE = 0x87,
        EC_CharsET_CODE_R_CARON = 0x88,
        EC_CharsET_CODE_R_ACUTE = 0x89,
        EC_CharsET_CODE_S_CARON = 0x8A,
        EC_CharsET_CODE_R_CIRCLE = 0xAE,
        EC_CharsET_CODE_U_CIRCLE = 0xDB,
        EC_CharsET_CODE_U_ACUTE = 0xDA,
        EC_CharsET_CODE_Y_ACUTE = 0xDD,
        EC_CharsET_CODE_LIT = 0x8B,
        EC_CharsET_CODE_AE_LOWER = 0xE6,
        EC_CharsET_CODE_OE_LOWER = 0xF8,
        EC_CharsET_CODE_D_CARON = 0x8C,
        EC_CharsET_CODE_D_ACUTE = 0x8D,
        EC_CharsET_CODE_T_CARON = 0x8E,
        EC_CharsET_CODE_U_RING = 0x8F,
        EC_CharsET_CODE_AA_LOWER = 0xE5,
        EC_CharsET_CODE_T_ACUTE = 0x90,
        EC_CharsET_CODE_Y_DIAERESIS = 0xFF,
        EC_CharsET_CODE_E_CARON = 0x91,
        EC_CharsET_CODE_S_ACUTE = 0x92,
        EC_CharsET_CODE_Z_CARON = 0x93,
        EC_CharsET_CODE_Z_ACUTE = 0x94,
        EC_CharsET_CODE_PERCENT = 0x25,
        EC_CharsET_CODE_Z_DOT = 0x95
    }
}
