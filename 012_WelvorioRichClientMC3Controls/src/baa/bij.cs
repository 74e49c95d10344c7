/*
 * Returns strings by fixed slot number: each static accessor in bij reads one element of mjg and,
 * only when that element is null, calls mjh with the same slot number plus two more integers. Slot
 * numbers rise by one per accessor from 5397 to 5724, so the 328 accessors map one-to-one onto
 * that block of mjg. The second argument to mjh is a running position: each accessor's value
 * equals the previous accessor's value plus the previous third argument. The third argument
 * therefore acts as a length, and the ranges tile 128305 through 135503 with no gap or overlap.
 */
namespace baa {
    internal partial class bij {
        /// <summary>
        /// The null-coalescing operator means a non-null entry in mjg is returned directly and mjh
        /// is not called at all. The first range starts at 128305 with length 30, covering 128305
        /// to 128334, so the next accessor must begin at 128335. Changing any length without moving
        /// every later start would make neighbouring ranges overlap or leave a gap.
        /// </summary>
        public static string azu() => mjg[5397] ?? mjh(5397, 128305, 30);
        /// <summary>
        /// In every accessor, the index read from mjg and the first argument passed to mjh are the
        /// same number. Changing one without the other would pair a slot with a different fallback.
        /// Here slot 5398 starts at 128305 + 30 = 128335, the end of the previous range, and its
        /// length of 14 puts the next start at 128349.
        /// </summary>
        public static string azV() => mjg[5398] ?? mjh(5398, 128335, 14);
        /// <summary>
        /// Eleven consecutive accessors, from this one through BAa, each use length 9, so their
        /// starts step by exactly 9: 128349 + 11 × 9 = 128448, which is where BAB begins.
        /// </summary>
        public static string azv() => mjg[5399] ?? mjh(5399, 128349, 9);
        public static string azW() => mjg[5400] ?? mjh(5400, 128358, 9);
        public static string azw() => mjg[5401] ?? mjh(5401, 128367, 9);
        public static string azX() => mjg[5402] ?? mjh(5402, 128376, 9);
        public static string azx() => mjg[5403] ?? mjh(5403, 128385, 9);
        public static string azY() => mjg[5404] ?? mjh(5404, 128394, 9);
        public static string azy() => mjg[5405] ?? mjh(5405, 128403, 9);
        public static string azZ() => mjg[5406] ?? mjh(5406, 128412, 9);
        public static string azz() => mjg[5407] ?? mjh(5407, 128421, 9);
        public static string BAA() => mjg[5408] ?? mjh(5408, 128430, 9);
        public static string BAa() => mjg[5409] ?? mjh(5409, 128439, 9);
        /// <summary>
        /// Nine accessors from BAB through BAF use length 8, moving the start from 128448 to 128448
        /// + 9 × 8 = 128520, which is exactly where BAf's range opens.
        /// </summary>
        public static string BAB() => mjg[5410] ?? mjh(5410, 128448, 8);
        public static string BAb() => mjg[5411] ?? mjh(5411, 128456, 8);
        public static string BAC() => mjg[5412] ?? mjh(5412, 128464, 8);
        public static string BAc() => mjg[5413] ?? mjh(5413, 128472, 8);
        public static string BAD() => mjg[5414] ?? mjh(5414, 128480, 8);
        public static string BAd() => mjg[5415] ?? mjh(5415, 128488, 8);
        public static string BAE() => mjg[5416] ?? mjh(5416, 128496, 8);
        public static string BAe() => mjg[5417] ?? mjh(5417, 128504, 8);
        public static string BAF() => mjg[5418] ?? mjh(5418, 128512, 8);
        /// <summary>
        /// After the fixed-length runs, lengths vary per accessor: 17 here takes the start from
        /// 128520 to 128537, and 16 on the next accessor takes it to 128553.
        /// </summary>
        public static string BAf() => mjg[5419] ?? mjh(5419, 128520, 17);
        public static string BAG() => mjg[5420] ?? mjh(5420, 128537, 16);
        public static string BAg() => mjg[5421] ?? mjh(5421, 128553, 10);
        public static string BAH() => mjg[5422] ?? mjh(5422, 128563, 20);
        public static string BAh() => mjg[5423] ?? mjh(5423, 128583, 8);
        /// <summary>
        /// Length 40 covers 128591 to 128630, so BAi starts at 128631.
        /// </summary>
        public static string BAI() => mjg[5424] ?? mjh(5424, 128591, 40);
        /// <summary>
        /// One of the smallest lengths in the block, 4, covering 128631 to 128634; BAJ's start of
        /// 128635 shows the packing holds for short ranges as well as long ones.
        /// </summary>
        public static string BAi() => mjg[5425] ?? mjh(5425, 128631, 4);
        public static string BAJ() => mjg[5426] ?? mjh(5426, 128635, 16);
        public static string BAj() => mjg[5427] ?? mjh(5427, 128651, 18);
        public static string BAK() => mjg[5428] ?? mjh(5428, 128669, 18);
        public static string BAk() => mjg[5429] ?? mjh(5429, 128687, 15);
        public static string BAL() => mjg[5430] ?? mjh(5430, 128702, 17);
        public static string BAl() => mjg[5431] ?? mjh(5431, 128719, 30);
        public static string BAM() => mjg[5432] ?? mjh(5432, 128749, 18);
        public static string BAm() => mjg[5433] ?? mjh(5433, 128767, 24);
        public static string BAN() => mjg[5434] ?? mjh(5434, 128791, 20);
        public static string BAn() => mjg[5435] ?? mjh(5435, 128811, 12);
        public static string BAO() => mjg[5436] ?? mjh(5436, 128823, 22);
        public static string BAo() => mjg[5437] ?? mjh(5437, 128845, 15);
        public static string BAP() => mjg[5438] ?? mjh(5438, 128860, 29);
        public static string BAp() => mjg[5439] ?? mjh(5439, 128889, 23);
        public static string BAQ() => mjg[5440] ?? mjh(5440, 128912, 20);
        public static string BAq() => mjg[5441] ?? mjh(5441, 128932, 11);
        public static string BAR() => mjg[5442] ?? mjh(5442, 128943, 13);
        public static string BAr() => mjg[5443] ?? mjh(5443, 128956, 32);
        public static string BAS() => mjg[5444] ?? mjh(5444, 128988, 20);
        public static string BAs() => mjg[5445] ?? mjh(5445, 129008, 26);
        public static string BAT() => mjg[5446] ?? mjh(5446, 129034, 22);
        public static string BAt() => mjg[5447] ?? mjh(5447, 129056, 14);
        public static string BAU() => mjg[5448] ?? mjh(5448, 129070, 24);
        public static string BAu() => mjg[5449] ?? mjh(5449, 129094, 17);
        public static string BAV() => mjg[5450] ?? mjh(5450, 129111, 22);
        public static string BAv() => mjg[5451] ?? mjh(5451, 129133, 11);
        /// <summary>
        /// Length 41 spans 129144 to 129184, and BAw picks up at 129185.
        /// </summary>
        public static string BAW() => mjg[5452] ?? mjh(5452, 129144, 41);
        public static string BAw() => mjg[5453] ?? mjh(5453, 129185, 11);
        public static string BAX() => mjg[5454] ?? mjh(5454, 129196, 9);
        public static string BAx() => mjg[5455] ?? mjh(5455, 129205, 6);
        public static string BAY() => mjg[5456] ?? mjh(5456, 129211, 17);
        public static string BAy() => mjg[5457] ?? mjh(5457, 129228, 16);
        public static string BAZ() => mjg[5458] ?? mjh(5458, 129244, 21);
        public static string BAz() => mjg[5459] ?? mjh(5459, 129265, 20);
        public static string BaA() => mjg[5460] ?? mjh(5460, 129285, 18);
        public static string Baa() => mjg[5461] ?? mjh(5461, 129303, 20);
        public static string BaB() => mjg[5462] ?? mjh(5462, 129323, 16);
        public static string Bab() => mjg[5463] ?? mjh(5463, 129339, 14);
        public static string BaC() => mjg[5464] ?? mjh(5464, 129353, 32);
        public static string Bac() => mjg[5465] ?? mjh(5465, 129385, 17);
        public static string BaD() => mjg[5466] ?? mjh(5466, 129402, 27);
        public static string Bad() => mjg[5467] ?? mjh(5467, 129429, 20);
        public static string BaE() => mjg[5468] ?? mjh(5468, 129449, 34);
        public static string Bae() => mjg[5469] ?? mjh(5469, 129483, 19);
        public static string BaF() => mjg[5470] ?? mjh(5470, 129502, 29);
        public static string Baf() => mjg[5471] ?? mjh(5471, 129531, 22);
        public static string BaG() => mjg[5472] ?? mjh(5472, 129553, 40);
        public static string Bag() => mjg[5473] ?? mjh(5473, 129593, 24);
        public static string BaH() => mjg[5474] ?? mjh(5474, 129617, 17);
        public static string Bah() => mjg[5475] ?? mjh(5475, 129634, 25);
        public static string BaI() => mjg[5476] ?? mjh(5476, 129659, 17);
        public static string Bai() => mjg[5477] ?? mjh(5477, 129676, 13);
        public static string BaJ() => mjg[5478] ?? mjh(5478, 129689, 11);
        public static string Baj() => mjg[5479] ?? mjh(5479, 129700, 18);
        public static string BaK() => mjg[5480] ?? mjh(5480, 129718, 17);
        public static string Bak() => mjg[5481] ?? mjh(5481, 129735, 37);
        public static string BaL() => mjg[5482] ?? mjh(5482, 129772, 16);
        /// <summary>
        /// Length 57 spans 129788 to 129844; BaM starts at 129845, one past the end.
        /// </summary>
        public static string Bal() => mjg[5483] ?? mjh(5483, 129788, 57);
        public static string BaM() => mjg[5484] ?? mjh(5484, 129845, 16);
        public static string Bam() => mjg[5485] ?? mjh(5485, 129861, 24);
        public static string BaN() => mjg[5486] ?? mjh(5486, 129885, 21);
        public static string Ban() => mjg[5487] ?? mjh(5487, 129906, 17);
        public static string BaO() => mjg[5488] ?? mjh(5488, 129923, 21);
        public static string Bao() => mjg[5489] ?? mjh(5489, 129944, 9);
        public static string BaP() => mjg[5490] ?? mjh(5490, 129953, 14);
        public static string Bap() => mjg[5491] ?? mjh(5491, 129967, 23);
        public static string BaQ() => mjg[5492] ?? mjh(5492, 129990, 15);
        public static string Baq() => mjg[5493] ?? mjh(5493, 130005, 35);
        public static string BaR() => mjg[5494] ?? mjh(5494, 130040, 20);
        public static string Bar() => mjg[5495] ?? mjh(5495, 130060, 16);
        public static string BaS() => mjg[5496] ?? mjh(5496, 130076, 15);
        public static string Bas() => mjg[5497] ?? mjh(5497, 130091, 23);
        public static string BaT() => mjg[5498] ?? mjh(5498, 130114, 18);
        public static string Bat() => mjg[5499] ?? mjh(5499, 130132, 13);
        /// <summary>
        /// Slot 5500 carries the largest length in the block, 555, spanning 130145 to 130699.
        /// Together with Bau's 435, these two accessors account for 990 of the 7199 positions the
        /// block covers.
        /// </summary>
        public static string BaU() => mjg[5500] ?? mjh(5500, 130145, 555);
        /// <summary>
        /// Length 435 starts where BaU's range ends, 130145 + 555 = 130700, and ends at 131134, so
        /// BaV begins at 131135.
        /// </summary>
        public static string Bau() => mjg[5501] ?? mjh(5501, 130700, 435);
        public static string BaV() => mjg[5502] ?? mjh(5502, 131135, 31);
        public static string Bav() => mjg[5503] ?? mjh(5503, 131166, 26);
        public static string BaW() => mjg[5504] ?? mjh(5504, 131192, 27);
        public static string Baw() => mjg[5505] ?? mjh(5505, 131219, 13);
        /// <summary>
        /// Length 166 covers 131232 to 131397, giving Bax its start of 131398.
        /// </summary>
        public static string BaX() => mjg[5506] ?? mjh(5506, 131232, 166);
        public static string Bax() => mjg[5507] ?? mjh(5507, 131398, 11);
        public static string BaY() => mjg[5508] ?? mjh(5508, 131409, 13);
        public static string Bay() => mjg[5509] ?? mjh(5509, 131422, 11);
        public static string BaZ() => mjg[5510] ?? mjh(5510, 131433, 10);
        public static string Baz() => mjg[5511] ?? mjh(5511, 131443, 10);
        /// <summary>
        /// Length 210 spans 131453 to 131662; BBa then starts at 131663 with length 7.
        /// </summary>
        public static string BBA() => mjg[5512] ?? mjh(5512, 131453, 210);
        public static string BBa() => mjg[5513] ?? mjh(5513, 131663, 7);
        public static string BBB() => mjg[5514] ?? mjh(5514, 131670, 10);
        public static string BBb() => mjg[5515] ?? mjh(5515, 131680, 10);
        public static string BBC() => mjg[5516] ?? mjh(5516, 131690, 22);
        public static string BBc() => mjg[5517] ?? mjh(5517, 131712, 19);
        public static string BBD() => mjg[5518] ?? mjh(5518, 131731, 13);
        public static string BBd() => mjg[5519] ?? mjh(5519, 131744, 23);
        public static string BBE() => mjg[5520] ?? mjh(5520, 131767, 8);
        public static string BBe() => mjg[5521] ?? mjh(5521, 131775, 22);
        public static string BBF() => mjg[5522] ?? mjh(5522, 131797, 18);
        public static string BBf() => mjg[5523] ?? mjh(5523, 131815, 15);
        public static string BBG() => mjg[5524] ?? mjh(5524, 131830, 20);
        public static string BBg() => mjg[5525] ?? mjh(5525, 131850, 16);
        public static string BBH() => mjg[5526] ?? mjh(5526, 131866, 7);
        public static string BBh() => mjg[5527] ?? mjh(5527, 131873, 13);
        public static string BBI() => mjg[5528] ?? mjh(5528, 131886, 16);
        public static string BBi() => mjg[5529] ?? mjh(5529, 131902, 21);
        public static string BBJ() => mjg[5530] ?? mjh(5530, 131923, 14);
        public static string BBj() => mjg[5531] ?? mjh(5531, 131937, 22);
        public static string BBK() => mjg[5532] ?? mjh(5532, 131959, 8);
        public static string BBk() => mjg[5533] ?? mjh(5533, 131967, 11);
        public static string BBL() => mjg[5534] ?? mjh(5534, 131978, 8);
        public static string BBl() => mjg[5535] ?? mjh(5535, 131986, 11);
        public static string BBM() => mjg[5536] ?? mjh(5536, 131997, 14);
        public static string BBm() => mjg[5537] ?? mjh(5537, 132011, 14);
        /// <summary>
        /// Lengths 14, 14, 14, 15, 15 on this stretch move the starts 132025, 132039, 132054,
        /// 132069, and then 132086 for BBP.
        /// </summary>
        public static string BBN() => mjg[5538] ?? mjh(5538, 132025, 14);
        public static string BBn() => mjg[5539] ?? mjh(5539, 132039, 15);
        public static string BBO() => mjg[5540] ?? mjh(5540, 132054, 15);
        public static string BBo() => mjg[5541] ?? mjh(5541, 132069, 17);
        public static string BBP() => mjg[5542] ?? mjh(5542, 132086, 7);
        public static string BBp() => mjg[5543] ?? mjh(5543, 132093, 22);
        public static string BBQ() => mjg[5544] ?? mjh(5544, 132115, 6);
        public static string BBq() => mjg[5545] ?? mjh(5545, 132121, 21);
        public static string BBR() => mjg[5546] ?? mjh(5546, 132142, 8);
        public static string BBr() => mjg[5547] ?? mjh(5547, 132150, 23);
        public static string BBS() => mjg[5548] ?? mjh(5548, 132173, 13);
        public static string BBs() => mjg[5549] ?? mjh(5549, 132186, 27);
        public static string BBT() => mjg[5550] ?? mjh(5550, 132213, 8);
        public static string BBt() => mjg[5551] ?? mjh(5551, 132221, 23);
        public static string BBU() => mjg[5552] ?? mjh(5552, 132244, 17);
        public static string BBu() => mjg[5553] ?? mjh(5553, 132261, 17);
        public static string BBV() => mjg[5554] ?? mjh(5554, 132278, 10);
        public static string BBv() => mjg[5555] ?? mjh(5555, 132288, 11);
        public static string BBW() => mjg[5556] ?? mjh(5556, 132299, 9);
        public static string BBw() => mjg[5557] ?? mjh(5557, 132308, 11);
        public static string BBX() => mjg[5558] ?? mjh(5558, 132319, 14);
        /// <summary>
        /// Length 46 covers 132333 to 132378, so BBY starts at 132379.
        /// </summary>
        public static string BBx() => mjg[5559] ?? mjh(5559, 132333, 46);
        public static string BBY() => mjg[5560] ?? mjh(5560, 132379, 9);
        public static string BBy() => mjg[5561] ?? mjh(5561, 132388, 14);
        public static string BBZ() => mjg[5562] ?? mjh(5562, 132402, 20);
        public static string BBz() => mjg[5563] ?? mjh(5563, 132422, 23);
        public static string BbA() => mjg[5564] ?? mjh(5564, 132445, 19);
        public static string Bba() => mjg[5565] ?? mjh(5565, 132464, 13);
        public static string BbB() => mjg[5566] ?? mjh(5566, 132477, 21);
        public static string Bbb() => mjg[5567] ?? mjh(5567, 132498, 19);
        public static string BbC() => mjg[5568] ?? mjh(5568, 132517, 15);
        public static string Bbc() => mjg[5569] ?? mjh(5569, 132532, 16);
        public static string BbD() => mjg[5570] ?? mjh(5570, 132548, 9);
        public static string Bbd() => mjg[5571] ?? mjh(5571, 132557, 11);
        public static string BbE() => mjg[5572] ?? mjh(5572, 132568, 13);
        public static string Bbe() => mjg[5573] ?? mjh(5573, 132581, 13);
        public static string BbF() => mjg[5574] ?? mjh(5574, 132594, 12);
        public static string Bbf() => mjg[5575] ?? mjh(5575, 132606, 14);
        public static string BbG() => mjg[5576] ?? mjh(5576, 132620, 13);
        public static string Bbg() => mjg[5577] ?? mjh(5577, 132633, 19);
        public static string BbH() => mjg[5578] ?? mjh(5578, 132652, 15);
        public static string Bbh() => mjg[5579] ?? mjh(5579, 132667, 9);
        public static string BbI() => mjg[5580] ?? mjh(5580, 132676, 15);
        public static string Bbi() => mjg[5581] ?? mjh(5581, 132691, 14);
        public static string BbJ() => mjg[5582] ?? mjh(5582, 132705, 7);
        public static string Bbj() => mjg[5583] ?? mjh(5583, 132712, 9);
        public static string BbK() => mjg[5584] ?? mjh(5584, 132721, 10);
        public static string Bbk() => mjg[5585] ?? mjh(5585, 132731, 15);
        public static string BbL() => mjg[5586] ?? mjh(5586, 132746, 15);
        public static string Bbl() => mjg[5587] ?? mjh(5587, 132761, 14);
        public static string BbM() => mjg[5588] ?? mjh(5588, 132775, 15);
        public static string Bbm() => mjg[5589] ?? mjh(5589, 132790, 17);
        public static string BbN() => mjg[5590] ?? mjh(5590, 132807, 11);
        public static string Bbn() => mjg[5591] ?? mjh(5591, 132818, 9);
        public static string BbO() => mjg[5592] ?? mjh(5592, 132827, 11);
        public static string Bbo() => mjg[5593] ?? mjh(5593, 132838, 7);
        /// <summary>
        /// Length 4 again, 132845 to 132848; Bbp follows at 132849 with length 6, ending at 132854.
        /// </summary>
        public static string BbP() => mjg[5594] ?? mjh(5594, 132845, 4);
        public static string Bbp() => mjg[5595] ?? mjh(5595, 132849, 6);
        public static string BbQ() => mjg[5596] ?? mjh(5596, 132855, 11);
        public static string Bbq() => mjg[5597] ?? mjh(5597, 132866, 12);
        public static string BbR() => mjg[5598] ?? mjh(5598, 132878, 13);
        /// <summary>
        /// Length 57, the same as Bal's, spans 132891 to 132947; BbS starts at 132948.
        /// </summary>
        public static string Bbr() => mjg[5599] ?? mjh(5599, 132891, 57);
        public static string BbS() => mjg[5600] ?? mjh(5600, 132948, 17);
        public static string Bbs() => mjg[5601] ?? mjh(5601, 132965, 16);
        public static string BbT() => mjg[5602] ?? mjh(5602, 132981, 17);
        public static string Bbt() => mjg[5603] ?? mjh(5603, 132998, 19);
        public static string BbU() => mjg[5604] ?? mjh(5604, 133017, 19);
        public static string Bbu() => mjg[5605] ?? mjh(5605, 133036, 18);
        public static string BbV() => mjg[5606] ?? mjh(5606, 133054, 19);
        public static string Bbv() => mjg[5607] ?? mjh(5607, 133073, 21);
        public static string BbW() => mjg[5608] ?? mjh(5608, 133094, 27);
        public static string Bbw() => mjg[5609] ?? mjh(5609, 133121, 23);
        public static string BbX() => mjg[5610] ?? mjh(5610, 133144, 13);
        public static string Bbx() => mjg[5611] ?? mjh(5611, 133157, 12);
        /// <summary>
        /// Length 46 covers 133169 to 133214, giving Bby its start of 133215.
        /// </summary>
        public static string BbY() => mjg[5612] ?? mjh(5612, 133169, 46);
        public static string Bby() => mjg[5613] ?? mjh(5613, 133215, 11);
        public static string BbZ() => mjg[5614] ?? mjh(5614, 133226, 18);
        public static string Bbz() => mjg[5615] ?? mjh(5615, 133244, 9);
        public static string BCA() => mjg[5616] ?? mjh(5616, 133253, 8);
        public static string BCa() => mjg[5617] ?? mjh(5617, 133261, 15);
        /// <summary>
        /// Length 42 spans 133276 to 133317; BCb starts at 133318.
        /// </summary>
        public static string BCB() => mjg[5618] ?? mjh(5618, 133276, 42);
        public static string BCb() => mjg[5619] ?? mjh(5619, 133318, 14);
        public static string BCC() => mjg[5620] ?? mjh(5620, 133332, 18);
        public static string BCc() => mjg[5621] ?? mjh(5621, 133350, 19);
        public static string BCD() => mjg[5622] ?? mjh(5622, 133369, 17);
        public static string BCd() => mjg[5623] ?? mjh(5623, 133386, 19);
        public static string BCE() => mjg[5624] ?? mjh(5624, 133405, 19);
        public static string BCe() => mjg[5625] ?? mjh(5625, 133424, 17);
        public static string BCF() => mjg[5626] ?? mjh(5626, 133441, 6);
        public static string BCf() => mjg[5627] ?? mjh(5627, 133447, 13);
        public static string BCG() => mjg[5628] ?? mjh(5628, 133460, 16);
        public static string BCg() => mjg[5629] ?? mjh(5629, 133476, 17);
        public static string BCH() => mjg[5630] ?? mjh(5630, 133493, 17);
        public static string BCh() => mjg[5631] ?? mjh(5631, 133510, 15);
        public static string BCI() => mjg[5632] ?? mjh(5632, 133525, 17);
        public static string BCi() => mjg[5633] ?? mjh(5633, 133542, 19);
        public static string BCJ() => mjg[5634] ?? mjh(5634, 133561, 14);
        /// <summary>
        /// Length 5 covers 133575 to 133579, so BCK begins at 133580.
        /// </summary>
        public static string BCj() => mjg[5635] ?? mjh(5635, 133575, 5);
        public static string BCK() => mjg[5636] ?? mjh(5636, 133580, 7);
        public static string BCk() => mjg[5637] ?? mjh(5637, 133587, 15);
        public static string BCL() => mjg[5638] ?? mjh(5638, 133602, 12);
        public static string BCl() => mjg[5639] ?? mjh(5639, 133614, 18);
        public static string BCM() => mjg[5640] ?? mjh(5640, 133632, 13);
        public static string BCm() => mjg[5641] ?? mjh(5641, 133645, 6);
        public static string BCN() => mjg[5642] ?? mjh(5642, 133651, 7);
        public static string BCn() => mjg[5643] ?? mjh(5643, 133658, 8);
        public static string BCO() => mjg[5644] ?? mjh(5644, 133666, 10);
        public static string BCo() => mjg[5645] ?? mjh(5645, 133676, 19);
        public static string BCP() => mjg[5646] ?? mjh(5646, 133695, 9);
        public static string BCp() => mjg[5647] ?? mjh(5647, 133704, 18);
        public static string BCQ() => mjg[5648] ?? mjh(5648, 133722, 21);
        public static string BCq() => mjg[5649] ?? mjh(5649, 133743, 15);
        public static string BCR() => mjg[5650] ?? mjh(5650, 133758, 21);
        public static string BCr() => mjg[5651] ?? mjh(5651, 133779, 22);
        public static string BCS() => mjg[5652] ?? mjh(5652, 133801, 15);
        public static string BCs() => mjg[5653] ?? mjh(5653, 133816, 24);
        /// <summary>
        /// Length 146 spans 133840 to 133985, and BCt starts at 133986.
        /// </summary>
        public static string BCT() => mjg[5654] ?? mjh(5654, 133840, 146);
        public static string BCt() => mjg[5655] ?? mjh(5655, 133986, 18);
        public static string BCU() => mjg[5656] ?? mjh(5656, 134004, 19);
        public static string BCu() => mjg[5657] ?? mjh(5657, 134023, 21);
        /// <summary>
        /// Length 126 covers 134044 to 134169; BCv follows at 134170 with length 39, reaching
        /// 134208.
        /// </summary>
        public static string BCV() => mjg[5658] ?? mjh(5658, 134044, 126);
        public static string BCv() => mjg[5659] ?? mjh(5659, 134170, 39);
        public static string BCW() => mjg[5660] ?? mjh(5660, 134209, 7);
        public static string BCw() => mjg[5661] ?? mjh(5661, 134216, 9);
        public static string BCX() => mjg[5662] ?? mjh(5662, 134225, 7);
        public static string BCx() => mjg[5663] ?? mjh(5663, 134232, 9);
        public static string BCY() => mjg[5664] ?? mjh(5664, 134241, 12);
        public static string BCy() => mjg[5665] ?? mjh(5665, 134253, 13);
        public static string BCZ() => mjg[5666] ?? mjh(5666, 134266, 15);
        public static string BCz() => mjg[5667] ?? mjh(5667, 134281, 14);
        public static string BcA() => mjg[5668] ?? mjh(5668, 134295, 12);
        public static string Bca() => mjg[5669] ?? mjh(5669, 134307, 14);
        public static string BcB() => mjg[5670] ?? mjh(5670, 134321, 21);
        public static string Bcb() => mjg[5671] ?? mjh(5671, 134342, 24);
        public static string BcC() => mjg[5672] ?? mjh(5672, 134366, 16);
        public static string Bcc() => mjg[5673] ?? mjh(5673, 134382, 15);
        public static string BcD() => mjg[5674] ?? mjh(5674, 134397, 12);
        public static string Bcd() => mjg[5675] ?? mjh(5675, 134409, 6);
        public static string BcE() => mjg[5676] ?? mjh(5676, 134415, 15);
        /// <summary>
        /// Length 139 spans 134430 to 134568, so BcF starts at 134569.
        /// </summary>
        public static string Bce() => mjg[5677] ?? mjh(5677, 134430, 139);
        public static string BcF() => mjg[5678] ?? mjh(5678, 134569, 9);
        /// <summary>
        /// From Bcf to Bci the lengths climb in pairs (10, 10, 11, 11, 12, 12, 13), so the starts
        /// advance 134578, 134588, 134598, 134609, 134620, 134632, 134644, and 134657 for BcJ.
        /// </summary>
        public static string Bcf() => mjg[5679] ?? mjh(5679, 134578, 10);
        public static string BcG() => mjg[5680] ?? mjh(5680, 134588, 10);
        public static string Bcg() => mjg[5681] ?? mjh(5681, 134598, 11);
        public static string BcH() => mjg[5682] ?? mjh(5682, 134609, 11);
        public static string Bch() => mjg[5683] ?? mjh(5683, 134620, 12);
        public static string BcI() => mjg[5684] ?? mjh(5684, 134632, 12);
        public static string Bci() => mjg[5685] ?? mjh(5685, 134644, 13);
        public static string BcJ() => mjg[5686] ?? mjh(5686, 134657, 18);
        public static string Bcj() => mjg[5687] ?? mjh(5687, 134675, 13);
        public static string BcK() => mjg[5688] ?? mjh(5688, 134688, 12);
        public static string Bck() => mjg[5689] ?? mjh(5689, 134700, 13);
        public static string BcL() => mjg[5690] ?? mjh(5690, 134713, 15);
        public static string Bcl() => mjg[5691] ?? mjh(5691, 134728, 6);
        public static string BcM() => mjg[5692] ?? mjh(5692, 134734, 22);
        public static string Bcm() => mjg[5693] ?? mjh(5693, 134756, 20);
        public static string BcN() => mjg[5694] ?? mjh(5694, 134776, 16);
        public static string Bcn() => mjg[5695] ?? mjh(5695, 134792, 16);
        public static string BcO() => mjg[5696] ?? mjh(5696, 134808, 16);
        public static string Bco() => mjg[5697] ?? mjh(5697, 134824, 19);
        public static string BcP() => mjg[5698] ?? mjh(5698, 134843, 18);
        public static string Bcp() => mjg[5699] ?? mjh(5699, 134861, 14);
        /// <summary>
        /// Length 45 spans 134875 to 134919; Bcq starts at 134920.
        /// </summary>
        public static string BcQ() => mjg[5700] ?? mjh(5700, 134875, 45);
        public static string Bcq() => mjg[5701] ?? mjh(5701, 134920, 21);
        public static string BcR() => mjg[5702] ?? mjh(5702, 134941, 5);
        public static string Bcr() => mjg[5703] ?? mjh(5703, 134946, 6);
        public static string BcS() => mjg[5704] ?? mjh(5704, 134952, 14);
        public static string Bcs() => mjg[5705] ?? mjh(5705, 134966, 11);
        public static string BcT() => mjg[5706] ?? mjh(5706, 134977, 21);
        public static string Bct() => mjg[5707] ?? mjh(5707, 134998, 24);
        public static string BcU() => mjg[5708] ?? mjh(5708, 135022, 31);
        public static string Bcu() => mjg[5709] ?? mjh(5709, 135053, 14);
        public static string BcV() => mjg[5710] ?? mjh(5710, 135067, 30);
        public static string Bcv() => mjg[5711] ?? mjh(5711, 135097, 47);
        /// <summary>
        /// Length 50 covers 135144 to 135193, so Bcw starts at 135194.
        /// </summary>
        public static string BcW() => mjg[5712] ?? mjh(5712, 135144, 50);
        public static string Bcw() => mjg[5713] ?? mjh(5713, 135194, 29);
        public static string BcX() => mjg[5714] ?? mjh(5714, 135223, 17);
        public static string Bcx() => mjg[5715] ?? mjh(5715, 135240, 27);
        public static string BcY() => mjg[5716] ?? mjh(5716, 135267, 17);
        public static string Bcy() => mjg[5717] ?? mjh(5717, 135284, 22);
        public static string BcZ() => mjg[5718] ?? mjh(5718, 135306, 29);
        public static string Bcz() => mjg[5719] ?? mjh(5719, 135335, 31);
        public static string BDA() => mjg[5720] ?? mjh(5720, 135366, 24);
        public static string BDa() => mjg[5721] ?? mjh(5721, 135390, 18);
        public static string BDB() => mjg[5722] ?? mjh(5722, 135408, 28);
        /// <summary>
        /// Length 49 spans 135436 to 135484, which puts BDC's start at 135485.
        /// </summary>
        public static string BDb() => mjg[5723] ?? mjh(5723, 135436, 49);
        /// <summary>
        /// The last accessor here is slot 5724, starting at 135485 with length 19 and ending at
        /// 135503. The block therefore covers 135504 − 128305 = 7199 positions across 328 slots.
        /// </summary>
        public static string BDC() => mjg[5724] ?? mjh(5724, 135485, 19);
    }
}
