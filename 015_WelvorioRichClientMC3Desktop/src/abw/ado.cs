/*
 * Serves 374 fixed strings, all cut from one shared UTF-8 byte buffer, and decodes each one only
 * the first time it is asked for. Every public accessor reads its own slot of the dir cache. While
 * that slot is still null, the accessor calls dis with the slot number plus a byte offset and
 * length; dis decodes that slice, stores it in the slot and returns it. The slices sit end to end:
 * each offset is the previous offset plus the previous length, covering bytes 0 through 8102, so
 * diq must already hold at least 8103 bytes before the first accessor runs. Once a slot is filled,
 * later calls return the cached string without touching diq again.
 */
using Welvorio.RichClient.MC3Controls;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace abw
{
    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal partial class ado
    {
        /// <summary>
        /// Single source buffer for every accessor, read by dis and not assigned by the code below,
        /// so it must be filled before the first accessor call. A null buffer makes
        /// Encoding.GetString throw ArgumentNullException. If the buffer is shorter than 8103
        /// bytes, the slices whose offset plus length runs past its end throw
        /// ArgumentOutOfRangeException, while earlier slices still decode.
        /// </summary>
        internal static byte[] diq;

        /// <summary>
        /// Cache with one slot per accessor, indexes 0 through 373. A null slot means not decoded
        /// yet, and the ?? in each accessor relies on that, so setting a slot back to null only
        /// makes its next call decode again. A new accessor needs a larger array, because reading
        /// dir[374] would throw IndexOutOfRangeException.
        /// </summary>
        internal static string[] dir = new string[374];

        /// <summary>
        /// Decodes length bytes of diq starting at offset, stores the string in dir[index] and
        /// returns that same string, so the accessor's first call and its later cached calls yield
        /// equal text. It makes no range or null checks of its own and leaves them to GetString.
        /// The index and the byte range are separate arguments that only the accessors keep in
        /// step; pairing a range with another accessor's index would cache the text in the wrong
        /// slot.
        /// </summary>
        private static string dis(int index, int offset, int length)
        {
            // length counts bytes, not characters, so a slice holding multi-byte UTF-8 sequences
            // yields a string shorter than length. Encoding.UTF8 puts U+FFFD in place of invalid
            // byte sequences instead of throwing, so an offset that splits a multi-byte character
            // produces replacement characters, not an exception.
            string value = Encoding.UTF8.GetString(diq, offset, length);

            // Storing before returning is what lets the accessor's ?? find a non-null value on
            // every later call. There is no lock: two threads that both see null each decode the
            // same slice and store equal strings, and the later store replaces the earlier one.
            dir[index] = value;
            return value;
        }

        /// <summary>
        /// Slot 0 covers bytes 0 to 8 (offset 0, length 9). On the first call dir[0] is null, so
        /// dis(0, 0, 9) decodes those nine bytes and caches them; each later call returns the
        /// string held in dir[0]. Calling one accessor never decodes any other slot.
        /// </summary>
        public static string A() { return dir[0] ?? dis(0, 0, 9); }
        /// <summary>
        /// Offset 9 is where the previous slice ends (0 + 9), so this slot reads bytes 9 to 20 and
        /// the next one starts at 9 + 12 = 21. Changing any one length means shifting every later
        /// offset by the same number of bytes.
        /// </summary>
        public static string a() { return dir[1] ?? dis(1, 9, 12); }
        public static string B() { return dir[2] ?? dis(2, 21, 15); }
        public static string b() { return dir[3] ?? dis(3, 36, 10); }
        /// <summary>
        /// The gap between offsets gives the size, not the text: this slot reads 90 bytes, 46 to
        /// 135, and the next one starts at 46 + 90 = 136.
        /// </summary>
        public static string C() { return dir[4] ?? dis(4, 46, 90); }
        public static string c() { return dir[5] ?? dis(5, 136, 14); }
        /// <summary>
        /// Largest slice in the table, 242 bytes from offset 150, which covers bytes 150 to 391;
        /// the following slot begins at 392.
        /// </summary>
        public static string D() { return dir[6] ?? dis(6, 150, 242); }
        public static string d() { return dir[7] ?? dis(7, 392, 127); }
        public static string E() { return dir[8] ?? dis(8, 519, 10); }
        /// <summary>
        /// Second-largest slice, 234 bytes: 529 + 234 = 763, the offset of the next slot.
        /// </summary>
        public static string e() { return dir[9] ?? dis(9, 529, 234); }
        public static string F() { return dir[10] ?? dis(10, 763, 16); }
        public static string f() { return dir[11] ?? dis(11, 779, 15); }
        public static string G() { return dir[12] ?? dis(12, 794, 15); }
        public static string g() { return dir[13] ?? dis(13, 809, 20); }
        public static string H() { return dir[14] ?? dis(14, 829, 12); }
        public static string h() { return dir[15] ?? dis(15, 841, 11); }
        public static string I() { return dir[16] ?? dis(16, 852, 12); }
        public static string i() { return dir[17] ?? dis(17, 864, 19); }
        public static string J() { return dir[18] ?? dis(18, 883, 26); }
        public static string j() { return dir[19] ?? dis(19, 909, 28); }
        public static string K() { return dir[20] ?? dis(20, 937, 30); }
        public static string k() { return dir[21] ?? dis(21, 967, 21); }
        public static string L() { return dir[22] ?? dis(22, 988, 25); }
        public static string l() { return dir[23] ?? dis(23, 1013, 19); }
        public static string M() { return dir[24] ?? dis(24, 1032, 10); }
        public static string m() { return dir[25] ?? dis(25, 1042, 16); }
        public static string N() { return dir[26] ?? dis(26, 1058, 18); }
        public static string n() { return dir[27] ?? dis(27, 1076, 20); }
        public static string O() { return dir[28] ?? dis(28, 1096, 19); }
        public static string o() { return dir[29] ?? dis(29, 1115, 24); }
        public static string P() { return dir[30] ?? dis(30, 1139, 27); }
        public static string p() { return dir[31] ?? dis(31, 1166, 21); }
        public static string Q() { return dir[32] ?? dis(32, 1187, 30); }
        public static string q() { return dir[33] ?? dis(33, 1217, 28); }
        public static string R() { return dir[34] ?? dis(34, 1245, 27); }
        public static string r() { return dir[35] ?? dis(35, 1272, 18); }
        public static string S() { return dir[36] ?? dis(36, 1290, 19); }
        public static string s() { return dir[37] ?? dis(37, 1309, 16); }
        /// <summary>
        /// Reads 52 bytes, 1325 to 1376; the next slot starts at 1325 + 52 = 1377.
        /// </summary>
        public static string T() { return dir[38] ?? dis(38, 1325, 52); }
        public static string t() { return dir[39] ?? dis(39, 1377, 17); }
        public static string U() { return dir[40] ?? dis(40, 1394, 42); }
        public static string u() { return dir[41] ?? dis(41, 1436, 9); }
        public static string V() { return dir[42] ?? dis(42, 1445, 15); }
        public static string v() { return dir[43] ?? dis(43, 1460, 19); }
        public static string W() { return dir[44] ?? dis(44, 1479, 15); }
        public static string w() { return dir[45] ?? dis(45, 1494, 13); }
        public static string X() { return dir[46] ?? dis(46, 1507, 10); }
        public static string x() { return dir[47] ?? dis(47, 1517, 12); }
        public static string Y() { return dir[48] ?? dis(48, 1529, 10); }
        public static string y() { return dir[49] ?? dis(49, 1539, 7); }
        /// <summary>
        /// Index 50 of the names with no prefix; together with z at 51 it closes the first block of
        /// 52 slots, which alternate an uppercase and a lowercase letter from A to z.
        /// </summary>
        public static string Z() { return dir[50] ?? dis(50, 1546, 24); }
        public static string z() { return dir[51] ?? dis(51, 1570, 23); }
        /// <summary>
        /// First name with a prefix. Names with no prefix fill indexes 0 to 51, and names starting
        /// with a lowercase a fill 52 to 103, again alternating uppercase and lowercase second
        /// letters, so aA is 52 and aa is 53.
        /// </summary>
        public static string aA() { return dir[52] ?? dis(52, 1593, 26); }
        public static string aa() { return dir[53] ?? dis(53, 1619, 21); }
        public static string aB() { return dir[54] ?? dis(54, 1640, 22); }
        public static string ab() { return dir[55] ?? dis(55, 1662, 22); }
        public static string aC() { return dir[56] ?? dis(56, 1684, 18); }
        public static string ac() { return dir[57] ?? dis(57, 1702, 27); }
        public static string aD() { return dir[58] ?? dis(58, 1729, 27); }
        public static string ad() { return dir[59] ?? dis(59, 1756, 25); }
        public static string aE() { return dir[60] ?? dis(60, 1781, 25); }
        public static string ae() { return dir[61] ?? dis(61, 1806, 27); }
        public static string aF() { return dir[62] ?? dis(62, 1833, 18); }
        public static string af() { return dir[63] ?? dis(63, 1851, 18); }
        public static string aG() { return dir[64] ?? dis(64, 1869, 18); }
        public static string ag() { return dir[65] ?? dis(65, 1887, 18); }
        public static string aH() { return dir[66] ?? dis(66, 1905, 7); }
        public static string ah() { return dir[67] ?? dis(67, 1912, 26); }
        public static string aI() { return dir[68] ?? dis(68, 1938, 28); }
        public static string ai() { return dir[69] ?? dis(69, 1966, 18); }
        public static string aJ() { return dir[70] ?? dis(70, 1984, 17); }
        public static string aj() { return dir[71] ?? dis(71, 2001, 22); }
        public static string aK() { return dir[72] ?? dis(72, 2023, 28); }
        public static string ak() { return dir[73] ?? dis(73, 2051, 23); }
        /// <summary>
        /// Reads 98 bytes, 2074 to 2171; the next slot starts at 2074 + 98 = 2172.
        /// </summary>
        public static string aL() { return dir[74] ?? dis(74, 2074, 98); }
        public static string al() { return dir[75] ?? dis(75, 2172, 11); }
        public static string aM() { return dir[76] ?? dis(76, 2183, 15); }
        public static string am() { return dir[77] ?? dis(77, 2198, 17); }
        public static string aN() { return dir[78] ?? dis(78, 2215, 13); }
        public static string an() { return dir[79] ?? dis(79, 2228, 20); }
        public static string aO() { return dir[80] ?? dis(80, 2248, 13); }
        public static string ao() { return dir[81] ?? dis(81, 2261, 10); }
        public static string aP() { return dir[82] ?? dis(82, 2271, 14); }
        public static string ap() { return dir[83] ?? dis(83, 2285, 5); }
        public static string aQ() { return dir[84] ?? dis(84, 2290, 50); }
        public static string aq() { return dir[85] ?? dis(85, 2340, 11); }
        /// <summary>
        /// Single-byte slice at 2351. One byte decodes to one character only when it is below 0x80;
        /// on its own, any higher byte is not valid UTF-8 and comes back as U+FFFD.
        /// </summary>
        public static string aR() { return dir[86] ?? dis(86, 2351, 1); }
        /// <summary>
        /// Reads 68 bytes starting right after the one-byte slot: 2351 + 1 = 2352, ending at 2419.
        /// </summary>
        public static string ar() { return dir[87] ?? dis(87, 2352, 68); }
        public static string aS() { return dir[88] ?? dis(88, 2420, 11); }
        public static string @as() { return dir[89] ?? dis(89, 2431, 12); }
        /// <summary>
        /// Reads 74 bytes, 2443 to 2516; the next slot starts at 2517.
        /// </summary>
        public static string aT() { return dir[90] ?? dis(90, 2443, 74); }
        public static string at() { return dir[91] ?? dis(91, 2517, 15); }
        public static string aU() { return dir[92] ?? dis(92, 2532, 23); }
        public static string au() { return dir[93] ?? dis(93, 2555, 17); }
        public static string aV() { return dir[94] ?? dis(94, 2572, 18); }
        public static string av() { return dir[95] ?? dis(95, 2590, 37); }
        public static string aW() { return dir[96] ?? dis(96, 2627, 36); }
        public static string aw() { return dir[97] ?? dis(97, 2663, 25); }
        public static string aX() { return dir[98] ?? dis(98, 2688, 11); }
        public static string ax() { return dir[99] ?? dis(99, 2699, 13); }
        public static string aY() { return dir[100] ?? dis(100, 2712, 43); }
        /// <summary>
        /// Another one-byte slice, at 2755, directly after the 43 bytes of the previous slot (2712
        /// + 43 = 2755).
        /// </summary>
        public static string ay() { return dir[101] ?? dis(101, 2755, 1); }
        public static string aZ() { return dir[102] ?? dis(102, 2756, 38); }
        public static string az() { return dir[103] ?? dis(103, 2794, 14); }
        /// <summary>
        /// Starts the B block at index 104 = 2 × 52. The blocks run with no prefix, then a, B, b,
        /// C, c, D and d, and each holds 52 slots except the last.
        /// </summary>
        public static string BA() { return dir[104] ?? dis(104, 2808, 33); }
        public static string Ba() { return dir[105] ?? dis(105, 2841, 8); }
        public static string BB() { return dir[106] ?? dis(106, 2849, 10); }
        public static string Bb() { return dir[107] ?? dis(107, 2859, 10); }
        public static string BC() { return dir[108] ?? dis(108, 2869, 22); }
        public static string Bc() { return dir[109] ?? dis(109, 2891, 13); }
        public static string BD() { return dir[110] ?? dis(110, 2904, 19); }
        public static string Bd() { return dir[111] ?? dis(111, 2923, 23); }
        public static string BE() { return dir[112] ?? dis(112, 2946, 12); }
        public static string Be() { return dir[113] ?? dis(113, 2958, 27); }
        public static string BF() { return dir[114] ?? dis(114, 2985, 48); }
        public static string Bf() { return dir[115] ?? dis(115, 3033, 9); }
        public static string BG() { return dir[116] ?? dis(116, 3042, 25); }
        public static string Bg() { return dir[117] ?? dis(117, 3067, 15); }
        public static string BH() { return dir[118] ?? dis(118, 3082, 24); }
        public static string Bh() { return dir[119] ?? dis(119, 3106, 29); }
        public static string BI() { return dir[120] ?? dis(120, 3135, 24); }
        public static string Bi() { return dir[121] ?? dis(121, 3159, 18); }
        public static string BJ() { return dir[122] ?? dis(122, 3177, 29); }
        public static string Bj() { return dir[123] ?? dis(123, 3206, 17); }
        public static string BK() { return dir[124] ?? dis(124, 3223, 30); }
        public static string Bk() { return dir[125] ?? dis(125, 3253, 45); }
        public static string BL() { return dir[126] ?? dis(126, 3298, 42); }
        public static string Bl() { return dir[127] ?? dis(127, 3340, 14); }
        public static string BM() { return dir[128] ?? dis(128, 3354, 23); }
        public static string Bm() { return dir[129] ?? dis(129, 3377, 7); }
        public static string BN() { return dir[130] ?? dis(130, 3384, 53); }
        public static string Bn() { return dir[131] ?? dis(131, 3437, 21); }
        /// <summary>
        /// Reads 63 bytes, 3458 to 3520, the longest slice in the B block.
        /// </summary>
        public static string BO() { return dir[132] ?? dis(132, 3458, 63); }
        public static string Bo() { return dir[133] ?? dis(133, 3521, 18); }
        public static string BP() { return dir[134] ?? dis(134, 3539, 23); }
        public static string Bp() { return dir[135] ?? dis(135, 3562, 15); }
        public static string BQ() { return dir[136] ?? dis(136, 3577, 15); }
        public static string Bq() { return dir[137] ?? dis(137, 3592, 17); }
        public static string BR() { return dir[138] ?? dis(138, 3609, 23); }
        public static string Br() { return dir[139] ?? dis(139, 3632, 18); }
        public static string BS() { return dir[140] ?? dis(140, 3650, 19); }
        public static string Bs() { return dir[141] ?? dis(141, 3669, 16); }
        public static string BT() { return dir[142] ?? dis(142, 3685, 18); }
        public static string Bt() { return dir[143] ?? dis(143, 3703, 27); }
        public static string BU() { return dir[144] ?? dis(144, 3730, 12); }
        public static string Bu() { return dir[145] ?? dis(145, 3742, 27); }
        public static string BV() { return dir[146] ?? dis(146, 3769, 12); }
        public static string Bv() { return dir[147] ?? dis(147, 3781, 15); }
        public static string BW() { return dir[148] ?? dis(148, 3796, 11); }
        public static string Bw() { return dir[149] ?? dis(149, 3807, 50); }
        public static string BX() { return dir[150] ?? dis(150, 3857, 13); }
        public static string Bx() { return dir[151] ?? dis(151, 3870, 21); }
        public static string BY() { return dir[152] ?? dis(152, 3891, 32); }
        public static string By() { return dir[153] ?? dis(153, 3923, 34); }
        public static string BZ() { return dir[154] ?? dis(154, 3957, 16); }
        public static string Bz() { return dir[155] ?? dis(155, 3973, 19); }
        /// <summary>
        /// Starts the b block at index 156 = 3 × 52; it reads 7 bytes, 3992 to 3998.
        /// </summary>
        public static string bA() { return dir[156] ?? dis(156, 3992, 7); }
        /// <summary>
        /// Two-byte slice, 3999 and 4000, which returns between one and two characters depending on
        /// whether the bytes form one UTF-8 sequence.
        /// </summary>
        public static string ba() { return dir[157] ?? dis(157, 3999, 2); }
        /// <summary>
        /// Reads 83 bytes, 4001 to 4083, and the next slot then reads 85 more, so 4001 + 83 + 85 =
        /// 4169 is where the short 4-, 5- and 3-byte slices begin.
        /// </summary>
        public static string bB() { return dir[158] ?? dis(158, 4001, 83); }
        public static string bb() { return dir[159] ?? dis(159, 4084, 85); }
        public static string bC() { return dir[160] ?? dis(160, 4169, 4); }
        public static string bc() { return dir[161] ?? dis(161, 4173, 5); }
        public static string bD() { return dir[162] ?? dis(162, 4178, 3); }
        public static string bd() { return dir[163] ?? dis(163, 4181, 7); }
        public static string bE() { return dir[164] ?? dis(164, 4188, 10); }
        public static string be() { return dir[165] ?? dis(165, 4198, 40); }
        public static string bF() { return dir[166] ?? dis(166, 4238, 76); }
        public static string bf() { return dir[167] ?? dis(167, 4314, 59); }
        /// <summary>
        /// Two long slices back to back: 4373 + 191 = 4564, where the next slot starts, and its 190
        /// bytes end at byte 4753.
        /// </summary>
        public static string bG() { return dir[168] ?? dis(168, 4373, 191); }
        public static string bg() { return dir[169] ?? dis(169, 4564, 190); }
        public static string bH() { return dir[170] ?? dis(170, 4754, 27); }
        public static string bh() { return dir[171] ?? dis(171, 4781, 32); }
        public static string bI() { return dir[172] ?? dis(172, 4813, 34); }
        public static string bi() { return dir[173] ?? dis(173, 4847, 40); }
        public static string bJ() { return dir[174] ?? dis(174, 4887, 31); }
        public static string bj() { return dir[175] ?? dis(175, 4918, 28); }
        public static string bK() { return dir[176] ?? dis(176, 4946, 18); }
        public static string bk() { return dir[177] ?? dis(177, 4964, 29); }
        public static string bL() { return dir[178] ?? dis(178, 4993, 30); }
        public static string bl() { return dir[179] ?? dis(179, 5023, 14); }
        public static string bM() { return dir[180] ?? dis(180, 5037, 21); }
        public static string bm() { return dir[181] ?? dis(181, 5058, 10); }
        public static string bN() { return dir[182] ?? dis(182, 5068, 12); }
        public static string bn() { return dir[183] ?? dis(183, 5080, 10); }
        public static string bO() { return dir[184] ?? dis(184, 5090, 8); }
        public static string bo() { return dir[185] ?? dis(185, 5098, 10); }
        public static string bP() { return dir[186] ?? dis(186, 5108, 7); }
        public static string bp() { return dir[187] ?? dis(187, 5115, 5); }
        public static string bQ() { return dir[188] ?? dis(188, 5120, 18); }
        public static string bq() { return dir[189] ?? dis(189, 5138, 15); }
        public static string bR() { return dir[190] ?? dis(190, 5153, 19); }
        public static string br() { return dir[191] ?? dis(191, 5172, 17); }
        public static string bS() { return dir[192] ?? dis(192, 5189, 12); }
        public static string bs() { return dir[193] ?? dis(193, 5201, 17); }
        public static string bT() { return dir[194] ?? dis(194, 5218, 12); }
        public static string bt() { return dir[195] ?? dis(195, 5230, 20); }
        public static string bU() { return dir[196] ?? dis(196, 5250, 22); }
        public static string bu() { return dir[197] ?? dis(197, 5272, 20); }
        public static string bV() { return dir[198] ?? dis(198, 5292, 20); }
        public static string bv() { return dir[199] ?? dis(199, 5312, 11); }
        public static string bW() { return dir[200] ?? dis(200, 5323, 5); }
        public static string bw() { return dir[201] ?? dis(201, 5328, 19); }
        public static string bX() { return dir[202] ?? dis(202, 5347, 3); }
        public static string bx() { return dir[203] ?? dis(203, 5350, 9); }
        public static string bY() { return dir[204] ?? dis(204, 5359, 5); }
        public static string by() { return dir[205] ?? dis(205, 5364, 13); }
        public static string bZ() { return dir[206] ?? dis(206, 5377, 9); }
        public static string bz() { return dir[207] ?? dis(207, 5386, 13); }
        /// <summary>
        /// Starts the C block at index 208 = 4 × 52, reading 9 bytes from 5399.
        /// </summary>
        public static string CA() { return dir[208] ?? dis(208, 5399, 9); }
        public static string Ca() { return dir[209] ?? dis(209, 5408, 10); }
        public static string CB() { return dir[210] ?? dis(210, 5418, 6); }
        public static string Cb() { return dir[211] ?? dis(211, 5424, 18); }
        public static string CC() { return dir[212] ?? dis(212, 5442, 14); }
        public static string Cc() { return dir[213] ?? dis(213, 5456, 11); }
        public static string CD() { return dir[214] ?? dis(214, 5467, 7); }
        public static string Cd() { return dir[215] ?? dis(215, 5474, 12); }
        public static string CE() { return dir[216] ?? dis(216, 5486, 8); }
        public static string Ce() { return dir[217] ?? dis(217, 5494, 15); }
        public static string CF() { return dir[218] ?? dis(218, 5509, 15); }
        public static string Cf() { return dir[219] ?? dis(219, 5524, 15); }
        public static string CG() { return dir[220] ?? dis(220, 5539, 11); }
        public static string Cg() { return dir[221] ?? dis(221, 5550, 19); }
        public static string CH() { return dir[222] ?? dis(222, 5569, 16); }
        public static string Ch() { return dir[223] ?? dis(223, 5585, 6); }
        /// <summary>
        /// Reads 4 bytes, 5591 to 5594; cached strings of any length are stored the same way, so a
        /// short slot costs one decode just as a long one does.
        /// </summary>
        public static string CI() { return dir[224] ?? dis(224, 5591, 4); }
        public static string Ci() { return dir[225] ?? dis(225, 5595, 15); }
        public static string CJ() { return dir[226] ?? dis(226, 5610, 11); }
        public static string Cj() { return dir[227] ?? dis(227, 5621, 14); }
        public static string CK() { return dir[228] ?? dis(228, 5635, 10); }
        public static string Ck() { return dir[229] ?? dis(229, 5645, 19); }
        public static string CL() { return dir[230] ?? dis(230, 5664, 13); }
        public static string Cl() { return dir[231] ?? dis(231, 5677, 11); }
        public static string CM() { return dir[232] ?? dis(232, 5688, 13); }
        public static string Cm() { return dir[233] ?? dis(233, 5701, 11); }
        public static string CN() { return dir[234] ?? dis(234, 5712, 22); }
        public static string Cn() { return dir[235] ?? dis(235, 5734, 14); }
        public static string CO() { return dir[236] ?? dis(236, 5748, 20); }
        public static string Co() { return dir[237] ?? dis(237, 5768, 25); }
        public static string CP() { return dir[238] ?? dis(238, 5793, 25); }
        public static string Cp() { return dir[239] ?? dis(239, 5818, 20); }
        public static string CQ() { return dir[240] ?? dis(240, 5838, 27); }
        public static string Cq() { return dir[241] ?? dis(241, 5865, 19); }
        public static string CR() { return dir[242] ?? dis(242, 5884, 29); }
        public static string Cr() { return dir[243] ?? dis(243, 5913, 21); }
        public static string CS() { return dir[244] ?? dis(244, 5934, 8); }
        public static string Cs() { return dir[245] ?? dis(245, 5942, 6); }
        public static string CT() { return dir[246] ?? dis(246, 5948, 24); }
        public static string Ct() { return dir[247] ?? dis(247, 5972, 21); }
        public static string CU() { return dir[248] ?? dis(248, 5993, 19); }
        public static string Cu() { return dir[249] ?? dis(249, 6012, 12); }
        public static string CV() { return dir[250] ?? dis(250, 6024, 25); }
        public static string Cv() { return dir[251] ?? dis(251, 6049, 22); }
        public static string CW() { return dir[252] ?? dis(252, 6071, 13); }
        public static string Cw() { return dir[253] ?? dis(253, 6084, 13); }
        public static string CX() { return dir[254] ?? dis(254, 6097, 23); }
        public static string Cx() { return dir[255] ?? dis(255, 6120, 29); }
        public static string CY() { return dir[256] ?? dis(256, 6149, 20); }
        public static string Cy() { return dir[257] ?? dis(257, 6169, 31); }
        public static string CZ() { return dir[258] ?? dis(258, 6200, 18); }
        public static string Cz() { return dir[259] ?? dis(259, 6218, 19); }
        /// <summary>
        /// Starts the c block at index 260 = 5 × 52, reading 18 bytes, 6237 to 6254.
        /// </summary>
        public static string cA() { return dir[260] ?? dis(260, 6237, 18); }
        public static string ca() { return dir[261] ?? dis(261, 6255, 14); }
        public static string cB() { return dir[262] ?? dis(262, 6269, 19); }
        public static string cb() { return dir[263] ?? dis(263, 6288, 14); }
        public static string cC() { return dir[264] ?? dis(264, 6302, 21); }
        public static string cc() { return dir[265] ?? dis(265, 6323, 13); }
        public static string cD() { return dir[266] ?? dis(266, 6336, 23); }
        public static string cd() { return dir[267] ?? dis(267, 6359, 13); }
        public static string cE() { return dir[268] ?? dis(268, 6372, 20); }
        public static string ce() { return dir[269] ?? dis(269, 6392, 18); }
        public static string cF() { return dir[270] ?? dis(270, 6410, 12); }
        public static string cf() { return dir[271] ?? dis(271, 6422, 24); }
        public static string cG() { return dir[272] ?? dis(272, 6446, 22); }
        public static string cg() { return dir[273] ?? dis(273, 6468, 25); }
        public static string cH() { return dir[274] ?? dis(274, 6493, 28); }
        public static string ch() { return dir[275] ?? dis(275, 6521, 22); }
        public static string cI() { return dir[276] ?? dis(276, 6543, 31); }
        public static string ci() { return dir[277] ?? dis(277, 6574, 29); }
        public static string cJ() { return dir[278] ?? dis(278, 6603, 20); }
        public static string cj() { return dir[279] ?? dis(279, 6623, 18); }
        public static string cK() { return dir[280] ?? dis(280, 6641, 14); }
        public static string ck() { return dir[281] ?? dis(281, 6655, 15); }
        public static string cL() { return dir[282] ?? dis(282, 6670, 12); }
        public static string cl() { return dir[283] ?? dis(283, 6682, 19); }
        public static string cM() { return dir[284] ?? dis(284, 6701, 13); }
        public static string cm() { return dir[285] ?? dis(285, 6714, 9); }
        public static string cN() { return dir[286] ?? dis(286, 6723, 16); }
        public static string cn() { return dir[287] ?? dis(287, 6739, 9); }
        public static string cO() { return dir[288] ?? dis(288, 6748, 22); }
        public static string co() { return dir[289] ?? dis(289, 6770, 15); }
        public static string cP() { return dir[290] ?? dis(290, 6785, 20); }
        /// <summary>
        /// Reads 34 bytes, 6805 to 6838, the longest slice in the c block.
        /// </summary>
        public static string cp() { return dir[291] ?? dis(291, 6805, 34); }
        public static string cQ() { return dir[292] ?? dis(292, 6839, 24); }
        public static string cq() { return dir[293] ?? dis(293, 6863, 31); }
        public static string cR() { return dir[294] ?? dis(294, 6894, 21); }
        public static string cr() { return dir[295] ?? dis(295, 6915, 33); }
        public static string cS() { return dir[296] ?? dis(296, 6948, 18); }
        public static string cs() { return dir[297] ?? dis(297, 6966, 20); }
        public static string cT() { return dir[298] ?? dis(298, 6986, 31); }
        public static string ct() { return dir[299] ?? dis(299, 7017, 13); }
        public static string cU() { return dir[300] ?? dis(300, 7030, 30); }
        public static string cu() { return dir[301] ?? dis(301, 7060, 13); }
        public static string cV() { return dir[302] ?? dis(302, 7073, 24); }
        public static string cv() { return dir[303] ?? dis(303, 7097, 21); }
        public static string cW() { return dir[304] ?? dis(304, 7118, 21); }
        public static string cw() { return dir[305] ?? dis(305, 7139, 18); }
        public static string cX() { return dir[306] ?? dis(306, 7157, 22); }
        public static string cx() { return dir[307] ?? dis(307, 7179, 17); }
        public static string cY() { return dir[308] ?? dis(308, 7196, 19); }
        public static string cy() { return dir[309] ?? dis(309, 7215, 23); }
        public static string cZ() { return dir[310] ?? dis(310, 7238, 19); }
        public static string cz() { return dir[311] ?? dis(311, 7257, 19); }
        /// <summary>
        /// Starts the D block at index 312 = 6 × 52, reading 15 bytes from 7276.
        /// </summary>
        public static string DA() { return dir[312] ?? dis(312, 7276, 15); }
        public static string Da() { return dir[313] ?? dis(313, 7291, 13); }
        public static string DB() { return dir[314] ?? dis(314, 7304, 9); }
        public static string Db() { return dir[315] ?? dis(315, 7313, 19); }
        public static string DC() { return dir[316] ?? dis(316, 7332, 16); }
        public static string Dc() { return dir[317] ?? dis(317, 7348, 12); }
        public static string DD() { return dir[318] ?? dis(318, 7360, 15); }
        public static string Dd() { return dir[319] ?? dis(319, 7375, 8); }
        public static string DE() { return dir[320] ?? dis(320, 7383, 17); }
        public static string De() { return dir[321] ?? dis(321, 7400, 13); }
        public static string DF() { return dir[322] ?? dis(322, 7413, 14); }
        public static string Df() { return dir[323] ?? dis(323, 7427, 10); }
        public static string DG() { return dir[324] ?? dis(324, 7437, 19); }
        public static string Dg() { return dir[325] ?? dis(325, 7456, 22); }
        public static string DH() { return dir[326] ?? dis(326, 7478, 11); }
        public static string Dh() { return dir[327] ?? dis(327, 7489, 22); }
        public static string DI() { return dir[328] ?? dis(328, 7511, 11); }
        public static string Di() { return dir[329] ?? dis(329, 7522, 19); }
        public static string DJ() { return dir[330] ?? dis(330, 7541, 8); }
        public static string Dj() { return dir[331] ?? dis(331, 7549, 19); }
        public static string DK() { return dir[332] ?? dis(332, 7568, 26); }
        public static string Dk() { return dir[333] ?? dis(333, 7594, 15); }
        public static string DL() { return dir[334] ?? dis(334, 7609, 15); }
        public static string Dl() { return dir[335] ?? dis(335, 7624, 11); }
        public static string DM() { return dir[336] ?? dis(336, 7635, 18); }
        public static string Dm() { return dir[337] ?? dis(337, 7653, 14); }
        public static string DN() { return dir[338] ?? dis(338, 7667, 7); }
        public static string Dn() { return dir[339] ?? dis(339, 7674, 5); }
        /// <summary>
        /// C# is case-sensitive, so neither DO nor Do collides with the keyword do, and neither
        /// needs an @ prefix. DO reads slot 340, 23 bytes from 7679.
        /// </summary>
        public static string DO() { return dir[340] ?? dis(340, 7679, 23); }
        public static string Do() { return dir[341] ?? dis(341, 7702, 18); }
        public static string DP() { return dir[342] ?? dis(342, 7720, 21); }
        public static string Dp() { return dir[343] ?? dis(343, 7741, 15); }
        public static string DQ() { return dir[344] ?? dis(344, 7756, 19); }
        public static string Dq() { return dir[345] ?? dis(345, 7775, 10); }
        public static string DR() { return dir[346] ?? dis(346, 7785, 12); }
        public static string Dr() { return dir[347] ?? dis(347, 7797, 15); }
        public static string DS() { return dir[348] ?? dis(348, 7812, 14); }
        public static string Ds() { return dir[349] ?? dis(349, 7826, 20); }
        public static string DT() { return dir[350] ?? dis(350, 7846, 20); }
        public static string Dt() { return dir[351] ?? dis(351, 7866, 15); }
        public static string DU() { return dir[352] ?? dis(352, 7881, 12); }
        public static string Du() { return dir[353] ?? dis(353, 7893, 21); }
        public static string DV() { return dir[354] ?? dis(354, 7914, 7); }
        public static string Dv() { return dir[355] ?? dis(355, 7921, 19); }
        public static string DW() { return dir[356] ?? dis(356, 7940, 7); }
        public static string Dw() { return dir[357] ?? dis(357, 7947, 7); }
        public static string DX() { return dir[358] ?? dis(358, 7954, 9); }
        public static string Dx() { return dir[359] ?? dis(359, 7963, 6); }
        /// <summary>
        /// The end of the table is made of short slices of 6 to 9 bytes: 7969 + 6 = 7975, 7975 + 6
        /// = 7981, and so on up to 8002.
        /// </summary>
        public static string DY() { return dir[360] ?? dis(360, 7969, 6); }
        public static string Dy() { return dir[361] ?? dis(361, 7975, 6); }
        public static string DZ() { return dir[362] ?? dis(362, 7981, 9); }
        public static string Dz() { return dir[363] ?? dis(363, 7990, 6); }
        /// <summary>
        /// Starts the last block at index 364 = 7 × 52. It holds only ten accessors, dA through de
        /// at indexes 364 to 373, which is why dir has exactly 374 slots.
        /// </summary>
        public static string dA() { return dir[364] ?? dis(364, 7996, 6); }
        public static string da() { return dir[365] ?? dis(365, 8002, 18); }
        public static string dB() { return dir[366] ?? dis(366, 8020, 8); }
        public static string db() { return dir[367] ?? dis(367, 8028, 9); }
        public static string dC() { return dir[368] ?? dis(368, 8037, 6); }
        public static string dc() { return dir[369] ?? dis(369, 8043, 20); }
        /// <summary>
        /// Reads 20 bytes, 8063 to 8082; the remaining three slots take 6, 7 and 7 bytes.
        /// </summary>
        public static string dD() { return dir[370] ?? dis(370, 8063, 20); }
        public static string dd() { return dir[371] ?? dis(371, 8083, 6); }
        public static string dE() { return dir[372] ?? dis(372, 8089, 7); }
        /// <summary>
        /// Final slot: offset 8096 plus length 7 gives 8103, the smallest diq length at which every
        /// accessor succeeds. An entry appended after it would take index 374 and offset 8103, and
        /// dir would have to grow by one.
        /// </summary>
        public static string de() { return dir[373] ?? dis(373, 8096, 7); }
    }
}
