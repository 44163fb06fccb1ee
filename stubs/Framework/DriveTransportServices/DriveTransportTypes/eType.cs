// Stand-in for the maker's DTM framework: the data type (and request kind) of a value sent to
// the drive. Every spelling the code uses; spellings with the same meaning share a value.
namespace DriveTransportServices.DriveTransportTypes
{
    public enum eType
    {
        Byte = 0,
        Word = 1,
        WORD = Word,
        W16 = Word,
        U16 = Word,
        UINT16 = Word,
        UINT = Word,
        _16bit = Word,
        et16 = Word,
        Unsigned = Word,
        UnsignedType = Word,
        Signed = 2,
        SignedType = Signed,
        DWord = 3,
        UINT32 = DWord,
        _32bit = DWord,
        et32 = DWord,
        BIT = 4,
        Res = 5,
        etCmd = 6,
        etEnumerate = 7,
        wtNonConsIdxAdress = 8,
        Cyclic = 9,
        Sporadic = 10,
        READ = 11,
        WRITE = 12,
        READ_FUNC41 = 13,
        INTERNAL_PARAMS = 14,
        CONTROL_BOARD = 15,
        PARAM_RAM = 16,
    }
}
