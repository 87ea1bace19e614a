/// <summary>
/// Holds groups of unsigned integer values that other code reads through static fields. Many names
/// share one value: Flag02 and Flag03 are both 1, and Flag06 to Flag08 are all 4, so a comparison
/// against one name also matches the others. Flag16 to Flag22 double at each step, so each has
/// exactly one bit set and they combine with | without overlap. Flag24 to Flag31 count 1 to 8, and
/// Flag51 to Flag59 count from 0 with 7 skipped. The fields are not const or readonly, so an
/// assignment anywhere changes the value every reader sees.
/// </summary>
internal sealed class ConstantValues
{
    public ConstantValues()
    {

    }
    public static uint Flag01 = 2032127;
    public static uint Flag02 = 1;
    public static uint Flag03 = 1;
    public static uint Flag04 = 2;
    public static uint Flag05 = 2;
    public static uint Flag06 = 4;
    public static uint Flag07 = 4;
    public static uint Flag08 = 4;
    public static uint Flag09 = 8;
    public static uint Flag10 = 16;
    public static uint Flag11 = 32;
    public static uint Flag12 = 32;
    public static uint Flag13 = 64;
    public static uint Flag14 = 128;
    public static uint Flag15 = 256;
    public static uint Flag16 = 1;
    public static uint Flag17 = 2;
    public static uint Flag18 = 4;
    public static uint Flag19 = 8;
    public static uint Flag20 = 16;
    public static uint Flag21 = 32;
    public static uint Flag22 = 64;
    public static uint Flag23 = 256;
    public static uint Flag24 = 1;
    public static uint Flag25 = 2;
    public static uint Flag26 = 3;
    public static uint Flag27 = 4;
    public static uint Flag28 = 5;
    public static uint Flag29 = 6;
    public static uint Flag30 = 7;
    public static uint Flag31 = 8;
    public static uint Flag32 = 2;
    public static uint Flag33 = 3;
    public static uint Flag34 = 1;
    public static uint Flag35 = 4;
    public static uint Flag36 = 64;
    public static uint Flag37 = 2;
    public static uint Flag38 = 128;
    public static uint Flag39 = 1;
    public static uint Flag40 = 8192;
    public static uint Flag41 = 16;
    public static uint Flag42 = 512;
    public static uint Flag43 = 2048;
    public static uint Flag44 = 1024;
    public static uint Flag45 = 4096;
    public static uint Flag46 = 8;
    public static uint Flag47 = 4;
    public static uint Flag48 = 256;
    public static uint Flag49 = 32;
    public static uint Flag50 = 16384;
    public static uint Flag51 = 0;
    public static uint Flag52 = 1;
    public static uint Flag53 = 2;
    public static uint Flag54 = 3;
    public static uint Flag55 = 4;
    public static uint Flag56 = 5;
    public static uint Flag57 = 6;
    public static uint Flag58 = 8;
    public static uint Flag59 = 9;
    public static uint Flag60 = 0;
    public static uint Flag61 = 1;
    public static uint Flag62 = 2;
}
