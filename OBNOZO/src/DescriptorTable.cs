/*
 * Holds a fixed set of 213 IntKey descriptors as public read-only fields and fills them all in the
 * constructor. They can be read in two ways: EnumerateDescriptors yields them in field-number
 * order, and GetSortedDescriptors returns them as an array sorted by
 * ComparerCache.Instance.Compare. That sorted array is built on the first request, under a lock on
 * the instance, and then kept in sortedCache, so later calls return the same array without sorting
 * again. The sort delegate is created once and kept in a static field shared by every table. A
 * separate initialized flag is only stored and returned; no other shown method reads it.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 記述子の一覧です。
/// </summary>
internal sealed partial class DescriptorTable
{
    /// <summary>
    /// Descriptor001 to Descriptor213 are readonly, so they can only be assigned in the
    /// constructor. Once a table is constructed, the set of descriptors it holds never changes,
    /// which is why the sorted array can be cached and never rebuilt.
    /// </summary>
    public readonly IntKey Descriptor001;
    public readonly IntKey Descriptor002;
    public readonly IntKey Descriptor003;
    public readonly IntKey Descriptor004;
    public readonly IntKey Descriptor005;
    public readonly IntKey Descriptor006;
    public readonly IntKey Descriptor007;
    public readonly IntKey Descriptor008;
    public readonly IntKey Descriptor009;
    public readonly IntKey Descriptor010;
    public readonly IntKey Descriptor011;
    public readonly IntKey Descriptor012;
    public readonly IntKey Descriptor013;
    public readonly IntKey Descriptor014;
    /// <summary>
    /// Null until GetSortedDescriptors first runs; after that it holds the one sorted array
    /// returned to every caller. Because callers share this array, writing into it changes what
    /// every later caller sees.
    /// </summary>
    private IntKey[] sortedCache;
    public readonly IntKey Descriptor015;
    public readonly IntKey Descriptor016;
    public readonly IntKey Descriptor017;
    public readonly IntKey Descriptor018;
    public readonly IntKey Descriptor019;
    public readonly IntKey Descriptor020;
    public readonly IntKey Descriptor021;
    public readonly IntKey Descriptor022;
    public readonly IntKey Descriptor023;
    public readonly IntKey Descriptor024;
    public readonly IntKey Descriptor025;
    public readonly IntKey Descriptor026;
    public readonly IntKey Descriptor027;
    public readonly IntKey Descriptor028;
    public readonly IntKey Descriptor029;
    public readonly IntKey Descriptor030;
    public readonly IntKey Descriptor031;
    public readonly IntKey Descriptor032;
    public readonly IntKey Descriptor033;
    public readonly IntKey Descriptor034;
    public readonly IntKey Descriptor035;
    public readonly IntKey Descriptor036;
    public readonly IntKey Descriptor037;
    public readonly IntKey Descriptor038;
    public readonly IntKey Descriptor039;
    public readonly IntKey Descriptor040;
    public readonly IntKey Descriptor041;
    public readonly IntKey Descriptor042;
    public readonly IntKey Descriptor043;
    public readonly IntKey Descriptor044;
    public readonly IntKey Descriptor045;
    public readonly IntKey Descriptor046;
    public readonly IntKey Descriptor047;
    public readonly IntKey Descriptor048;
    public readonly IntKey Descriptor049;
    public readonly IntKey Descriptor050;
    public readonly IntKey Descriptor051;
    public readonly IntKey Descriptor052;
    public readonly IntKey Descriptor053;
    public readonly IntKey Descriptor054;
    public readonly IntKey Descriptor055;
    public readonly IntKey Descriptor056;
    public readonly IntKey Descriptor057;
    public readonly IntKey Descriptor058;
    public readonly IntKey Descriptor059;
    public readonly IntKey Descriptor060;
    public readonly IntKey Descriptor061;
    public readonly IntKey Descriptor062;
    public readonly IntKey Descriptor063;
    public readonly IntKey Descriptor064;
    public readonly IntKey Descriptor065;
    public readonly IntKey Descriptor066;

    /// <summary>
    /// 初期化済みかどうか
    /// </summary>
    private bool initialized;

    public readonly IntKey Descriptor067;
    public readonly IntKey Descriptor068;
    public readonly IntKey Descriptor069;
    public readonly IntKey Descriptor070;
    public readonly IntKey Descriptor071;
    public readonly IntKey Descriptor072;
    public readonly IntKey Descriptor073;
    public readonly IntKey Descriptor074;
    public readonly IntKey Descriptor075;
    public readonly IntKey Descriptor076;
    public readonly IntKey Descriptor077;
    public readonly IntKey Descriptor078;
    public readonly IntKey Descriptor079;
    public readonly IntKey Descriptor080;
    public readonly IntKey Descriptor081;
    public readonly IntKey Descriptor082;
    public readonly IntKey Descriptor083;
    public readonly IntKey Descriptor084;
    public readonly IntKey Descriptor085;
    public readonly IntKey Descriptor086;
    public readonly IntKey Descriptor087;
    public readonly IntKey Descriptor088;
    public readonly IntKey Descriptor089;
    public readonly IntKey Descriptor090;
    public readonly IntKey Descriptor091;
    public readonly IntKey Descriptor092;
    public readonly IntKey Descriptor093;
    public readonly IntKey Descriptor094;
    public readonly IntKey Descriptor095;
    public readonly IntKey Descriptor096;
    public readonly IntKey Descriptor097;
    public readonly IntKey Descriptor098;
    public readonly IntKey Descriptor099;
    public readonly IntKey Descriptor100;
    public readonly IntKey Descriptor101;
    public readonly IntKey Descriptor102;
    public readonly IntKey Descriptor103;
    public readonly IntKey Descriptor104;
    public readonly IntKey Descriptor105;
    public readonly IntKey Descriptor106;
    public readonly IntKey Descriptor107;
    public readonly IntKey Descriptor108;
    public readonly IntKey Descriptor109;
    public readonly IntKey Descriptor110;
    public readonly IntKey Descriptor111;
    public readonly IntKey Descriptor112;
    public readonly IntKey Descriptor113;
    public readonly IntKey Descriptor114;
    public readonly IntKey Descriptor115;
    public readonly IntKey Descriptor116;
    public readonly IntKey Descriptor117;
    public readonly IntKey Descriptor118;
    public readonly IntKey Descriptor119;
    public readonly IntKey Descriptor120;
    public readonly IntKey Descriptor121;
    public readonly IntKey Descriptor122;
    public readonly IntKey Descriptor123;
    public readonly IntKey Descriptor124;
    public readonly IntKey Descriptor125;
    public readonly IntKey Descriptor126;
    public readonly IntKey Descriptor127;
    public readonly IntKey Descriptor128;
    public readonly IntKey Descriptor129;
    public readonly IntKey Descriptor130;
    public readonly IntKey Descriptor131;
    public readonly IntKey Descriptor132;
    public readonly IntKey Descriptor133;
    public readonly IntKey Descriptor134;
    public readonly IntKey Descriptor135;
    public readonly IntKey Descriptor136;
    public readonly IntKey Descriptor137;
    public readonly IntKey Descriptor138;
    public readonly IntKey Descriptor139;
    public readonly IntKey Descriptor140;
    public readonly IntKey Descriptor141;
    public readonly IntKey Descriptor142;
    public readonly IntKey Descriptor143;
    public readonly IntKey Descriptor144;
    public readonly IntKey Descriptor145;
    public readonly IntKey Descriptor146;
    public readonly IntKey Descriptor147;
    public readonly IntKey Descriptor148;
    public readonly IntKey Descriptor149;
    public readonly IntKey Descriptor150;
    public readonly IntKey Descriptor151;
    public readonly IntKey Descriptor152;
    public readonly IntKey Descriptor153;
    public readonly IntKey Descriptor154;
    public readonly IntKey Descriptor155;
    public readonly IntKey Descriptor156;
    public readonly IntKey Descriptor157;
    public readonly IntKey Descriptor158;
    public readonly IntKey Descriptor159;
    public readonly IntKey Descriptor160;
    public readonly IntKey Descriptor161;
    public readonly IntKey Descriptor162;
    public readonly IntKey Descriptor163;
    public readonly IntKey Descriptor164;
    public readonly IntKey Descriptor165;
    public readonly IntKey Descriptor166;
    public readonly IntKey Descriptor167;
    public readonly IntKey Descriptor168;
    public readonly IntKey Descriptor169;
    public readonly IntKey Descriptor170;
    public readonly IntKey Descriptor171;
    public readonly IntKey Descriptor172;
    public readonly IntKey Descriptor173;
    public readonly IntKey Descriptor174;
    public readonly IntKey Descriptor175;
    public readonly IntKey Descriptor176;
    public readonly IntKey Descriptor177;
    public readonly IntKey Descriptor178;
    public readonly IntKey Descriptor179;
    public readonly IntKey Descriptor180;
    public readonly IntKey Descriptor181;
    public readonly IntKey Descriptor182;
    public readonly IntKey Descriptor183;
    public readonly IntKey Descriptor184;
    public readonly IntKey Descriptor185;
    public readonly IntKey Descriptor186;
    public readonly IntKey Descriptor187;
    public readonly IntKey Descriptor188;
    public readonly IntKey Descriptor189;
    public readonly IntKey Descriptor190;
    public readonly IntKey Descriptor191;
    public readonly IntKey Descriptor192;
    public readonly IntKey Descriptor193;
    public readonly IntKey Descriptor194;
    public readonly IntKey Descriptor195;
    public readonly IntKey Descriptor196;
    public readonly IntKey Descriptor197;
    public readonly IntKey Descriptor198;
    public readonly IntKey Descriptor199;
    public readonly IntKey Descriptor200;
    public readonly IntKey Descriptor201;
    public readonly IntKey Descriptor202;
    public readonly IntKey Descriptor203;
    public readonly IntKey Descriptor204;
    public readonly IntKey Descriptor205;
    public readonly IntKey Descriptor206;
    public readonly IntKey Descriptor207;
    public readonly IntKey Descriptor208;
    public readonly IntKey Descriptor209;
    public readonly IntKey Descriptor210;
    public readonly IntKey Descriptor211;
    public readonly IntKey Descriptor212;
    public readonly IntKey Descriptor213;

    /// <summary>
    /// Builds each descriptor from two integer arguments. The assignments do not follow
    /// field-number order, and that has no effect elsewhere: EnumerateDescriptors always yields by
    /// field number, and GetSortedDescriptors reorders by the comparer. A field left unassigned
    /// here would stay null and would still be yielded and passed to the comparer. Adding a
    /// descriptor therefore means adding a field, an assignment here and a yield in
    /// EnumerateDescriptors.
    /// </summary>
    public DescriptorTable()
    {
        // Most descriptors pass 3 as the second argument, and the others use values between 0 and
        // 11. Each value is shared by several descriptors, so the second argument alone does not
        // tell descriptors apart.
        Descriptor047 = new IntKey(1170250129, 3);
        Descriptor140 = new IntKey(-1543693579, 3);
        Descriptor148 = new IntKey(-550849164, 11);
        Descriptor020 = new IntKey(1153465269, 3);
        Descriptor125 = new IntKey(1159279220, 3);
        Descriptor049 = new IntKey(278554613, 11);
        Descriptor051 = new IntKey(2063307532, 3);
        Descriptor093 = new IntKey(-1871856104, 1);
        Descriptor044 = new IntKey(-662363826, 3);
        Descriptor126 = new IntKey(1851269111, 3);
        Descriptor094 = new IntKey(-1707687797, 3);
        Descriptor145 = new IntKey(40176328, 3);
        Descriptor152 = new IntKey(-1242829941, 3);
        Descriptor156 = new IntKey(336214477, 8);
        Descriptor027 = new IntKey(-1614151504, 3);
        Descriptor206 = new IntKey(-1287696743, 11);
        Descriptor016 = new IntKey(-1222770691, 3);
        Descriptor201 = new IntKey(-1419166827, 5);
        Descriptor196 = new IntKey(1275283543, 3);
        Descriptor105 = new IntKey(-1577888767, 3);
        Descriptor162 = new IntKey(-1900882935, 3);
        Descriptor108 = new IntKey(-89147093, 3);
        Descriptor065 = new IntKey(509793224, 3);
        Descriptor121 = new IntKey(-1892108812, 11);
        Descriptor136 = new IntKey(139516193, 3);
        Descriptor012 = new IntKey(-847385132, 3);
        Descriptor120 = new IntKey(388681273, 11);
        Descriptor058 = new IntKey(-1186368849, 3);
        Descriptor118 = new IntKey(-1452203613, 3);
        Descriptor210 = new IntKey(-342052612, 3);
        Descriptor025 = new IntKey(-500842938, 3);
        Descriptor079 = new IntKey(-199563267, 11);
        Descriptor144 = new IntKey(759079265, 3);
        Descriptor178 = new IntKey(1497409173, 3);
        Descriptor209 = new IntKey(818857289, 3);
        Descriptor021 = new IntKey(-1896969612, 3);
        Descriptor052 = new IntKey(1959323605, 3);
        Descriptor069 = new IntKey(-1447387341, 3);
        Descriptor171 = new IntKey(680885642, 3);
        Descriptor195 = new IntKey(-1658946608, 3);
        Descriptor070 = new IntKey(2052147454, 3);
        Descriptor017 = new IntKey(-1762109267, 3);
        Descriptor054 = new IntKey(1599380688, 11);
        Descriptor076 = new IntKey(256548447, 3);
        // Descriptor001 is assigned partway through this list even though it is the first value
        // EnumerateDescriptors yields; its position here is unrelated to its position in
        // enumeration or sorting.
        Descriptor001 = new IntKey(1947953640, 11);
        Descriptor038 = new IntKey(296302748, 3);
        Descriptor205 = new IntKey(480357456, 3);
        Descriptor062 = new IntKey(1226693737, 3);
        Descriptor185 = new IntKey(-1230156525, 8);
        Descriptor102 = new IntKey(-1888720437, 3);
        Descriptor180 = new IntKey(-849579890, 3);
        Descriptor189 = new IntKey(-407107102, 3);
        Descriptor041 = new IntKey(-1499483387, 3);
        Descriptor106 = new IntKey(1587729356, 3);
        Descriptor132 = new IntKey(-1222727959, 11);
        Descriptor030 = new IntKey(867018546, 11);
        Descriptor055 = new IntKey(1562247216, 3);
        Descriptor088 = new IntKey(1764068759, 3);
        Descriptor154 = new IntKey(1551183726, 9);
        Descriptor119 = new IntKey(-837565599, 11);
        Descriptor097 = new IntKey(-124865074, 3);
        Descriptor061 = new IntKey(-737695680, 11);
        Descriptor004 = new IntKey(-1760758868, 3);
        Descriptor204 = new IntKey(1748105872, 11);
        Descriptor089 = new IntKey(152734930, 11);
        Descriptor103 = new IntKey(837393803, 3);
        Descriptor183 = new IntKey(-1370671791, 3);
        Descriptor005 = new IntKey(-229924321, 3);
        Descriptor170 = new IntKey(1384603158, 8);
        Descriptor006 = new IntKey(-53611572, 3);
        Descriptor024 = new IntKey(-1257558613, 3);
        // Descriptor035 is the only descriptor built with 0 as its second argument.
        Descriptor035 = new IntKey(912005507, 0);
        Descriptor073 = new IntKey(1439758884, 3);
        Descriptor147 = new IntKey(300623599, 3);
        Descriptor208 = new IntKey(-1815704382, 3);
        Descriptor199 = new IntKey(-809033179, 11);
        Descriptor087 = new IntKey(1942211901, 11);
        Descriptor045 = new IntKey(-596787067, 3);
        Descriptor172 = new IntKey(1842552904, 3);
        Descriptor187 = new IntKey(1247028086, 3);
        Descriptor123 = new IntKey(807296503, 3);
        Descriptor122 = new IntKey(-896711579, 3);
        Descriptor042 = new IntKey(-1576526327, 3);
        Descriptor207 = new IntKey(-1777096178, 3);
        Descriptor075 = new IntKey(-1470636988, 3);
        Descriptor161 = new IntKey(-133098349, 8);
        Descriptor153 = new IntKey(1848043008, 3);
        Descriptor116 = new IntKey(441775032, 3);
        Descriptor011 = new IntKey(-1170330216, 3);
        Descriptor003 = new IntKey(-263511312, 3);
        Descriptor186 = new IntKey(1646086114, 3);
        Descriptor071 = new IntKey(477915993, 3);
        Descriptor031 = new IntKey(564565835, 11);
        Descriptor037 = new IntKey(-1426176379, 3);
        Descriptor083 = new IntKey(-838117634, 3);
        Descriptor032 = new IntKey(-1857927385, 3);
        Descriptor157 = new IntKey(971464602, 11);
        Descriptor063 = new IntKey(-1303117144, 3);
        Descriptor014 = new IntKey(-1388374013, 2);
        Descriptor190 = new IntKey(867548417, 3);
        Descriptor057 = new IntKey(1994377669, 3);
        Descriptor091 = new IntKey(1666146569, 3);
        Descriptor092 = new IntKey(-780898880, 8);
        Descriptor112 = new IntKey(-1512942158, 2);
        Descriptor053 = new IntKey(527220688, 3);
        Descriptor036 = new IntKey(-690441791, 3);
        Descriptor034 = new IntKey(-1343354928, 11);
        Descriptor188 = new IntKey(245947177, 8);
        Descriptor010 = new IntKey(1380167686, 3);
        Descriptor211 = new IntKey(1511634502, 3);
        Descriptor139 = new IntKey(259456937, 3);
        Descriptor197 = new IntKey(951403065, 3);
        Descriptor082 = new IntKey(-1825590443, 3);
        Descriptor150 = new IntKey(1160722471, 2);
        Descriptor127 = new IntKey(-2085995753, 3);
        Descriptor098 = new IntKey(2014300618, 3);
        Descriptor203 = new IntKey(343022962, 3);
        Descriptor166 = new IntKey(-1765704712, 7);
        Descriptor179 = new IntKey(1321718837, 3);
        Descriptor068 = new IntKey(948475206, 3);
        Descriptor165 = new IntKey(-142379860, 5);
        Descriptor151 = new IntKey(108505164, 3);
        Descriptor067 = new IntKey(927097733, 3);
        Descriptor072 = new IntKey(1577923269, 3);
        Descriptor056 = new IntKey(-1636975111, 3);
        Descriptor015 = new IntKey(-1666668179, 3);
        Descriptor115 = new IntKey(-1707927404, 3);
        Descriptor111 = new IntKey(170353415, 3);
        Descriptor138 = new IntKey(778345652, 3);
        Descriptor077 = new IntKey(-1933333196, 3);
        Descriptor202 = new IntKey(1723157606, 11);
        Descriptor192 = new IntKey(-1965807094, 3);
        Descriptor133 = new IntKey(-1176611231, 5);
        Descriptor167 = new IntKey(1729186903, 3);
        Descriptor022 = new IntKey(1837867124, 3);
        Descriptor143 = new IntKey(-1836910041, 3);
        Descriptor149 = new IntKey(1771194447, 3);
        Descriptor085 = new IntKey(-1975259834, 3);
        Descriptor113 = new IntKey(-770650412, 3);
        Descriptor124 = new IntKey(-1770715326, 3);
        Descriptor212 = new IntKey(367728598, 8);
        Descriptor137 = new IntKey(1246772104, 3);
        Descriptor104 = new IntKey(168308964, 11);
        Descriptor129 = new IntKey(51235782, 3);
        Descriptor048 = new IntKey(992713763, 3);
        Descriptor007 = new IntKey(223020218, 8);
        Descriptor060 = new IntKey(-960500318, 3);
        Descriptor095 = new IntKey(751682637, 3);
        Descriptor175 = new IntKey(-1525845591, 8);
        Descriptor028 = new IntKey(-1498910358, 3);
        Descriptor026 = new IntKey(-1718974542, 3);
        Descriptor134 = new IntKey(-1812567056, 8);
        Descriptor084 = new IntKey(1067277025, 3);
        Descriptor023 = new IntKey(338347776, 5);
        Descriptor193 = new IntKey(489053853, 5);
        Descriptor182 = new IntKey(556403554, 3);
        Descriptor099 = new IntKey(1427214589, 3);
        Descriptor002 = new IntKey(2134207508, 3);
        Descriptor029 = new IntKey(2099347172, 3);
        Descriptor008 = new IntKey(1055636891, 2);
        Descriptor158 = new IntKey(715299057, 11);
        Descriptor200 = new IntKey(-1461902526, 3);
        Descriptor155 = new IntKey(1509732876, 3);
        Descriptor078 = new IntKey(-956327645, 1);
        Descriptor066 = new IntKey(1630740562, 3);
        Descriptor039 = new IntKey(-214673003, 3);
        Descriptor101 = new IntKey(-1806908012, 3);
        Descriptor128 = new IntKey(1172820989, 7);
        Descriptor194 = new IntKey(1317603712, 5);
        Descriptor191 = new IntKey(-1079117447, 3);
        Descriptor096 = new IntKey(-1795983176, 11);
        Descriptor110 = new IntKey(1485823302, 3);
        Descriptor181 = new IntKey(-154008973, 2);
        Descriptor059 = new IntKey(-1155757564, 3);
        Descriptor018 = new IntKey(1968925664, 3);
        Descriptor050 = new IntKey(-1854246379, 11);
        Descriptor135 = new IntKey(-1173796206, 3);
        Descriptor064 = new IntKey(-1193764716, 11);
        Descriptor107 = new IntKey(1881184246, 8);
        Descriptor198 = new IntKey(1544348226, 3);
        Descriptor174 = new IntKey(549301331, 3);
        Descriptor081 = new IntKey(955626052, 8);
        Descriptor141 = new IntKey(-1468074925, 3);
        Descriptor109 = new IntKey(-1422320087, 3);
        // Descriptor040 is the only descriptor built with 10 as its second argument.
        Descriptor040 = new IntKey(1397346820, 10);
        Descriptor146 = new IntKey(156539210, 3);
        Descriptor114 = new IntKey(399535144, 11);
        Descriptor163 = new IntKey(-1706914320, 3);
        Descriptor164 = new IntKey(1618943168, 3);
        Descriptor086 = new IntKey(1955032546, 11);
        Descriptor117 = new IntKey(-368865226, 3);
        Descriptor142 = new IntKey(757259993, 8);
        Descriptor173 = new IntKey(1457114080, 3);
        Descriptor043 = new IntKey(839839440, 8);
        Descriptor159 = new IntKey(1016714488, 3);
        Descriptor100 = new IntKey(1452218869, 3);
        Descriptor130 = new IntKey(225178350, 3);
        Descriptor177 = new IntKey(-1303994200, 3);
        Descriptor169 = new IntKey(1832684364, 11);
        Descriptor074 = new IntKey(-1849894399, 3);
        Descriptor176 = new IntKey(-27880594, 3);
        Descriptor184 = new IntKey(-1902917398, 11);
        Descriptor160 = new IntKey(98301211, 3);
        Descriptor090 = new IntKey(-663712211, 11);
        Descriptor131 = new IntKey(947325814, 2);
        Descriptor009 = new IntKey(-1168896125, 3);
        Descriptor168 = new IntKey(583191497, 11);
        Descriptor013 = new IntKey(1919134810, 3);
        Descriptor033 = new IntKey(749463542, 3);
        Descriptor019 = new IntKey(-407597680, 4);
        Descriptor213 = new IntKey(889779237, 11);
        Descriptor046 = new IntKey(-2082258144, 3);
        Descriptor080 = new IntKey(48217149, 3);
    }

    /// <summary>
    /// すべての記述子を列挙します。
    /// </summary>
    public IEnumerable<IntKey> EnumerateDescriptors()
    {
        // An iterator that reads each field only when the caller advances to it, not when the
        // method is called. It yields in ascending field number from 001 to 213, so a full pass
        // produces exactly 213 items. A field missing from this list would appear neither in
        // enumeration nor in the sorted array.
        yield return Descriptor001;
        yield return Descriptor002;
        yield return Descriptor003;
        yield return Descriptor004;
        yield return Descriptor005;
        yield return Descriptor006;
        yield return Descriptor007;
        yield return Descriptor008;
        yield return Descriptor009;
        yield return Descriptor010;
        yield return Descriptor011;
        yield return Descriptor012;
        yield return Descriptor013;
        yield return Descriptor014;
        yield return Descriptor015;
        yield return Descriptor016;
        yield return Descriptor017;
        yield return Descriptor018;
        yield return Descriptor019;
        yield return Descriptor020;
        yield return Descriptor021;
        yield return Descriptor022;
        yield return Descriptor023;
        yield return Descriptor024;
        yield return Descriptor025;
        yield return Descriptor026;
        yield return Descriptor027;
        yield return Descriptor028;
        yield return Descriptor029;
        yield return Descriptor030;
        yield return Descriptor031;
        yield return Descriptor032;
        yield return Descriptor033;
        yield return Descriptor034;
        yield return Descriptor035;
        yield return Descriptor036;
        yield return Descriptor037;
        yield return Descriptor038;
        yield return Descriptor039;
        yield return Descriptor040;
        yield return Descriptor041;
        yield return Descriptor042;
        yield return Descriptor043;
        yield return Descriptor044;
        yield return Descriptor045;
        yield return Descriptor046;
        yield return Descriptor047;
        yield return Descriptor048;
        yield return Descriptor049;
        yield return Descriptor050;
        yield return Descriptor051;
        yield return Descriptor052;
        yield return Descriptor053;
        yield return Descriptor054;
        yield return Descriptor055;
        yield return Descriptor056;
        yield return Descriptor057;
        yield return Descriptor058;
        yield return Descriptor059;
        yield return Descriptor060;
        yield return Descriptor061;
        yield return Descriptor062;
        yield return Descriptor063;
        yield return Descriptor064;
        yield return Descriptor065;
        yield return Descriptor066;
        yield return Descriptor067;
        yield return Descriptor068;
        yield return Descriptor069;
        yield return Descriptor070;
        yield return Descriptor071;
        yield return Descriptor072;
        yield return Descriptor073;
        yield return Descriptor074;
        yield return Descriptor075;
        yield return Descriptor076;
        yield return Descriptor077;
        yield return Descriptor078;
        yield return Descriptor079;
        yield return Descriptor080;
        yield return Descriptor081;
        yield return Descriptor082;
        yield return Descriptor083;
        yield return Descriptor084;
        yield return Descriptor085;
        yield return Descriptor086;
        yield return Descriptor087;
        yield return Descriptor088;
        yield return Descriptor089;
        yield return Descriptor090;
        yield return Descriptor091;
        yield return Descriptor092;
        yield return Descriptor093;
        yield return Descriptor094;
        yield return Descriptor095;
        yield return Descriptor096;
        yield return Descriptor097;
        yield return Descriptor098;
        yield return Descriptor099;
        yield return Descriptor100;
        yield return Descriptor101;
        yield return Descriptor102;
        yield return Descriptor103;
        yield return Descriptor104;
        yield return Descriptor105;
        yield return Descriptor106;
        yield return Descriptor107;
        yield return Descriptor108;
        yield return Descriptor109;
        yield return Descriptor110;
        yield return Descriptor111;
        yield return Descriptor112;
        yield return Descriptor113;
        yield return Descriptor114;
        yield return Descriptor115;
        yield return Descriptor116;
        yield return Descriptor117;
        yield return Descriptor118;
        yield return Descriptor119;
        yield return Descriptor120;
        yield return Descriptor121;
        yield return Descriptor122;
        yield return Descriptor123;
        yield return Descriptor124;
        yield return Descriptor125;
        yield return Descriptor126;
        yield return Descriptor127;
        yield return Descriptor128;
        yield return Descriptor129;
        yield return Descriptor130;
        yield return Descriptor131;
        yield return Descriptor132;
        yield return Descriptor133;
        yield return Descriptor134;
        yield return Descriptor135;
        yield return Descriptor136;
        yield return Descriptor137;
        yield return Descriptor138;
        yield return Descriptor139;
        yield return Descriptor140;
        yield return Descriptor141;
        yield return Descriptor142;
        yield return Descriptor143;
        yield return Descriptor144;
        yield return Descriptor145;
        yield return Descriptor146;
        yield return Descriptor147;
        yield return Descriptor148;
        yield return Descriptor149;
        yield return Descriptor150;
        yield return Descriptor151;
        yield return Descriptor152;
        yield return Descriptor153;
        yield return Descriptor154;
        yield return Descriptor155;
        yield return Descriptor156;
        yield return Descriptor157;
        yield return Descriptor158;
        yield return Descriptor159;
        yield return Descriptor160;
        yield return Descriptor161;
        yield return Descriptor162;
        yield return Descriptor163;
        yield return Descriptor164;
        yield return Descriptor165;
        yield return Descriptor166;
        yield return Descriptor167;
        yield return Descriptor168;
        yield return Descriptor169;
        yield return Descriptor170;
        yield return Descriptor171;
        yield return Descriptor172;
        yield return Descriptor173;
        yield return Descriptor174;
        yield return Descriptor175;
        yield return Descriptor176;
        yield return Descriptor177;
        yield return Descriptor178;
        yield return Descriptor179;
        yield return Descriptor180;
        yield return Descriptor181;
        yield return Descriptor182;
        yield return Descriptor183;
        yield return Descriptor184;
        yield return Descriptor185;
        yield return Descriptor186;
        yield return Descriptor187;
        yield return Descriptor188;
        yield return Descriptor189;
        yield return Descriptor190;
        yield return Descriptor191;
        yield return Descriptor192;
        yield return Descriptor193;
        yield return Descriptor194;
        yield return Descriptor195;
        yield return Descriptor196;
        yield return Descriptor197;
        yield return Descriptor198;
        yield return Descriptor199;
        yield return Descriptor200;
        yield return Descriptor201;
        yield return Descriptor202;
        yield return Descriptor203;
        yield return Descriptor204;
        yield return Descriptor205;
        yield return Descriptor206;
        yield return Descriptor207;
        yield return Descriptor208;
        yield return Descriptor209;
        yield return Descriptor210;
        yield return Descriptor211;
        yield return Descriptor212;
        // Descriptor213 is the last yield and the iterator ends here. The total of 213 stays
        // within the 256 slots GetSortedDescriptors reserves.
        yield return Descriptor213;
    }

    /// <summary>
    /// 初期化済みかどうかを取得します。
    /// </summary>
    public bool IsInitialized()
    {
        // Returns only what SetInitialized last stored. The flag starts false and nothing in this
        // class sets it, so constructing a table does not make it report itself as initialized.
        return initialized;
    }

    /// <summary>
    /// 初期化済みかどうかを設定します。
    /// </summary>
    public void SetInitialized(bool value)
    {
        // A plain write with no lock. It affects neither the descriptors nor the sorted cache, and
        // it can set the flag back to false.
        initialized = value;
    }

    /// <summary>
    /// 並べ替え済みの記述子を取得します。
    /// </summary>
    public IntKey[] GetSortedDescriptors()
    {
        // This check runs without the lock, so once the cache is built every call returns it
        // straight away without locking.
        if (sortedCache == null)
        {
            // Locking the instance stops two first callers from both filling and sorting a list.
            // Whichever thread gets the lock second finds the finished cache at the inner check.
            lock (this)
            {
                // A thread that waited for the lock while another built the cache sees it set here
                // and skips the rebuild.
                if (sortedCache == null)
                {
                    // A capacity of 256 leaves room for all 213 descriptors, so the list never
                    // grows while it is being filled.
                    List<IntKey> list = new List<IntKey>(256);
                    // Copies the descriptors in field-number order before sorting. List.Sort does
                    // not keep the relative order of items the comparer treats as equal, so this
                    // order is not preserved for them.
                    foreach (IntKey descriptor in EnumerateDescriptors())
                    {
                        list.Add(descriptor);
                    }
                    // The comparison delegate is created on first use and stored in the static
                    // ComparerCache.SortComparison. The ?? with assignment writes that field only
                    // while it is still null, so every later sort, in this table or another,
                    // reuses the same delegate around ComparerCache.Instance.Compare.
                    list.Sort(ComparerCache.SortComparison ?? (ComparerCache.SortComparison = new Comparison<IntKey>(ComparerCache.Instance.Compare)));
                    // ToArray copies the sorted list into a new 213-element array, and that array
                    // becomes the cached result.
                    sortedCache = list.ToArray();
                }
            }
        }
        // Once the cache exists, every call returns the same array instance.
        return sortedCache;
    }

    [Serializable]
    private sealed partial class ComparerCache
    {
        /// <summary>
        /// Static and shared by all DescriptorTable instances. It is null until the first call to
        /// GetSortedDescriptors fills it.
        /// </summary>
        public static Comparison<IntKey> SortComparison;

        /// <summary>
        /// The single instance whose Compare method the sort delegate calls, so it decides the
        /// order of the cached array.
        /// </summary>
        public static readonly ComparerCache Instance = new ComparerCache();

        /// <summary>
        /// Orders descriptors by value, then by group.
        /// </summary>
        public int Compare(IntKey x, IntKey y)
        {
            int byValue = x.GetValue().CompareTo(y.GetValue());
            return byValue != 0 ? byValue : x.GetGroup().CompareTo(y.GetGroup());
        }
    }
}
