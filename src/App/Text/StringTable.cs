using System.Runtime.InteropServices;

namespace App.Text
{
	/// <summary>
	/// LayoutKind.Auto lets the runtime order fields as it likes; this class has only static
	/// fields, so no instance layout depends on it.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class StringTable
	{
		/// <summary>
		/// Holds the plain UTF-8 bytes once the static constructor has run. Every entry is a
		/// contiguous range in this array, so the ranges have to stay in order. Each offset must
		/// equal the previous offset plus the previous length.
		/// </summary>
		internal static byte[] EncodedData;

		/// <summary>
		/// One slot per accessor, indexed by the accessor's number. A null slot means "not decoded
		/// yet", so an entry that decodes to a string is never re-read from the bytes.
		/// </summary>
		internal static string[] CachedStrings;

		/// <summary>
		/// Decodes one range and stores it in the given slot before returning it. The index must be
		/// within CachedStrings (0 to 283), and offset plus length must not run past the end of
		/// EncodedData, or an exception is thrown.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// Length here is a count of bytes, not characters. A range that holds multi-byte UTF-8
			// sequences gives a string shorter than its byte length. A range that splits a
			// sequence yields replacement characters instead of throwing.
			string text = System.Text.Encoding.UTF8.GetString(EncodedData, offset, length);
			// The slot is written after decoding. If two threads ask for the same entry at once,
			// both may decode and both store strings with the same content, and the last write
			// wins.
			CachedStrings[index] = text;
			return text;
		}

		/// <summary>
		/// Entry 0 starts the block at offset 0 and spans 30 bytes, so entry 1 must start at 30.
		/// </summary>
		public static string GetString0()
		{
			// The ?? operator falls through to Decode only while the slot is null. After the first
			// call, this returns the cached instance.
			return CachedStrings[0] ?? Decode(0, 0, 30);
		}

		/// <summary>
		/// Offset 30 follows from entry 0 (0 + 30). The next entry starts at 30 + 15 = 45.
		/// </summary>
		public static string GetString1()
		{
			return CachedStrings[1] ?? Decode(1, 30, 15);
		}

		/// <summary>
		/// 45 + 22 = 67, which is where entry 3 begins.
		/// </summary>
		public static string GetString2()
		{
			return CachedStrings[2] ?? Decode(2, 45, 22);
		}

		/// <summary>
		/// 67 + 30 = 97. Every accessor follows the same pattern, and each offset is the running
		/// sum of all earlier lengths.
		/// </summary>
		public static string GetString3()
		{
			return CachedStrings[3] ?? Decode(3, 67, 30);
		}

		/// <summary>
		/// A 6-byte entry. 97 + 6 = 103 is the start of entry 5.
		/// </summary>
		public static string GetString4()
		{
			return CachedStrings[4] ?? Decode(4, 97, 6);
		}

		public static string GetString5()
		{
			return CachedStrings[5] ?? Decode(5, 103, 25);
		}

		public static string GetString6()
		{
			return CachedStrings[6] ?? Decode(6, 128, 18);
		}

		public static string GetString7()
		{
			return CachedStrings[7] ?? Decode(7, 146, 21);
		}

		public static string GetString8()
		{
			return CachedStrings[8] ?? Decode(8, 167, 14);
		}

		public static string GetString9()
		{
			return CachedStrings[9] ?? Decode(9, 181, 8);
		}

		public static string GetString10()
		{
			return CachedStrings[10] ?? Decode(10, 189, 9);
		}

		public static string GetString11()
		{
			return CachedStrings[11] ?? Decode(11, 198, 12);
		}

		public static string GetString12()
		{
			return CachedStrings[12] ?? Decode(12, 210, 10);
		}

		public static string GetString13()
		{
			return CachedStrings[13] ?? Decode(13, 220, 15);
		}

		/// <summary>
		/// A 3-byte entry. Short ranges like this still go through the same caching path.
		/// </summary>
		public static string GetString14()
		{
			return CachedStrings[14] ?? Decode(14, 235, 3);
		}

		public static string GetString15()
		{
			return CachedStrings[15] ?? Decode(15, 238, 3);
		}

		public static string GetString16()
		{
			return CachedStrings[16] ?? Decode(16, 241, 18);
		}

		public static string GetString17()
		{
			return CachedStrings[17] ?? Decode(17, 259, 14);
		}

		public static string GetString18()
		{
			return CachedStrings[18] ?? Decode(18, 273, 17);
		}

		public static string GetString19()
		{
			return CachedStrings[19] ?? Decode(19, 290, 15);
		}

		public static string GetString20()
		{
			return CachedStrings[20] ?? Decode(20, 305, 6);
		}

		public static string GetString21()
		{
			return CachedStrings[21] ?? Decode(21, 311, 14);
		}

		public static string GetString22()
		{
			return CachedStrings[22] ?? Decode(22, 325, 7);
		}

		public static string GetString23()
		{
			return CachedStrings[23] ?? Decode(23, 332, 10);
		}

		public static string GetString24()
		{
			return CachedStrings[24] ?? Decode(24, 342, 6);
		}

		public static string GetString25()
		{
			return CachedStrings[25] ?? Decode(25, 348, 9);
		}

		public static string GetString26()
		{
			return CachedStrings[26] ?? Decode(26, 357, 22);
		}

		public static string GetString27()
		{
			return CachedStrings[27] ?? Decode(27, 379, 25);
		}

		public static string GetString28()
		{
			return CachedStrings[28] ?? Decode(28, 404, 12);
		}

		public static string GetString29()
		{
			return CachedStrings[29] ?? Decode(29, 416, 20);
		}

		public static string GetString30()
		{
			return CachedStrings[30] ?? Decode(30, 436, 21);
		}

		public static string GetString31()
		{
			return CachedStrings[31] ?? Decode(31, 457, 15);
		}

		public static string GetString32()
		{
			return CachedStrings[32] ?? Decode(32, 472, 15);
		}

		public static string GetString33()
		{
			return CachedStrings[33] ?? Decode(33, 487, 21);
		}

		public static string GetString34()
		{
			return CachedStrings[34] ?? Decode(34, 508, 7);
		}

		public static string GetString35()
		{
			return CachedStrings[35] ?? Decode(35, 515, 16);
		}

		public static string GetString36()
		{
			return CachedStrings[36] ?? Decode(36, 531, 5);
		}

		public static string GetString37()
		{
			return CachedStrings[37] ?? Decode(37, 536, 8);
		}

		public static string GetString38()
		{
			return CachedStrings[38] ?? Decode(38, 544, 12);
		}

		public static string GetString39()
		{
			return CachedStrings[39] ?? Decode(39, 556, 13);
		}

		public static string GetString40()
		{
			return CachedStrings[40] ?? Decode(40, 569, 10);
		}

		public static string GetString41()
		{
			return CachedStrings[41] ?? Decode(41, 579, 9);
		}

		public static string GetString42()
		{
			return CachedStrings[42] ?? Decode(42, 588, 10);
		}

		public static string GetString43()
		{
			return CachedStrings[43] ?? Decode(43, 598, 8);
		}

		public static string GetString44()
		{
			return CachedStrings[44] ?? Decode(44, 606, 19);
		}

		public static string GetString45()
		{
			return CachedStrings[45] ?? Decode(45, 625, 19);
		}

		public static string GetString46()
		{
			return CachedStrings[46] ?? Decode(46, 644, 15);
		}

		public static string GetString47()
		{
			return CachedStrings[47] ?? Decode(47, 659, 18);
		}

		public static string GetString48()
		{
			return CachedStrings[48] ?? Decode(48, 677, 16);
		}

		public static string GetString49()
		{
			return CachedStrings[49] ?? Decode(49, 693, 20);
		}

		public static string GetString50()
		{
			return CachedStrings[50] ?? Decode(50, 713, 11);
		}

		public static string GetString51()
		{
			return CachedStrings[51] ?? Decode(51, 724, 14);
		}

		public static string GetString52()
		{
			return CachedStrings[52] ?? Decode(52, 738, 11);
		}

		public static string GetString53()
		{
			return CachedStrings[53] ?? Decode(53, 749, 9);
		}

		public static string GetString54()
		{
			return CachedStrings[54] ?? Decode(54, 758, 11);
		}

		public static string GetString55()
		{
			return CachedStrings[55] ?? Decode(55, 769, 19);
		}

		public static string GetString56()
		{
			return CachedStrings[56] ?? Decode(56, 788, 15);
		}

		public static string GetString57()
		{
			return CachedStrings[57] ?? Decode(57, 803, 16);
		}

		public static string GetString58()
		{
			return CachedStrings[58] ?? Decode(58, 819, 19);
		}

		public static string GetString59()
		{
			return CachedStrings[59] ?? Decode(59, 838, 19);
		}

		public static string GetString60()
		{
			return CachedStrings[60] ?? Decode(60, 857, 18);
		}

		public static string GetString61()
		{
			return CachedStrings[61] ?? Decode(61, 875, 19);
		}

		public static string GetString62()
		{
			return CachedStrings[62] ?? Decode(62, 894, 13);
		}

		public static string GetString63()
		{
			return CachedStrings[63] ?? Decode(63, 907, 11);
		}

		public static string GetString64()
		{
			return CachedStrings[64] ?? Decode(64, 918, 11);
		}

		public static string GetString65()
		{
			return CachedStrings[65] ?? Decode(65, 929, 21);
		}

		/// <summary>
		/// This range is much longer than its neighbours: 950 + 72 = 1022, the start of entry 67.
		/// </summary>
		public static string GetString66()
		{
			return CachedStrings[66] ?? Decode(66, 950, 72);
		}

		public static string GetString67()
		{
			return CachedStrings[67] ?? Decode(67, 1022, 92);
		}

		/// <summary>
		/// Entries 68 and 69 both span 131 bytes: 1114 + 131 = 1245 and 1245 + 131 = 1376.
		/// </summary>
		public static string GetString68()
		{
			return CachedStrings[68] ?? Decode(68, 1114, 131);
		}

		public static string GetString69()
		{
			return CachedStrings[69] ?? Decode(69, 1245, 131);
		}

		public static string GetString70()
		{
			return CachedStrings[70] ?? Decode(70, 1376, 13);
		}

		public static string GetString71()
		{
			return CachedStrings[71] ?? Decode(71, 1389, 12);
		}

		public static string GetString72()
		{
			return CachedStrings[72] ?? Decode(72, 1401, 10);
		}

		public static string GetString73()
		{
			return CachedStrings[73] ?? Decode(73, 1411, 11);
		}

		public static string GetString74()
		{
			return CachedStrings[74] ?? Decode(74, 1422, 12);
		}

		public static string GetString75()
		{
			return CachedStrings[75] ?? Decode(75, 1434, 10);
		}

		public static string GetString76()
		{
			return CachedStrings[76] ?? Decode(76, 1444, 10);
		}

		/// <summary>
		/// A single-byte range, 1454 to 1455. The resulting string holds one character only if that
		/// byte is a one-byte UTF-8 sequence.
		/// </summary>
		public static string GetString77()
		{
			return CachedStrings[77] ?? Decode(77, 1454, 1);
		}

		public static string GetString78()
		{
			return CachedStrings[78] ?? Decode(78, 1455, 7);
		}

		public static string GetString79()
		{
			return CachedStrings[79] ?? Decode(79, 1462, 7);
		}

		public static string GetString80()
		{
			return CachedStrings[80] ?? Decode(80, 1469, 17);
		}

		public static string GetString81()
		{
			return CachedStrings[81] ?? Decode(81, 1486, 28);
		}

		public static string GetString82()
		{
			return CachedStrings[82] ?? Decode(82, 1514, 53);
		}

		public static string GetString83()
		{
			return CachedStrings[83] ?? Decode(83, 1567, 14);
		}

		public static string GetString84()
		{
			return CachedStrings[84] ?? Decode(84, 1581, 14);
		}

		public static string GetString85()
		{
			return CachedStrings[85] ?? Decode(85, 1595, 15);
		}

		public static string GetString86()
		{
			return CachedStrings[86] ?? Decode(86, 1610, 13);
		}

		public static string GetString87()
		{
			return CachedStrings[87] ?? Decode(87, 1623, 13);
		}

		public static string GetString88()
		{
			return CachedStrings[88] ?? Decode(88, 1636, 17);
		}

		public static string GetString89()
		{
			return CachedStrings[89] ?? Decode(89, 1653, 3);
		}

		public static string GetString90()
		{
			return CachedStrings[90] ?? Decode(90, 1656, 16);
		}

		public static string GetString91()
		{
			return CachedStrings[91] ?? Decode(91, 1672, 4);
		}

		public static string GetString92()
		{
			return CachedStrings[92] ?? Decode(92, 1676, 8);
		}

		public static string GetString93()
		{
			return CachedStrings[93] ?? Decode(93, 1684, 3);
		}

		public static string GetString94()
		{
			return CachedStrings[94] ?? Decode(94, 1687, 11);
		}

		public static string GetString95()
		{
			return CachedStrings[95] ?? Decode(95, 1698, 20);
		}

		public static string GetString96()
		{
			return CachedStrings[96] ?? Decode(96, 1718, 12);
		}

		public static string GetString97()
		{
			return CachedStrings[97] ?? Decode(97, 1730, 8);
		}

		public static string GetString98()
		{
			return CachedStrings[98] ?? Decode(98, 1738, 10);
		}

		public static string GetString99()
		{
			return CachedStrings[99] ?? Decode(99, 1748, 7);
		}

		public static string GetString100()
		{
			return CachedStrings[100] ?? Decode(100, 1755, 6);
		}

		public static string GetString101()
		{
			return CachedStrings[101] ?? Decode(101, 1761, 3);
		}

		/// <summary>
		/// Entries 102 and 103 are each one byte long, at 1764 and 1765.
		/// </summary>
		public static string GetString102()
		{
			return CachedStrings[102] ?? Decode(102, 1764, 1);
		}

		public static string GetString103()
		{
			return CachedStrings[103] ?? Decode(103, 1765, 1);
		}

		public static string GetString104()
		{
			return CachedStrings[104] ?? Decode(104, 1766, 5);
		}

		public static string GetString105()
		{
			return CachedStrings[105] ?? Decode(105, 1771, 5);
		}

		public static string GetString106()
		{
			return CachedStrings[106] ?? Decode(106, 1776, 8);
		}

		public static string GetString107()
		{
			return CachedStrings[107] ?? Decode(107, 1784, 13);
		}

		public static string GetString108()
		{
			return CachedStrings[108] ?? Decode(108, 1797, 23);
		}

		public static string GetString109()
		{
			return CachedStrings[109] ?? Decode(109, 1820, 8);
		}

		public static string GetString110()
		{
			return CachedStrings[110] ?? Decode(110, 1828, 4);
		}

		public static string GetString111()
		{
			return CachedStrings[111] ?? Decode(111, 1832, 13);
		}

		public static string GetString112()
		{
			return CachedStrings[112] ?? Decode(112, 1845, 6);
		}

		public static string GetString113()
		{
			return CachedStrings[113] ?? Decode(113, 1851, 54);
		}

		public static string GetString114()
		{
			return CachedStrings[114] ?? Decode(114, 1905, 8);
		}

		public static string GetString115()
		{
			return CachedStrings[115] ?? Decode(115, 1913, 9);
		}

		public static string GetString116()
		{
			return CachedStrings[116] ?? Decode(116, 1922, 7);
		}

		public static string GetString117()
		{
			return CachedStrings[117] ?? Decode(117, 1929, 12);
		}

		public static string GetString118()
		{
			return CachedStrings[118] ?? Decode(118, 1941, 46);
		}

		public static string GetString119()
		{
			return CachedStrings[119] ?? Decode(119, 1987, 11);
		}

		public static string GetString120()
		{
			return CachedStrings[120] ?? Decode(120, 1998, 15);
		}

		public static string GetString121()
		{
			return CachedStrings[121] ?? Decode(121, 2013, 13);
		}

		public static string GetString122()
		{
			return CachedStrings[122] ?? Decode(122, 2026, 6);
		}

		public static string GetString123()
		{
			return CachedStrings[123] ?? Decode(123, 2032, 8);
		}

		public static string GetString124()
		{
			return CachedStrings[124] ?? Decode(124, 2040, 10);
		}

		public static string GetString125()
		{
			return CachedStrings[125] ?? Decode(125, 2050, 53);
		}

		public static string GetString126()
		{
			return CachedStrings[126] ?? Decode(126, 2103, 9);
		}

		public static string GetString127()
		{
			return CachedStrings[127] ?? Decode(127, 2112, 11);
		}

		public static string GetString128()
		{
			return CachedStrings[128] ?? Decode(128, 2123, 17);
		}

		public static string GetString129()
		{
			return CachedStrings[129] ?? Decode(129, 2140, 19);
		}

		public static string GetString130()
		{
			return CachedStrings[130] ?? Decode(130, 2159, 10);
		}

		public static string GetString131()
		{
			return CachedStrings[131] ?? Decode(131, 2169, 14);
		}

		public static string GetString132()
		{
			return CachedStrings[132] ?? Decode(132, 2183, 10);
		}

		public static string GetString133()
		{
			return CachedStrings[133] ?? Decode(133, 2193, 11);
		}

		public static string GetString134()
		{
			return CachedStrings[134] ?? Decode(134, 2204, 7);
		}

		public static string GetString135()
		{
			return CachedStrings[135] ?? Decode(135, 2211, 17);
		}

		public static string GetString136()
		{
			return CachedStrings[136] ?? Decode(136, 2228, 5);
		}

		public static string GetString137()
		{
			return CachedStrings[137] ?? Decode(137, 2233, 30);
		}

		public static string GetString138()
		{
			return CachedStrings[138] ?? Decode(138, 2263, 30);
		}

		public static string GetString139()
		{
			return CachedStrings[139] ?? Decode(139, 2293, 3);
		}

		public static string GetString140()
		{
			return CachedStrings[140] ?? Decode(140, 2296, 26);
		}

		public static string GetString141()
		{
			return CachedStrings[141] ?? Decode(141, 2322, 13);
		}

		public static string GetString142()
		{
			return CachedStrings[142] ?? Decode(142, 2335, 42);
		}

		public static string GetString143()
		{
			return CachedStrings[143] ?? Decode(143, 2377, 13);
		}

		public static string GetString144()
		{
			return CachedStrings[144] ?? Decode(144, 2390, 13);
		}

		public static string GetString145()
		{
			return CachedStrings[145] ?? Decode(145, 2403, 5);
		}

		public static string GetString146()
		{
			return CachedStrings[146] ?? Decode(146, 2408, 19);
		}

		public static string GetString147()
		{
			return CachedStrings[147] ?? Decode(147, 2427, 7);
		}

		public static string GetString148()
		{
			return CachedStrings[148] ?? Decode(148, 2434, 34);
		}

		public static string GetString149()
		{
			return CachedStrings[149] ?? Decode(149, 2468, 19);
		}

		public static string GetString150()
		{
			return CachedStrings[150] ?? Decode(150, 2487, 11);
		}

		public static string GetString151()
		{
			return CachedStrings[151] ?? Decode(151, 2498, 47);
		}

		public static string GetString152()
		{
			return CachedStrings[152] ?? Decode(152, 2545, 17);
		}

		public static string GetString153()
		{
			return CachedStrings[153] ?? Decode(153, 2562, 12);
		}

		public static string GetString154()
		{
			return CachedStrings[154] ?? Decode(154, 2574, 29);
		}

		public static string GetString155()
		{
			return CachedStrings[155] ?? Decode(155, 2603, 11);
		}

		public static string GetString156()
		{
			return CachedStrings[156] ?? Decode(156, 2614, 32);
		}

		public static string GetString157()
		{
			return CachedStrings[157] ?? Decode(157, 2646, 19);
		}

		public static string GetString158()
		{
			return CachedStrings[158] ?? Decode(158, 2665, 10);
		}

		public static string GetString159()
		{
			return CachedStrings[159] ?? Decode(159, 2675, 6);
		}

		public static string GetString160()
		{
			return CachedStrings[160] ?? Decode(160, 2681, 9);
		}

		public static string GetString161()
		{
			return CachedStrings[161] ?? Decode(161, 2690, 4);
		}

		public static string GetString162()
		{
			return CachedStrings[162] ?? Decode(162, 2694, 7);
		}

		public static string GetString163()
		{
			return CachedStrings[163] ?? Decode(163, 2701, 21);
		}

		public static string GetString164()
		{
			return CachedStrings[164] ?? Decode(164, 2722, 37);
		}

		public static string GetString165()
		{
			return CachedStrings[165] ?? Decode(165, 2759, 25);
		}

		public static string GetString166()
		{
			return CachedStrings[166] ?? Decode(166, 2784, 9);
		}

		public static string GetString167()
		{
			return CachedStrings[167] ?? Decode(167, 2793, 8);
		}

		public static string GetString168()
		{
			return CachedStrings[168] ?? Decode(168, 2801, 21);
		}

		public static string GetString169()
		{
			return CachedStrings[169] ?? Decode(169, 2822, 4);
		}

		public static string GetString170()
		{
			return CachedStrings[170] ?? Decode(170, 2826, 10);
		}

		public static string GetString171()
		{
			return CachedStrings[171] ?? Decode(171, 2836, 5);
		}

		public static string GetString172()
		{
			return CachedStrings[172] ?? Decode(172, 2841, 9);
		}

		public static string GetString173()
		{
			return CachedStrings[173] ?? Decode(173, 2850, 8);
		}

		public static string GetString174()
		{
			return CachedStrings[174] ?? Decode(174, 2858, 51);
		}

		public static string GetString175()
		{
			return CachedStrings[175] ?? Decode(175, 2909, 4);
		}

		public static string GetString176()
		{
			return CachedStrings[176] ?? Decode(176, 2913, 62);
		}

		public static string GetString177()
		{
			return CachedStrings[177] ?? Decode(177, 2975, 37);
		}

		/// <summary>
		/// The longest single range in the table: 3012 + 145 = 3157.
		/// </summary>
		public static string GetString178()
		{
			return CachedStrings[178] ?? Decode(178, 3012, 145);
		}

		public static string GetString179()
		{
			return CachedStrings[179] ?? Decode(179, 3157, 10);
		}

		/// <summary>
		/// Entries 180 to 183 are four consecutive 32-byte ranges: 3167, 3199, 3231, 3263.
		/// </summary>
		public static string GetString180()
		{
			return CachedStrings[180] ?? Decode(180, 3167, 32);
		}

		public static string GetString181()
		{
			return CachedStrings[181] ?? Decode(181, 3199, 32);
		}

		public static string GetString182()
		{
			return CachedStrings[182] ?? Decode(182, 3231, 32);
		}

		public static string GetString183()
		{
			return CachedStrings[183] ?? Decode(183, 3263, 32);
		}

		public static string GetString184()
		{
			return CachedStrings[184] ?? Decode(184, 3295, 37);
		}

		public static string GetString185()
		{
			return CachedStrings[185] ?? Decode(185, 3332, 34);
		}

		public static string GetString186()
		{
			return CachedStrings[186] ?? Decode(186, 3366, 35);
		}

		public static string GetString187()
		{
			return CachedStrings[187] ?? Decode(187, 3401, 22);
		}

		public static string GetString188()
		{
			return CachedStrings[188] ?? Decode(188, 3423, 25);
		}

		public static string GetString189()
		{
			return CachedStrings[189] ?? Decode(189, 3448, 22);
		}

		public static string GetString190()
		{
			return CachedStrings[190] ?? Decode(190, 3470, 8);
		}

		public static string GetString191()
		{
			return CachedStrings[191] ?? Decode(191, 3478, 3);
		}

		public static string GetString192()
		{
			return CachedStrings[192] ?? Decode(192, 3481, 5);
		}

		public static string GetString193()
		{
			return CachedStrings[193] ?? Decode(193, 3486, 4);
		}

		public static string GetString194()
		{
			return CachedStrings[194] ?? Decode(194, 3490, 5);
		}

		public static string GetString195()
		{
			return CachedStrings[195] ?? Decode(195, 3495, 20);
		}

		public static string GetString196()
		{
			return CachedStrings[196] ?? Decode(196, 3515, 6);
		}

		public static string GetString197()
		{
			return CachedStrings[197] ?? Decode(197, 3521, 3);
		}

		public static string GetString198()
		{
			return CachedStrings[198] ?? Decode(198, 3524, 1);
		}

		public static string GetString199()
		{
			return CachedStrings[199] ?? Decode(199, 3525, 11);
		}

		public static string GetString200()
		{
			return CachedStrings[200] ?? Decode(200, 3536, 7);
		}

		public static string GetString201()
		{
			return CachedStrings[201] ?? Decode(201, 3543, 6);
		}

		public static string GetString202()
		{
			return CachedStrings[202] ?? Decode(202, 3549, 6);
		}

		public static string GetString203()
		{
			return CachedStrings[203] ?? Decode(203, 3555, 5);
		}

		public static string GetString204()
		{
			return CachedStrings[204] ?? Decode(204, 3560, 5);
		}

		public static string GetString205()
		{
			return CachedStrings[205] ?? Decode(205, 3565, 9);
		}

		public static string GetString206()
		{
			return CachedStrings[206] ?? Decode(206, 3574, 7);
		}

		public static string GetString207()
		{
			return CachedStrings[207] ?? Decode(207, 3581, 17);
		}

		public static string GetString208()
		{
			return CachedStrings[208] ?? Decode(208, 3598, 31);
		}

		public static string GetString209()
		{
			return CachedStrings[209] ?? Decode(209, 3629, 5);
		}

		public static string GetString210()
		{
			return CachedStrings[210] ?? Decode(210, 3634, 8);
		}

		public static string GetString211()
		{
			return CachedStrings[211] ?? Decode(211, 3642, 5);
		}

		public static string GetString212()
		{
			return CachedStrings[212] ?? Decode(212, 3647, 18);
		}

		public static string GetString213()
		{
			return CachedStrings[213] ?? Decode(213, 3665, 5);
		}

		public static string GetString214()
		{
			return CachedStrings[214] ?? Decode(214, 3670, 5);
		}

		public static string GetString215()
		{
			return CachedStrings[215] ?? Decode(215, 3675, 6);
		}

		public static string GetString216()
		{
			return CachedStrings[216] ?? Decode(216, 3681, 12);
		}

		public static string GetString217()
		{
			return CachedStrings[217] ?? Decode(217, 3693, 1);
		}

		public static string GetString218()
		{
			return CachedStrings[218] ?? Decode(218, 3694, 8);
		}

		public static string GetString219()
		{
			return CachedStrings[219] ?? Decode(219, 3702, 6);
		}

		public static string GetString220()
		{
			return CachedStrings[220] ?? Decode(220, 3708, 5);
		}

		public static string GetString221()
		{
			return CachedStrings[221] ?? Decode(221, 3713, 8);
		}

		public static string GetString222()
		{
			return CachedStrings[222] ?? Decode(222, 3721, 8);
		}

		public static string GetString223()
		{
			return CachedStrings[223] ?? Decode(223, 3729, 7);
		}

		public static string GetString224()
		{
			return CachedStrings[224] ?? Decode(224, 3736, 7);
		}

		public static string GetString225()
		{
			return CachedStrings[225] ?? Decode(225, 3743, 15);
		}

		public static string GetString226()
		{
			return CachedStrings[226] ?? Decode(226, 3758, 5);
		}

		public static string GetString227()
		{
			return CachedStrings[227] ?? Decode(227, 3763, 8);
		}

		public static string GetString228()
		{
			return CachedStrings[228] ?? Decode(228, 3771, 4);
		}

		public static string GetString229()
		{
			return CachedStrings[229] ?? Decode(229, 3775, 7);
		}

		public static string GetString230()
		{
			return CachedStrings[230] ?? Decode(230, 3782, 11);
		}

		public static string GetString231()
		{
			return CachedStrings[231] ?? Decode(231, 3793, 8);
		}

		public static string GetString232()
		{
			return CachedStrings[232] ?? Decode(232, 3801, 4);
		}

		public static string GetString233()
		{
			return CachedStrings[233] ?? Decode(233, 3805, 4);
		}

		public static string GetString234()
		{
			return CachedStrings[234] ?? Decode(234, 3809, 4);
		}

		public static string GetString235()
		{
			return CachedStrings[235] ?? Decode(235, 3813, 54);
		}

		public static string GetString236()
		{
			return CachedStrings[236] ?? Decode(236, 3867, 8);
		}

		public static string GetString237()
		{
			return CachedStrings[237] ?? Decode(237, 3875, 4);
		}

		public static string GetString238()
		{
			return CachedStrings[238] ?? Decode(238, 3879, 12);
		}

		public static string GetString239()
		{
			return CachedStrings[239] ?? Decode(239, 3891, 6);
		}

		public static string GetString240()
		{
			return CachedStrings[240] ?? Decode(240, 3897, 17);
		}

		public static string GetString241()
		{
			return CachedStrings[241] ?? Decode(241, 3914, 4);
		}

		public static string GetString242()
		{
			return CachedStrings[242] ?? Decode(242, 3918, 1);
		}

		public static string GetString243()
		{
			return CachedStrings[243] ?? Decode(243, 3919, 24);
		}

		public static string GetString244()
		{
			return CachedStrings[244] ?? Decode(244, 3943, 13);
		}

		public static string GetString245()
		{
			return CachedStrings[245] ?? Decode(245, 3956, 11);
		}

		public static string GetString246()
		{
			return CachedStrings[246] ?? Decode(246, 3967, 20);
		}

		/// <summary>
		/// Entries 247 to 257 are a run of long ranges. For example, 3987 + 125 = 4112 starts entry
		/// 248.
		/// </summary>
		public static string GetString247()
		{
			return CachedStrings[247] ?? Decode(247, 3987, 125);
		}

		public static string GetString248()
		{
			return CachedStrings[248] ?? Decode(248, 4112, 98);
		}

		public static string GetString249()
		{
			return CachedStrings[249] ?? Decode(249, 4210, 125);
		}

		public static string GetString250()
		{
			return CachedStrings[250] ?? Decode(250, 4335, 106);
		}

		public static string GetString251()
		{
			return CachedStrings[251] ?? Decode(251, 4441, 103);
		}

		public static string GetString252()
		{
			return CachedStrings[252] ?? Decode(252, 4544, 125);
		}

		public static string GetString253()
		{
			return CachedStrings[253] ?? Decode(253, 4669, 74);
		}

		public static string GetString254()
		{
			return CachedStrings[254] ?? Decode(254, 4743, 93);
		}

		public static string GetString255()
		{
			return CachedStrings[255] ?? Decode(255, 4836, 86);
		}

		public static string GetString256()
		{
			return CachedStrings[256] ?? Decode(256, 4922, 62);
		}

		public static string GetString257()
		{
			return CachedStrings[257] ?? Decode(257, 4984, 44);
		}

		public static string GetString258()
		{
			return CachedStrings[258] ?? Decode(258, 5028, 5);
		}

		public static string GetString259()
		{
			return CachedStrings[259] ?? Decode(259, 5033, 8);
		}

		public static string GetString260()
		{
			return CachedStrings[260] ?? Decode(260, 5041, 7);
		}

		public static string GetString261()
		{
			return CachedStrings[261] ?? Decode(261, 5048, 8);
		}

		public static string GetString262()
		{
			return CachedStrings[262] ?? Decode(262, 5056, 15);
		}

		public static string GetString263()
		{
			return CachedStrings[263] ?? Decode(263, 5071, 21);
		}

		public static string GetString264()
		{
			return CachedStrings[264] ?? Decode(264, 5092, 15);
		}

		public static string GetString265()
		{
			return CachedStrings[265] ?? Decode(265, 5107, 19);
		}

		public static string GetString266()
		{
			return CachedStrings[266] ?? Decode(266, 5126, 15);
		}

		public static string GetString267()
		{
			return CachedStrings[267] ?? Decode(267, 5141, 15);
		}

		public static string GetString268()
		{
			return CachedStrings[268] ?? Decode(268, 5156, 11);
		}

		public static string GetString269()
		{
			return CachedStrings[269] ?? Decode(269, 5167, 9);
		}

		public static string GetString270()
		{
			return CachedStrings[270] ?? Decode(270, 5176, 9);
		}

		public static string GetString271()
		{
			return CachedStrings[271] ?? Decode(271, 5185, 14);
		}

		public static string GetString272()
		{
			return CachedStrings[272] ?? Decode(272, 5199, 4);
		}

		public static string GetString273()
		{
			return CachedStrings[273] ?? Decode(273, 5203, 12);
		}

		public static string GetString274()
		{
			return CachedStrings[274] ?? Decode(274, 5215, 15);
		}

		public static string GetString275()
		{
			return CachedStrings[275] ?? Decode(275, 5230, 21);
		}

		public static string GetString276()
		{
			return CachedStrings[276] ?? Decode(276, 5251, 25);
		}

		public static string GetString277()
		{
			return CachedStrings[277] ?? Decode(277, 5276, 26);
		}

		public static string GetString278()
		{
			return CachedStrings[278] ?? Decode(278, 5302, 18);
		}

		public static string GetString279()
		{
			return CachedStrings[279] ?? Decode(279, 5320, 19);
		}

		public static string GetString280()
		{
			return CachedStrings[280] ?? Decode(280, 5339, 23);
		}

		public static string GetString281()
		{
			return CachedStrings[281] ?? Decode(281, 5362, 32);
		}

		public static string GetString282()
		{
			return CachedStrings[282] ?? Decode(282, 5394, 13);
		}

		/// <summary>
		/// The last entry: 5407 + 30 = 5437. This is the highest byte index that any accessor
		/// reads, and EncodedData must be at least this long.
		/// </summary>
		public static string GetString283()
		{
			return CachedStrings[283] ?? Decode(283, 5407, 30);
		}

		/// <summary>
		/// A static constructor runs once, before the first access to any static member. That
		/// guarantees that EncodedData is unscrambled and CachedStrings exists before any accessor
		/// can call Decode.
		/// </summary>
		static StringTable()
		{
			// The array has 284 slots to match accessors 0 through 283. Adding an accessor means
			// growing this size, or the new index will be out of range.
			CachedStrings = new string[284];
			// The literal is stored scrambled and only becomes UTF-8 after the loop below. Its
			// byte order must not change, because each byte's transform depends on its position.
			EncodedData = new byte[]
			{
				201, 196, 197, 134, 219, 193, 197, 217, 219, 144, 196, 142, 214, 203, 197, 220, 223, 201, 151, 236,
				208, 214, 200, 196, 226, 223, 209, 200, 211, 197, 215, 192, 248, 249, 237, 231, 250, 206, 239, 249,
				235, 245, 233, 245, 255, 203, 229, 235, 254, 233, 247, 240, 250, 176, 253, 237, 226, 188, 209, 242,
				226, 254, 226, 252, 158, 146, 211, 138, 129, 130, 195, 140, 139, 145, 144, 148, 149, 143, 203, 144,
				148, 146, 140, 128, 209, 178, 157, 148, 156, 178, 147, 133, 159, 129, 157, 129, 179, 247, 161, 167,
				167, 187, 242, 229, 142, 162, 174, 165, 180, 168, 173, 161, 245, 186, 168, 169, 241, 158, 191, 169,
				187, 165, 185, 165, 175, 236, 253, 131, 89, 78, 92, 124, 64, 70, 88, 84, 101, 66, 77, 68,
				105, 69, 78, 64, 89, 79, 16, 117, 84, 94, 74, 92, 29, 95, 81, 95, 81, 24, 103, 65,
				120, 98, 102, 110, 53, 38, 90, 126, 103, 119, 80, 109, 103, 100, 97, 104, 127, 117, 108, 80,
				122, 108, 121, 105, 83, 99, 96, 88, 114, 100, 113, 97, 43, 27, 1, 34, 11, 22, 31, 8,
				22, 48, 36, 42, 53, 19, 5, 17, 15, 8, 11, 28, 10, 60, 29, 30, 26, 26, 30, 22,
				5, 3, 27, 5, 8, 42, 38, 39, 43, 61, 24, 34, 50, 2, 36, 105, 111, 17, 48, 42,
				42, 40, 44, 54, 46, 29, 61, 51, 60, 54, 34, 19, 57, 35, 32, 58, 199, 234, 204, 200,
				199, 221, 238, 204, 204, 205, 197, 211, 231, 195, 240, 202, 202, 218, 209, 203, 252, 222, 210, 211,
				215, 193, 241, 213, 244, 216, 192, 193, 229, 230, 233, 224, 252, 220, 228, 226, 245, 192, 225, 226,
				238, 226, 224, 196, 254, 216, 249, 250, 246, 250, 248, 252, 251, 225, 195, 252, 247, 229, 224, 194,
				139, 135, 132, 168, 138, 172, 141, 142, 138, 138, 142, 134, 149, 147, 133, 151, 142, 200, 206, 201,
				191, 155, 140, 156, 128, 134, 156, 197, 133, 131, 155, 133, 249, 253, 248, 136, 170, 135, 165, 169,
				166, 166, 174, 238, 133, 178, 183, 177, 181, 182, 156, 188, 174, 171, 180, 142, 129, 129, 130, 153,
				191, 179, 176, 176, 68, 4, 107, 72, 64, 75, 73, 65, 67, 116, 79, 83, 74, 67, 106, 74,
				72, 86, 89, 85, 108, 90, 82, 89, 87, 65, 115, 80, 91, 103, 91, 70, 66, 98, 108, 109,
				107, 97, 35, 78, 99, 109, 100, 100, 106, 102, 87, 86, 72, 73, 110, 43, 86, 118, 120, 121,
				119, 125, 63, 82, 119, 121, 112, 112, 6, 10, 43, 6, 3, 31, 3, 30, 7, 43, 9, 5,
				2, 2, 10, 74, 54, 14, 21, 24, 61, 16, 17, 13, 45, 23, 21, 1, 2, 31, 32, 16,
				50, 8, 61, 58, 58, 32, 33, 18, 1, 34, 45, 36, 52, 38, 10, 42, 40, 54, 57, 53,
				45, 11, 57, 37, 38, 38, 34, 52, 9, 36, 35, 60, 206, 223, 192, 246, 221, 219, 201, 221,
				229, 207, 207, 195, 199, 203, 247, 198, 219, 215, 221, 230, 220, 214, 221, 206, 237, 222, 209, 201,
				229, 195, 209, 197, 213, 230, 233, 241, 200, 230, 226, 232, 209, 247, 229, 241, 217, 234, 229, 253,
				222, 254, 232, 237, 246, 220, 233, 241, 254, 204, 246, 240, 242, 242, 196, 250, 157, 142, 154, 182,
				136, 157, 137, 158, 132, 130, 132, 132, 185, 129, 150, 128, 137, 137, 153, 151, 153, 154, 184, 148,
				128, 150, 147, 133, 197, 179, 171, 163, 163, 174, 191, 153, 188, 160, 166, 168, 161, 183, 137, 175,
				176, 162, 182, 182, 191, 132, 156, 176, 173, 171, 189, 179, 177, 182, 146, 189, 163, 165, 134, 180,
				78, 66, 93, 90, 113, 104, 94, 76, 88, 70, 98, 77, 83, 85, 116, 74, 77, 94, 74, 102,
				122, 86, 79, 73, 83, 93, 83, 84, 116, 91, 65, 71, 89, 127, 105, 123, 122, 80, 95, 94,
				80, 81, 99, 110, 107, 119, 107, 118, 127, 86, 119, 125, 123, 64, 90, 113, 123, 99, 66, 116,
				112, 123, 113, 118, 30, 2, 7, 7, 29, 34, 63, 44, 35, 60, 48, 19, 9, 13, 41, 4,
				14, 9, 17, 1, 33, 47, 14, 18, 24, 22, 19, 5, 31, 24, 26, 60, 36, 61, 23, 31,
				39, 42, 59, 0, 35, 55, 50, 40, 62, 24, 7, 36, 55, 62, 42, 56, 19, 9, 3, 46,
				57, 42, 21, 63, 55, 53, 56, 48, 206, 244, 251, 202, 220, 202, 201, 195, 228, 194, 196, 196,
				229, 200, 202, 209, 200, 212, 212, 202, 225, 234, 207, 216, 247, 215, 215, 212, 226, 210, 204, 193,
				255, 249, 237, 214, 203, 235, 235, 232, 196, 226, 228, 228, 210, 226, 252, 241, 239, 233, 253, 198,
				236, 250, 250, 241, 247, 240, 228, 248, 249, 249, 217, 224, 134, 159, 129, 153, 130, 150, 179, 142,
				141, 141, 150, 142, 138, 146, 144, 140, 149, 149, 171, 152, 147, 143, 144, 152, 129, 172, 185, 130,
				191, 153, 178, 154, 184, 188, 169, 187, 170, 157, 169, 163, 166, 166, 178, 158, 143, 180, 141, 171,
				150, 190, 191, 184, 189, 166, 152, 184, 180, 181, 181, 163, 179, 179, 139, 147, 95, 71, 68, 109,
				75, 73, 73, 95, 80, 70, 68, 126, 117, 116, 118, 81, 95, 67, 76, 76, 76, 90, 111, 110,
				96, 97, 16, 126, 88, 24, 123, 83, 108, 35, 88, 97, 119, 124, 101, 110, 99, 111, 108, 120,
				38, 70, 103, 102, 111, 105, 121, 109, 123, 54, 81, 124, 102, 118, 98, 120, 119, 123, 52, 87,
				11, 24, 13, 13, 78, 61, 3, 24, 5, 11, 14, 4, 21, 20, 74, 69, 59, 91, 10, 22,
				11, 24, 20, 19, 23, 0, 3, 81, 27, 22, 4, 85, 35, 56, 104, 40, 62, 63, 32, 36,
				39, 39, 96, 53, 41, 103, 48, 45, 63, 123, 43, 41, 59, 60, 41, 49, 51, 33, 112, 60,
				55, 39, 25, 52, 222, 206, 218, 192, 207, 195, 140, 239, 195, 208, 197, 197, 134, 245, 193, 195,
				214, 222, 219, 205, 215, 208, 210, 157, 255, 210, 195, 218, 223, 217, 211, 155, 170, 202, 228, 250,
				225, 175, 229, 227, 225, 239, 245, 229, 227, 244, 164, 228, 186, 233, 247, 236, 249, 247, 242, 248,
				225, 224, 176, 252, 247, 231, 180, 244, 154, 155, 132, 128, 139, 139, 204, 153, 141, 195, 148, 137,
				131, 199, 151, 149, 159, 152, 141, 149, 159, 141, 220, 144, 147, 131, 180, 148, 155, 152, 154, 134,
				190, 185, 169, 189, 167, 161, 171, 237, 140, 172, 178, 172, 167, 171, 228, 136, 187, 171, 171, 245,
				254, 150, 178, 190, 160, 182, 177, 162, 179, 247, 166, 186, 95, 76, 64, 71, 75, 92, 95, 13,
				84, 74, 65, 1, 82, 79, 65, 5, 86, 94, 94, 77, 30, 76, 80, 84, 86, 86, 66, 17,
				16, 23, 103, 80, 102, 110, 107, 125, 46, 71, 93, 45, 64, 111, 117, 115, 38, 115, 107, 37,
				105, 126, 125, 57, 106, 119, 121, 61, 118, 122, 118, 119, 115, 101, 113, 123, 9, 14, 72, 30,
				7, 27, 4, 77, 3, 67, 13, 14, 20, 2, 68, 23, 21, 14, 31, 17, 94, 18, 29, 9,
				23, 1, 25, 16, 26, 51, 17, 24, 37, 37, 59, 61, 60, 46, 56, 36, 44, 36, 96, 3,
				51, 42, 52, 32, 62, 123, 27, 44, 60, 58, 49, 60, 34, 115, 2, 52, 48, 59, 49, 54,
				222, 194, 199, 199, 221, 143, 193, 196, 218, 198, 196, 129, 209, 206, 208, 205, 154, 232, 235, 235,
				236, 147, 156, 237, 218, 202, 195, 216, 213, 214, 216, 217, 243, 171, 201, 234, 237, 250, 254, 236,
				246, 230, 160, 195, 234, 226, 234, 225, 243, 245, 255, 185, 243, 240, 248, 248, 178, 228, 249, 253,
				250, 183, 249, 244, 153, 128, 200, 193, 129, 140, 143, 129, 151, 135, 133, 200, 198, 164, 145, 135,
				159, 150, 153, 137, 222, 141, 153, 155, 158, 150, 147, 133, 159, 152, 154, 134, 135, 170, 188, 233,
				156, 160, 185, 170, 170, 173, 165, 178, 181, 137, 161, 189, 174, 150, 185, 173, 187, 173, 181, 188,
				190, 157, 181, 169, 162, 152, 182, 191, 79, 72, 92, 110, 66, 64, 78, 76, 78, 3, 98, 77,
				83, 85, 103, 74, 87, 75, 87, 74, 91, 31, 113, 82, 86, 86, 111, 98, 94, 94, 90, 92,
				100, 110, 123, 122, 38, 78, 104, 105, 107, 119, 105, 119, 99, 46, 118, 72, 117, 110, 107, 124,
				62, 71, 81, 114, 103, 96, 117, 49, 79, 90, 123, 96, 25, 14, 72, 58, 13, 29, 3, 1,
				14, 52, 8, 4, 3, 11, 43, 23, 24, 18, 12, 89, 61, 30, 17, 24, 0, 18, 80, 92,
				86, 57, 27, 85, 30, 42, 58, 46, 43, 59, 108, 30, 39, 55, 3, 56, 42, 46, 42, 33,
				63, 41, 120, 52, 63, 47, 44, 52, 60, 52, 112, 38, 57, 37, 63, 38, 138, 201, 205, 218,
				218, 143, 197, 195, 130, 240, 195, 211, 195, 194, 202, 246, 202, 218, 219, 220, 253, 222, 209, 216,
				192, 210, 144, 220, 217, 211, 209, 246, 243, 231, 225, 231, 234, 234, 254, 210, 198, 230, 240, 245,
				238, 196, 253, 233, 243, 245, 252, 252, 236, 192, 221, 243, 245, 255, 245, 210, 239, 251, 253, 251,
				142, 142, 154, 182, 188, 142, 136, 132, 151, 144, 179, 136, 136, 176, 133, 147, 159, 164, 171, 154,
				159, 147, 153, 174, 155, 157, 167, 144, 128, 146, 171, 165, 162, 170, 187, 172, 157, 166, 162, 154,
				163, 181, 165, 158, 135, 170, 180, 169, 179, 175, 173, 189, 187, 128, 174, 174, 157, 177, 186, 180,
				181, 163, 155, 179, 99, 69, 92, 76, 92, 74, 95, 89, 108, 70, 88, 85, 118, 85, 65, 83,
				83, 84, 77, 74, 127, 125, 127, 113, 125, 119, 16, 114, 89, 66, 90, 65, 48, 43, 69, 108,
				125, 103, 44, 78, 109, 118, 110, 117, 38, 47, 72, 74, 94, 59, 40, 48, 36, 63, 72, 114,
				102, 114, 124, 49, 66, 101, 125, 102, 80, 75, 27, 29, 11, 10, 30, 4, 12, 4, 40, 14,
				20, 14, 30, 10, 20, 15, 25, 21, 15, 10, 29, 17, 27, 7, 9, 33, 26, 22, 13, 16,
				56, 123, 120, 121, 28, 1, 63, 61, 39, 38, 36, 51, 47, 32, 44, 49, 61, 41, 55, 44,
				48, 59, 57, 57, 5, 59, 53, 52, 58, 20, 59, 57, 198, 194, 204, 204, 220, 225, 195, 141,
				195, 214, 196, 200, 201, 135, 212, 201, 223, 218, 203, 220, 158, 222, 216, 217, 146, 220, 222, 212,
				224, 210, 198, 193, 227, 232, 233, 229, 196, 250, 225, 253, 213, 235, 229, 228, 234, 215, 229, 247,
				238, 242, 251, 245, 251, 236, 232, 239, 247, 246, 228, 223, 249, 183, 231, 254, 131, 143, 133, 136,
				156, 132, 159, 205, 141, 129, 138, 132, 133, 147, 196, 131, 149, 142, 150, 157, 208, 223, 175, 150,
				155, 151, 157, 144, 132, 156, 135, 213, 189, 162, 164, 165, 238, 161, 163, 185, 226, 161, 165, 225,
				162, 181, 165, 178, 180, 132, 138, 184, 179, 175, 136, 184, 170, 140, 145, 181, 183, 167, 160, 129,
				79, 83, 119, 106, 91, 93, 120, 72, 90, 124, 97, 69, 71, 87, 80, 117, 91, 73, 89, 84,
				77, 113, 83, 29, 86, 92, 71, 95, 69, 86, 89, 69, 102, 110, 40, 122, 102, 110, 104, 104,
				112, 35, 97, 114, 117, 110, 99, 107, 127, 127, 57, 57, 90, 118, 111, 124, 112, 127, 121, 127,
				113, 55, 115, 121, 5, 28, 70, 54, 60, 14, 1, 29, 45, 5, 6, 18, 3, 19, 59, 55,
				21, 15, 25, 13, 23, 16, 18, 48, 19, 7, 2, 24, 14, 40, 55, 16, 36, 63, 45, 59,
				28, 46, 40, 36, 55, 48, 31, 0, 40, 32, 40, 32, 5, 22, 57, 48, 48, 11, 57, 37,
				13, 18, 51, 50, 35, 58, 27, 39, 195, 204, 230, 198, 199, 220, 201, 141, 209, 203, 193, 197,
				195, 213, 215, 133, 219, 201, 221, 153, 208, 208, 200, 157, 193, 214, 196, 145, 195, 199, 149, 149,
				206, 226, 251, 232, 236, 227, 229, 227, 229, 163, 238, 238, 239, 244, 225, 165, 255, 253, 254, 252,
				253, 235, 178, 194, 213, 225, 241, 248, 248, 195, 241, 237, 181, 184, 139, 155, 143, 155, 143, 133,
				182, 134, 152, 190, 161, 149, 133, 140, 148, 180, 158, 159, 141, 154, 136, 174, 145, 146, 156, 148,
				169, 164, 151, 135, 171, 191, 171, 161, 129, 169, 170, 190, 167, 183, 147, 162, 167, 171, 161, 154,
				147, 181, 172, 188, 176, 172, 181, 169, 171, 140, 130, 176, 184, 179, 187, 184, 126, 78, 80, 93,
				91, 93, 73, 114, 100, 66, 82, 98, 73, 85, 74, 64, 72, 100, 118, 86, 87, 76, 89, 110,
				81, 82, 92, 84, 105, 103, 85, 71, 107, 102, 123, 86, 90, 106, 116, 104, 110, 76, 102, 103,
				117, 98, 112, 86, 121, 122, 116, 124, 65, 76, 79, 92, 93, 112, 127, 124, 56, 98, 122, 124,
				30, 18, 91, 13, 64, 31, 0, 12, 27, 6, 18, 79, 51, 9, 13, 17, 3, 43, 20, 24,
				7, 26, 14, 30, 29, 30, 94, 28, 25, 7, 1, 23, 100, 38, 39, 43, 39, 35, 41, 44,
				38, 48, 110, 44, 63, 37, 37, 43, 52, 62, 42, 56, 58, 62, 63, 41, 49, 60, 61, 127,
				35, 57, 61, 33, 211, 133, 201, 205, 128, 226, 195, 221, 215, 193, 236, 200, 213, 211, 193, 203,
				223, 201, 203, 220, 202, 248, 221, 208, 215, 252, 210, 219, 211, 212, 192, 214, 229, 230, 166, 228,
				225, 255, 249, 239, 172, 238, 239, 227, 239, 235, 225, 228, 254, 232, 182, 212, 241, 207, 233, 255,
				209, 252, 254, 231, 243, 229, 231, 252, 133, 133, 188, 155, 143, 140, 135, 136, 144, 145, 133, 145,
				137, 149, 144, 164, 138, 139, 183, 137, 155, 145, 142, 136, 156, 188, 158, 164, 159, 163, 156, 135,
				175, 170, 172, 171, 167, 187, 184, 164, 161, 172, 173, 239, 179, 169, 173, 177, 163, 245, 185, 189,
				240, 173, 189, 169, 183, 166, 163, 181, 179, 177, 181, 160, 70, 95, 75, 70, 67, 1, 92, 71,
				73, 82, 89, 86, 66, 9, 66, 83, 64, 66, 95, 83, 89, 14, 14, 5, 0, 7, 3, 31,
				119, 83, 119, 90, 100, 109, 97, 110, 63, 60, 57, 59, 51, 58, 50, 51, 48, 51, 53, 55,
				34, 41, 44, 42, 41, 40, 47, 110, 119, 103, 68, 116, 101, 99, 89, 122, 14, 14, 11, 6,
				3, 65, 28, 7, 9, 18, 25, 22, 2, 73, 2, 19, 0, 2, 31, 19, 25, 78, 78, 69,
				64, 71, 67, 95, 55, 30, 6, 5, 63, 56, 32, 4, 33, 63, 57, 47, 113, 117, 112, 3,
				39, 41, 42, 32, 40, 41, 61, 52, 49, 41, 57, 110, 100, 99, 18, 48, 56, 57, 49, 39,
				235, 207, 218, 204, 195, 192, 218, 200, 192, 194, 206, 207, 195, 213, 199, 202, 215, 149, 213, 214,
				206, 202, 222, 147, 223, 220, 210, 216, 218, 210, 213, 209, 249, 165, 197, 230, 222, 250, 238, 219,
				235, 230, 247, 242, 227, 243, 197, 225, 207, 245, 241, 237, 215, 251, 255, 168, 160, 170, 163, 160,
				161, 165, 165, 244, 211, 221, 220, 140, 220, 220, 213, 216, 131, 211, 213, 208, 223, 213, 220, 212,
				206, 154, 158, 206, 159, 202, 143, 152, 134, 177, 145, 159, 152, 146, 134, 180, 174, 135, 161, 186,
				186, 170, 162, 168, 176, 161, 161, 175, 168, 162, 182, 160, 177, 183, 189, 181, 177, 190, 184, 156,
				182, 160, 164, 176, 164, 163, 166, 180, 94, 78, 68, 70, 79, 75, 69, 94, 17, 21, 16, 64,
				66, 84, 65, 81, 123, 78, 76, 86, 76, 90, 90, 79, 87, 64, 88, 116, 88, 86, 86, 89,
				111, 111, 107, 102, 99, 33, 97, 98, 114, 118, 98, 47, 107, 104, 102, 108, 118, 126, 121, 125,
				109, 49, 81, 114, 66, 102, 114, 88, 120, 99, 113, 103, 25, 31, 1, 29, 7, 14, 0, 30,
				7, 23, 41, 15, 18, 2, 22, 22, 14, 18, 12, 16, 31, 19, 61, 25, 62, 26, 3, 5,
				19, 25, 17, 7, 43, 59, 56, 37, 55, 38, 34, 42, 98, 2, 35, 53, 47, 49, 37, 49,
				63, 30, 54, 62, 55, 49, 57, 125, 36, 50, 60, 36, 51, 119, 15, 117, 209, 155, 213, 137,
				243, 143, 225, 204, 203, 205, 255, 245, 207, 201, 208, 230, 213, 215, 215, 203, 248, 214, 206, 216,
				131, 193, 217, 214, 222, 195, 251, 197, 239, 229, 228, 236, 232, 251, 195, 253, 231, 237, 208, 243,
				227, 244, 247, 165, 189, 216, 191, 185, 234, 240, 188, 238, 229, 250, 228, 242, 254, 183, 247, 244,
				135, 142, 154, 136, 157, 207, 230, 189, 144, 134, 147, 146, 198, 192, 172, 194, 218, 143, 151, 217,
				150, 150, 152, 152, 210, 155, 149, 157, 134, 186, 149, 135, 161, 138, 161, 164, 135, 132, 236, 172,
				172, 167, 224, 141, 169, 168, 175, 132, 174, 146, 147, 249, 176, 186, 185, 185, 242, 167, 191, 241,
				190, 182, 162, 176, 10, 95, 64, 76, 71, 93, 12, 10, 118, 66, 82, 70, 67, 83, 3, 5,
				76, 90, 84, 76, 91, 31, 93, 78, 65, 90, 87, 95, 83, 83, 26, 125, 99, 127, 40, 89,
				97, 102, 98, 121, 34, 84, 101, 104, 97, 111, 112, 70, 111, 105, 110, 124, 62, 115, 121, 115,
				117, 103, 120, 49, 127, 100, 52, 111, 15, 25, 7, 71, 78, 63, 30, 8, 17, 16, 64, 51,
				70, 19, 11, 69, 9, 12, 17, 13, 29, 23, 92, 9, 29, 83, 2, 16, 17, 19, 27, 25,
				38, 101, 104, 67, 110, 24, 41, 36, 37, 43, 96, 40, 40, 103, 43, 43, 63, 123, 55, 63,
				126, 43, 52, 56, 114, 21, 18, 19, 31, 28, 116, 48, 204, 205, 205, 202, 218, 192, 222, 222,
				130, 215, 207, 129, 203, 198, 207, 192, 154, 208, 209, 215, 219, 210, 221, 201, 219, 208, 144, 210,
				222, 214, 218, 210, 239, 248, 168, 253, 225, 175, 248, 229, 231, 163, 242, 224, 225, 227, 235, 233,
				246, 187, 232, 246, 237, 250, 178, 151, 178, 210, 176, 229, 249, 183, 246, 249, 143, 133, 140, 201,
				140, 142, 143, 134, 194, 151, 143, 193, 135, 137, 141, 136, 155, 143, 145, 150, 144, 172, 147, 158,
				145, 150, 130, 186, 159, 148, 159, 145, 249, 175, 252, 173, 255, 174, 255, 168, 160, 243, 244, 245,
				162, 246, 252, 167, 227, 191, 187, 224, 191, 185, 228, 229, 227, 182, 181, 181, 180, 178, 227, 225,
				31, 25, 77, 16, 72, 75, 21, 21, 16, 23, 66, 21, 18, 65, 23, 28, 15, 93, 0, 14,
				11, 89, 93, 95, 11, 80, 81, 5, 82, 0, 1, 83, 104, 104, 63, 61, 106, 57, 109, 61,
				59, 53, 49, 53, 100, 98, 55, 103, 45, 41, 40, 47, 38, 40, 43, 121, 118, 37, 41, 38,
				33, 32, 44, 39, 82, 14, 95, 12, 86, 9, 91, 9, 84, 87, 85, 82, 5, 2, 2, 92,
				27, 77, 79, 75, 73, 73, 79, 77, 19, 64, 64, 67, 70, 67, 18, 60, 36, 63, 45, 59,
				61, 59, 37, 57, 43, 34, 44, 97, 41, 41, 13, 43, 46, 62, 42, 42, 42, 54, 40, 52,
				51, 63, 20, 56, 37, 58, 61, 38, 217, 206, 204, 137, 231, 193, 216, 200, 208, 208, 212, 200,
				210, 206, 197, 201, 154, 212, 214, 240, 208, 203, 217, 207, 193, 199, 217, 197, 223, 214, 216, 243,
				235, 226, 228, 236, 234, 175, 197, 227, 246, 230, 242, 242, 242, 238, 240, 236, 251, 247, 184, 246,
				240, 214, 242, 233, 247, 225, 227, 229, 255, 227, 253, 244, 134, 168, 132, 128, 141, 132, 137, 137,
				194, 129, 129, 143, 136, 130, 150, 197, 149, 149, 186, 152, 144, 145, 153, 143, 180, 146, 153, 157,
				147, 147, 212, 151, 171, 165, 166, 172, 188, 239, 163, 163, 128, 162, 174, 175, 163, 181, 135, 170,
				182, 183, 185, 169, 173, 186, 184, 253, 176, 178, 190, 191, 179, 165, 244, 186, 68, 105, 73, 71,
				64, 74, 94, 97, 77, 66, 68, 68, 66, 7, 113, 75, 78, 90, 95, 94, 91, 91, 84, 84,
				70, 117, 89, 67, 83, 5, 86, 90, 110, 114, 120, 104, 103, 97, 120, 96, 99, 113, 107, 100,
				114, 61, 43, 42, 126, 126, 108, 120, 119, 115, 111, 34, 123, 119, 45, 66, 115, 123, 113, 118,
				30, 41, 29, 16, 74, 11, 175, 209, 17, 160, 220, 10, 18, 8, 22, 14, 25, 26, 10, 59,
				17, 27, 5, 59, 0, 28, 30, 5, 58, 49, 6, 26, 36, 63, 26, 11, 47, 44, 39, 1,
				0, 34, 35, 42, 20, 37, 49, 55, 52, 52, 45, 45, 100, 127, 57, 51, 55, 62, 57, 52,
				37, 50, 58, 48, 199, 210, 136, 203, 219, 195, 217, 195, 195, 206, 193, 197, 98, 22, 198, 204,
				200, 223, 221, 215, 158, 217, 221, 199, 222, 210, 144, 193, 215, 197, 213, 149, 250, 249, 237, 239,
				239, 237, 72, 60, 162, 245, 225, 243, 168, 234, 235, 235, 255, 226, 253, 242, 242, 250, 242, 249,
				251, 179, 195, 249, 255, 241, 224, 197, 159, 133, 139, 129, 189, 155, 141, 131, 134, 138, 142, 134,
				170, 142, 131, 141, 142, 143, 138, 144, 153, 152, 140, 136, 156, 144, 152, 150, 147, 131, 156, 156,
				190, 172, 169, 164, 171, 188, 169, 185, 182, 170, 174, 166, 181, 253, 130, 172, 180, 178, 171, 177,
				187, 187, 190, 188, 161, 163, 191, 162, 147, 185, 177, 184, 83, 100, 74, 90, 90, 78, 79, 65,
				71, 68, 65, 76, 67, 83, 93, 85, 95, 111, 79, 86, 30, 104, 93, 68, 125, 93, 85, 17,
				97, 86, 77, 122, 100, 110, 40, 94, 111, 118, 44, 75, 109, 113, 119, 96, 116, 99, 119, 102,
				117, 105, 125, 122, 119, 116, 125, 111, 113, 114, 106, 98, 121, 123, 97, 122, 19, 30, 6, 14,
				7, 29, 45, 29, 18, 15, 25, 55, 7, 11, 17, 0, 9, 31, 187, 197, 4, 26, 18, 17,
				23, 62, 21, 31, 3, 60, 29, 25, 38, 15, 45, 36, 33, 39, 56, 57, 50, 48, 122, 110,
				105, 48, 51, 50, 116, 58, 43, 42, 59, 43, 47, 41, 61, 33, 53, 127, 35, 57, 61, 33,
				211, 152, 204, 135, 205, 192, 193, 130, 199, 205, 143, 130, 135, 136, 199, 202, 212, 207, 221, 215,
				202, 144, 142, 140, 138, 132, 129, 245, 211, 195, 219, 219, 235, 255, 237, 203, 225, 226, 238, 192,
				203, 209, 214, 192, 229, 243, 237, 243, 251, 239, 253, 215, 241, 246, 239, 248, 225, 209, 229, 253,
				250, 242, 224, 181, 130, 138, 155, 201, 134, 134, 152, 205, 216, 195, 192, 128, 146, 199, 137, 167,
				143, 151, 148, 156, 138, 223, 148, 156, 129, 211, 152, 152, 130, 215, 206, 213, 132, 164, 188, 161,
				167, 161, 171, 153, 163, 177, 167, 164, 178, 231, 138, 164, 183, 190, 226, 249, 141, 171, 179, 173,
				129, 187, 177, 186, 191, 185, 179, 133, 88, 68, 127, 76, 79, 95, 67, 67, 81, 3, 107, 72,
				82, 7, 30, 5, 124, 107, 107, 20, 115, 74, 80, 73, 91, 67, 92, 84, 22, 126, 90, 81,
				111, 123, 109, 103, 106, 106, 98, 121, 110, 122, 32, 85, 103, 117, 99, 96, 110, 122, 122, 117,
				123, 21, 60, 79, 119, 118, 126, 101, 100, 110, 52, 67, 15, 3, 1, 10, 2, 10, 76, 69,
				47, 42, 50, 55, 79, 109, 73, 54, 15, 25, 85, 52, 23, 12, 15, 20, 30, 22, 3, 81,
				16, 24, 24, 25, 37, 60, 104, 61, 47, 61, 43, 40, 54, 48, 74, 108, 5, 38, 42, 101,
				57, 58, 42, 43, 39, 127, 61, 51, 43, 115, 62, 36, 59, 53, 49, 39, 138, 196, 206, 137,
				253, 218, 206, 128, 239, 202, 211, 210, 207, 203, 193, 214, 151, 233, 217, 201, 215, 219, 145, 219,
				219, 193, 213, 145, 219, 194, 216, 193, 227, 166, 234, 232, 252, 253, 233, 225, 162, 238, 225, 226,
				238, 238, 234, 224, 186, 252, 237, 247, 148, 178, 202, 248, 224, 234, 176, 240, 245, 244, 225, 231,
				139, 159, 141, 201, 129, 129, 204, 158, 138, 140, 146, 149, 198, 133, 145, 151, 137, 143, 139, 243,
				211, 182, 146, 156, 145, 144, 133, 131, 151, 148, 141, 213, 163, 165, 171, 187, 171, 174, 191, 168,
				177, 227, 175, 175, 230, 180, 180, 183, 187, 162, 245, 148, 183, 172, 175, 180, 190, 182, 240, 157,
				183, 162, 186, 182, 66, 78, 90, 9, 66, 64, 79, 70, 81, 3, 84, 64, 84, 64, 65, 81,
				73, 49, 21, 116, 87, 76, 79, 84, 94, 86, 16, 80, 67, 67, 91, 88, 107, 127, 97, 106,
				111, 99, 96, 116, 34, 101, 105, 111, 98, 116, 36, 100, 58, 111, 121, 107, 121, 122, 104, 61,
				123, 117, 48, 127, 121, 99, 52, 121, 5, 8, 3, 12, 10, 101, 65, 63, 11, 4, 8, 21,
				75, 36, 8, 12, 25, 16, 88, 13, 17, 95, 56, 24, 95, 63, 31, 18, 29, 87, 0, 29,
				47, 107, 43, 60, 60, 42, 34, 57, 98, 55, 33, 51, 33, 34, 48, 104, 9, 56, 57, 45,
				42, 58, 46, 46, 114, 62, 37, 61, 34, 62, 36, 57, 207, 139, 207, 219, 203, 193, 205, 201,
				199, 208, 170, 140, 225, 194, 202, 192, 200, 218, 204, 220, 205, 159, 221, 157, 193, 214, 194, 216,
				211, 196, 148, 218, 236, 171, 234, 229, 239, 252, 248, 254, 136, 174, 196, 243, 233, 247, 164, 241,
				242, 254, 245, 185, 248, 237, 243, 240, 178, 242, 249, 227, 245, 229, 245, 243, 158, 203, 156, 134,
				206, 140, 158, 136, 131, 151, 133, 193, 168, 134, 148, 132, 150, 150, 216, 170, 138, 141, 149, 150,
				151, 222, 177, 132, 130, 152, 153, 148, 190, 162, 171, 233, 185, 170, 173, 189, 173, 173, 202, 236,
				144, 162, 182, 188, 250, 186, 187, 186, 171, 173, 189, 169, 183, 243, 191, 191, 246, 164, 188, 186,
				88, 95, 8, 75, 91, 93, 95, 89, 81, 41, 13, 104, 72, 70, 71, 70, 79, 73, 89, 90,
				71, 31, 85, 83, 81, 65, 85, 80, 69, 82, 71, 21, 101, 101, 40, 122, 126, 125, 109, 116,
				8, 46, 82, 104, 97, 111, 112, 40, 89, 119, 113, 122, 117, 63, 104, 114, 50, 105, 127, 126,
				123, 55, 125, 123, 71, 39, 9, 28, 0, 12, 4, 8, 17, 67, 7, 19, 3, 9, 5, 1,
				31, 8, 88, 14, 22, 22, 31, 21, 82, 23, 21, 5, 25, 25, 21, 1, 47, 107, 61, 57,
				33, 33, 108, 46, 45, 47, 44, 40, 53, 46, 43, 43, 80, 118, 17, 63, 126, 49, 51, 125,
				49, 60, 60, 61, 63, 36, 61, 58, 196, 139, 221, 199, 218, 198, 192, 193, 130, 194, 128, 210,
				195, 211, 132, 209, 211, 214, 221, 149, 158, 214, 200, 157, 197, 218, 220, 221, 150, 211, 209, 193,
				229, 229, 233, 253, 235, 133, 161, 223, 235, 228, 232, 245, 171, 196, 232, 236, 249, 240, 184, 237,
				241, 191, 230, 242, 253, 254, 176, 248, 248, 186, 216, 244, 159, 133, 139, 129, 139, 156, 204, 138,
				144, 134, 142, 128, 130, 130, 151, 197, 141, 147, 145, 154, 150, 223, 152, 152, 134, 156, 158, 144,
				130, 146, 212, 148, 172, 191, 173, 187, 238, 174, 236, 190, 167, 183, 224, 181, 175, 170, 161, 207,
				247, 137, 177, 190, 182, 171, 241, 158, 190, 186, 179, 186, 246, 163, 187, 245, 80, 68, 71, 68,
				14, 70, 66, 0, 100, 74, 82, 68, 85, 7, 21, 21, 26, 89, 77, 85, 82, 90, 72, 78,
				18, 67, 85, 67, 22, 68, 92, 90, 126, 1, 37, 75, 123, 99, 96, 104, 118, 112, 32, 96,
				116, 98, 36, 118, 121, 122, 108, 109, 123, 109, 121, 121, 50, 97, 113, 127, 114, 120, 121, 121,
				19, 97, 69, 63, 11, 29, 21, 77, 7, 5, 6, 4, 5, 19, 13, 19, 31, 91, 11, 17,
				17, 13, 8, 93, 0, 18, 30, 22, 19, 87, 3, 16, 43, 59, 39, 39, 99, 14, 108, 62,
				43, 46, 48, 45, 35, 103, 54, 42, 57, 48, 61, 45, 126, 51, 61, 40, 60, 48, 56, 52,
				36, 93, 121, 27, 197, 139, 220, 200, 220, 200, 201, 217, 130, 207, 207, 194, 205, 206, 202, 194,
				176, 150, 245, 208, 205, 204, 213, 209, 215, 147, 221, 222, 192, 210, 199, 149, 235, 231, 231, 231,
				233, 175, 248, 229, 231, 163, 236, 224, 243, 233, 231, 237, 186, 255, 241, 235, 251, 252, 232, 244,
				253, 253, 183, 198, 243, 246, 228, 250, 132, 198, 169, 135, 135, 130, 141, 153, 139, 140, 142, 146,
				193, 199, 170, 170, 174, 219, 182, 156, 155, 155, 153, 153, 248, 160, 147, 131, 159, 135, 128, 216,
				141, 174, 166, 172, 188, 174, 184, 168, 166, 227, 151, 164, 167, 183, 171, 171, 250, 158, 190, 191,
				187, 188, 168, 174, 129, 176, 162, 190, 186, 187, 244, 152, 67, 79, 76, 69, 75, 2, 97, 66,
				87, 80, 69, 1, 100, 82, 80, 81, 85, 85, 24, 77, 81, 31, 127, 85, 83, 93, 87, 84,
				22, 96, 81, 84, 122, 100, 102, 122, 93, 127, 105, 104, 102, 106, 115, 76, 105, 113, 109, 107,
				125, 81, 109, 116, 110, 83, 121, 122, 85, 97, 127, 100, 120, 115, 113, 113, 40, 10, 27, 12,
				78, 35, 13, 20, 7, 17, 78, 40, 2, 11, 1, 39, 27, 8, 29, 89, 50, 30, 5, 24,
				0, 93, 60, 30, 21, 24, 25, 26, 62, 34, 39, 39, 12, 46, 63, 40, 98, 15, 33, 56,
				35, 53, 106, 15, 47, 54, 40, 27, 63, 44, 57, 125, 30, 50, 41, 52, 36, 121, 30, 32,
				199, 219, 236, 198, 217, 193, 238, 204, 209, 198, 128, 237, 199, 222, 193, 215, 148, 253, 217, 213,
				210, 253, 221, 206, 215, 147, 252, 208, 207, 210, 198, 155, 216, 228, 228, 229, 194, 238, 245, 232,
				240, 177, 174, 214, 231, 241, 225, 193, 243, 233, 253, 250, 234, 246, 243, 243, 209, 252, 252, 253,
				255, 243, 241, 231, 179, 168, 135, 133, 130, 134, 136, 136, 144, 171, 133, 136, 129, 143, 144, 178,
				155, 141, 157, 184, 144, 152, 137, 145, 147, 129, 163, 129, 147, 146, 144, 185, 165, 168, 167, 164,
				161, 187, 165, 162, 172, 237, 137, 165, 170, 162, 136, 170, 185, 180, 181, 182, 170, 182, 179, 179,
				252, 135, 165, 163, 184, 152, 186, 134, 90, 68, 92, 101, 65, 76, 67, 64, 77, 87, 73, 78,
				72, 9, 116, 73, 91, 85, 76, 119, 106, 74, 78, 83, 126, 86, 86, 69, 122, 88, 87, 90,
				103, 100, 124, 96, 97, 97, 34, 93, 110, 98, 110, 117, 72, 83, 113, 119, 116, 73, 113, 126,
				118, 107, 80, 114, 113, 124, 125, 126, 98, 126, 123, 123, 68, 60, 9, 5, 5, 61, 25, 3,
				33, 2, 18, 78, 42, 14, 3, 13, 14, 8, 61, 20, 19, 22, 15, 14, 27, 5, 21, 37,
				23, 5, 19, 16, 62, 107, 9, 36, 33, 58, 34, 57, 98, 44, 38, 97, 37, 38, 54, 54,
				96, 123, 25, 58, 42, 42, 61, 49, 114, 18, 61, 62, 35, 57, 32, 117, 197, 205, 136, 202,
				207, 221, 223, 141, 205, 205, 128, 210, 197, 194, 202, 192, 128, 155, 234, 220, 205, 207, 221, 202,
				220, 147, 228, 216, 219, 210, 148, 244, 255, 255, 231, 169, 220, 234, 255, 253, 227, 244, 238, 161,
				243, 247, 247, 236, 254, 254, 184, 253, 241, 232, 242, 189, 241, 242, 226, 226, 169
			};
			// The loop runs in place over the whole array exactly once. Running it a second time
			// would scramble the bytes again, because XOR with the same values is its own inverse.
			for (int i = 0; i < EncodedData.Length; i++)
			{
				// Each byte is XORed with its own index and with the constant 0xAA. The cast to
				// byte keeps only the low 8 bits of the index, so the pattern repeats every 256
				// positions. For example, position 300 is combined with 300 & 0xFF = 44, then with
				// 0xAA. Moving a byte to a different position would change what it decodes to.
				EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 0xAA);
			}
		}
	}
}
